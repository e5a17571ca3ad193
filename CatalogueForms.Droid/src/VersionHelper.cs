using System;
using System.IO;
using Android.Content;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// A catalogue saved by another version of the app may not read back, so a new version code
    /// deletes it before the model loads; the next update then fetches the whole catalogue.
    /// </summary>
    public static class VersionHelper
    {
        private const string PREFS_NAME = "version";
        private const string VERSION_CODE = "versionCode";

        public static void CheckVersion(Context context)
        {
            var versionCode = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;
            var prefs = context.GetSharedPreferences(PREFS_NAME, FileCreationMode.Private);
            if (prefs.GetInt(VERSION_CODE, versionCode) != versionCode)
            {
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DirectorySettings.DataFileName));
            }
            prefs.Edit().PutInt(VERSION_CODE, versionCode).Commit();
        }
    }
}
