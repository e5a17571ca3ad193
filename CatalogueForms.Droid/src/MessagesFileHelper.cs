/*
 * Reads and writes two raw byte files in the Personal special folder: the messages data file and
 * the current-messages data file, whose names come from DirectorySettings. Saves create the folder
 * first if it is missing and overwrite the whole file. Reads return an empty array rather than
 * failing when the file is absent. The async methods contain no await, so they run synchronously
 * and their tasks are already complete when returned.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content.Res;

namespace CatalogueForms.Droid
{
    public class MessagesFileHelper : ISaveAndLoad
    {
        public MessagesFileHelper()
        {

        }

        public async Task GetDataFromFileAsync(AsyncCallback callback, ErrorCallback error)
        {
            // Starts as an empty array, so a missing file reaches the callback as zero bytes
            // rather than as null.
            var byteArray = new byte[0];

            if (IsFileExist())
            {
                // The same path is built in IsFileExist, SaveDataFromFileAsync and
                // GetDataFromFile; a change to the location must be made in all of them.
                string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.MessagesDataFileName);
                byteArray = File.ReadAllBytes(fileName);
            }

            if (byteArray != null)
            {
                callback(new DataResult(byteArray));
            }
            else
            {
                error(new Exception("Error while reading file"));
            }
        }

        /// <summary>
        /// Overwrites the messages data file with the given bytes and reports true once the write
        /// returns.
        /// </summary>
        public async Task<bool> SaveDataFromFileAsync(byte[] data)
        {
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.MessagesDataFileName);
            CreateDirectories();
            File.WriteAllBytes(fileName, data);
            return true;
        }

        /// <summary>
        /// Same as SaveDataFromFileAsync, but targets the current-messages file read back by
        /// GetCurrentDataFromFile.
        /// </summary>
        public async Task<bool> SaveCurrentDataAsync(byte[] data)
        {
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.CurrentMessagesDataFileName);
            CreateDirectories();
            File.WriteAllBytes(fileName, data);
            return true;
        }

        public bool IsFileExist()
        {
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.MessagesDataFileName);
            return File.Exists(fileName);
        }

        /// <summary>
        /// Ensures the Personal folder exists before a write; an existing folder is left as it is.
        /// </summary>
        public static void CreateDirectories()
        {
            string dirName = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }
        }

        /// <summary>
        /// Synchronous form of GetDataFromFileAsync: returns the file contents, or an empty array
        /// when the file is absent.
        /// </summary>
        public byte[] GetDataFromFile()
        {
            var byteArray = new byte[0];

            if (IsFileExist())
            {
                string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.MessagesDataFileName);
                byteArray = File.ReadAllBytes(fileName);
            }
            return byteArray;
        }

        /// <summary>
        /// Reads the current-messages file, returning an empty array when it is absent.
        /// </summary>
        public byte[] GetCurrentDataFromFile()
        {
            var byteArray = new byte[0];
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DirectorySettings.CurrentMessagesDataFileName);
            if (File.Exists(fileName))
            {
                byteArray = File.ReadAllBytes(fileName);
            }
            return byteArray;
        }
    }
}
