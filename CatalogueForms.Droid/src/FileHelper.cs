/*
 * Reads and writes the app's data as whole-file byte blobs in the ApplicationData special folder,
 * under two names from DirectorySettings: one for the main data and one for the current data. The
 * write methods first make sure the folder exists, and the read methods return an empty array when
 * the file is absent.
 */
using System.IO;
using System.Threading.Tasks;
using System;

namespace CatalogueForms.Droid
{
    public class FileHelper : ISaveAndLoad
    {
        public FileHelper() { }
        /// <summary>
        /// This method has no await, so it runs synchronously and returns an already finished task.
        /// A read exception is captured in that task rather than reaching the error callback. A
        /// missing file passes an empty array to callback.
        /// </summary>
        public async Task GetDataFromFileAsync(AsyncCallback callback, ErrorCallback error)
        {

            byte[] data = new byte[0];
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.DataFileName);
            if (File.Exists(path))
            {
                data = File.ReadAllBytes(path);
            }
            if (data != null)
            {
                callback(new DataResult(data));
            }
            else
            {
                error(new Exception("Error while reading file"));
            }

        }

        public async Task<bool> SaveDataFromFileAsync(byte[] data)
        {
            var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.DataFileName);


            CreateDirectories();

            // WriteAllBytes replaces any existing file in full. An exception surfaces through the
            // returned task, so true is returned only after a successful write.
            File.WriteAllBytes(filename, data);

            return true;
        }


        public async Task<bool> SaveCurrentDataAsync(byte[] data)
        {
            var filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.CurrentDataFileName);


            CreateDirectories();

            File.WriteAllBytes(filename, data);

            return true;
        }


        public bool IsFileExist()
        {
            return File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.DataFileName));
        }

        public static void CreateDirectories()
        {
            // Directory.CreateDirectory also succeeds when the folder already exists; the check
            // only skips the call.
            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)))
            {
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            }
        }

        /// <summary>
        /// The synchronous counterpart of GetDataFromFileAsync: a missing file yields an empty
        /// array, never null.
        /// </summary>
        public byte[] GetDataFromFile()
        {
            byte[] data = new byte[0];
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.DataFileName);
            if (File.Exists(path))
            {
                data = File.ReadAllBytes(path);
                return data;
            }
            return data;
        }

        public byte[] GetCurrentDataFromFile()
        {
            byte[] data = new byte[0];
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.CurrentDataFileName);
            if (File.Exists(path))
            {
                data = File.ReadAllBytes(path);
                return data;
            }
            return data;
        }
    }
}
