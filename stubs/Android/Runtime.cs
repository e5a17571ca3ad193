// Stand-in for Mono.Android: Android.Runtime, Android.Util, Android.Preferences and the framework's Android.Resource ids.
using Android.Content;
using StandIn;

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StatePressed = 16842919;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The designer's ids are the final ones here: nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    /// <summary>Logcat: lines the device keeps with what happened, without showing them on the screen.</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Host.Current?.Record("log", "D/" + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}

namespace Android.Net
{
    // ItemWrap imports this namespace without calling anything in it.
    public abstract class Uri : Java.Lang.Object
    {
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>android_id: made once per device (data folder) and kept, as a phone keeps it.</summary>
            public static string GetString(Content.ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                {
                    return null;
                }
                var file = System.IO.Path.Combine(Host.Current.DataDir, "android_id");
                lock (typeof(Secure))
                {
                    if (!System.IO.File.Exists(file))
                    {
                        System.IO.Directory.CreateDirectory(Host.Current.DataDir);
                        System.IO.File.WriteAllText(file, System.Guid.NewGuid().ToString("N").Substring(0, 16));
                    }
                    return System.IO.File.ReadAllText(file);
                }
            }
        }
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public enum TruncateAt
        {
            End = 2,
        }
    }
}
