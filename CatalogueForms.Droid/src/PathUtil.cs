/*
 * Turns content URIs for picked media into file-system paths. GetPathToImage resolves a document
 * URI to its MediaStore row and reads the stored file path. GetTempPathToImage copies the URI's
 * content into a new file under the directory GetCacheDir returns and hands back that file's path.
 * Both return null instead of throwing on failure.
 */
using Android.Net;
using Android.App;
using Android.Provider;
using System;
using Android.Database;
using Java.IO;
using System.IO;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// первая версия получения пути к изображению
    /// </summary>
    public static class PathUtil
    {
        public static string GetPathToImage(Android.Net.Uri uri, Activity activity, bool isVideo = false)
        {
            ICursor cursor = null;
            string documentId = null;
            string path = null;

            try
            {
                // The first column of the first row is taken as the document id, and only the part
                // after the last colon is kept: "image:42" gives "42"; with no colon LastIndexOf
                // is -1, so the whole string is used.
                using (cursor = activity.ContentResolver.Query(uri, null, null, null, null))
                {
                    cursor.MoveToFirst();
                    string document_id = cursor.GetString(0);
                    documentId = document_id.Substring(document_id.LastIndexOf(":", StringComparison.Ordinal) + 1);
                }

                // The id then selects the row by _id in the external video or image table, and
                // that row's Data column becomes the result.
                string selection = "_id =? ";
                if (isVideo)
                {
                    using (cursor = activity.ContentResolver.Query(MediaStore.Video.Media.ExternalContentUri, null, selection, new string[] { documentId }, null))
                    {
                        if (cursor == null)
                            return null;

                        int column_index = cursor.GetColumnIndexOrThrow(MediaStore.Video.Media.InterfaceConsts.Data);
                        cursor.MoveToFirst();
                        path = cursor.GetString(column_index);
                    }
                }
                else
                {
                    using (cursor = activity.ContentResolver.Query(MediaStore.Images.Media.ExternalContentUri, null, selection, new string[] { documentId }, null))
                    {
                        if (cursor == null)
                            return null;

                        int column_index = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                        cursor.MoveToFirst();
                        path = cursor.GetString(column_index);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null first cursor, returns path, which is
                // null unless the read finished.
                return path;
            }

            return path;
        }

        /// <summary>
        /// фотка загруженная через представителя источников
        /// на НЕкоторых устройствах f.uri.getPath() возвращает null, поэтому берем через стрим
        /// </summary>
        public static string GetTempPathToImage(Android.Net.Uri uri, Activity activity)
        {
            string path = null;
            try
            {
                // A fresh GUID in the name means each call writes a new file; the .jpg extension
                // is used whatever the content is.
                var newFile = new Java.IO.File(PathUtil.GetCacheDir(activity), string.Format("tempfile_{0}.jpg", Guid.NewGuid())).AbsolutePath;
                using (Stream s = activity.ContentResolver.OpenInputStream(uri))
                using (MemoryStream ms = new MemoryStream())
                {
                    // The whole stream is buffered in memory before the file is written.
                    s.CopyTo(ms);
                    global::System.IO.File.WriteAllBytes(newFile, ms.ToArray());
                    path = newFile;
                }
            }
            catch (Exception ex)
            {
                return path;
            }

            return path;
        }

        /// <summary>
        /// From Lollipop on, the app's external cache directory is used; on older versions, a
        /// CameraAppDemo folder under the public Pictures directory. The directory is created if it
        /// does not exist.
        /// </summary>
        public static Java.IO.File GetCacheDir(Activity activity)
        {
            Java.IO.File mediaStorageDir;

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                mediaStorageDir = new Java.IO.File(activity.ExternalCacheDir.AbsolutePath);
            }
            else
            {
                mediaStorageDir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures), "CameraAppDemo");
            }

            if (!mediaStorageDir.Exists())
            {
                mediaStorageDir.Mkdirs();
            }
            return mediaStorageDir;
        }
    }
}
