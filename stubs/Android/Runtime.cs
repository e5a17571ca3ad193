// Stand-in for Mono.Android: Android.Runtime, Android.Util, Android.Preferences and the framework's Android.Resource ids.
using System;
using System.Linq;
using Android.Content;
using StandIn;

namespace Android
{
    /// <summary>The framework's own resource ids.</summary>
    public sealed class Resource
    {
        /// <summary>The framework's own strings, which Resources gives in the device's language.</summary>
        public sealed class String
        {
            public const int Cancel = 17039360;
            public const int No = 17039369;
            public const int Ok = 17039370;
            public const int Yes = 17039379;
        }

        /// <summary>The framework's row layouts: one TextView each.</summary>
        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public sealed class Color
        {
            public const int White = 17170443;
            public const int Black = 17170444;
            public const int Transparent = 17170445;
        }

        public sealed class Drawable
        {
            public const int IcDialogAlert = 17301543;
        }

        public sealed class Id
        {
            public const int Home = 16908332;
        }

        public sealed class Attribute
        {
            public const int StatePressed = 16842919;
            public const int AlertDialogIcon = 16843605;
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
    public enum ComplexUnitType
    {
        Sp = 2,
    }

    /// <summary>Logcat: lines the device keeps with what happened, without showing them on the screen.</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            Host.Current?.Record("log", "D/" + tag + ": " + msg);
            return 0;
        }

        public static int Info(string tag, string msg)
        {
            Host.Current?.Record("log", "I/" + tag + ": " + msg);
            return 0;
        }

        public static int Error(string tag, string msg, params object[] args)
        {
            Host.Current?.Record("log", "E/" + tag + ": " + msg + string.Concat(args.Select(a => " " + a)));
            return 0;
        }

        public static int Warn(string tag, string msg, Exception tr = null)
        {
            Host.Current?.Record("log", "W/" + tag + ": " + msg + (tr != null ? " " + tr.GetType().Name + ": " + tr.Message : ""));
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
    /// <summary>scheme:scheme-specific-part, as Android parses it.</summary>
    public class Uri : Java.Lang.Object, Content.IParcelable
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
        }

        public string SchemeSpecificPart
        {
            get { return System.Uri.UnescapeDataString(EncodedSchemeSpecificPart); }
        }

        public string Scheme
        {
            get { return text.IndexOf(':') > 0 ? text.Substring(0, text.IndexOf(':')) : null; }
        }

        public string EncodedSchemeSpecificPart
        {
            get { return Scheme == null ? text : text.Substring(Scheme.Length + 1); }
        }

        public string Host
        {
            get { return System.Uri.TryCreate(text, System.UriKind.Absolute, out var u) ? u.Host : null; }
        }

        /// <summary>The query after '?', still encoded; null when there is none.</summary>
        public string EncodedQuery
        {
            get { return System.Uri.TryCreate(text, System.UriKind.Absolute, out var u) && u.Query.Length > 1 ? u.Query.Substring(1) : null; }
        }

        public string LastPathSegment
        {
            get { return Path?.Split('/').LastOrDefault(s => s.Length > 0); }
        }

        public string Path
        {
            get { return System.Uri.TryCreate(text, System.UriKind.Absolute, out var u) ? System.Uri.UnescapeDataString(u.AbsolutePath) : text; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";

        public static class Images
        {
            public static class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/images/media");

                public static class InterfaceConsts
                {
                    public const string Data = "_data";
                }
            }
        }

        public static class Video
        {
            public static class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/video/media");

                public static class InterfaceConsts
                {
                    public const string Data = "_data";
                }
            }
        }
    }

    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";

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

namespace Android.Runtime
{
    public static class Extensions
    {
        /// <summary>The object as the Java type it is (here the .NET object already is).</summary>
        public static T JavaCast<T>(this Java.Lang.Object instance) where T : class
        {
            return instance as T;
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public enum JniHandleOwnership
    {
    }

    /// <summary>There is no Java VM here: a class or field looked up through JNI is not found.</summary>
    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            throw new Java.Lang.ClassNotFoundException(classname);
        }

        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig)
        {
            throw new Java.Lang.NoSuchFieldError(name);
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val)
        {
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string Camera = "android.permission.CAMERA";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
        }
    }
}

namespace Android.OS
{
    /// <summary>The phone's shared storage: a folder of the device's data folder.</summary>
    public static class Environment
    {
        public static string DirectoryPictures { get; } = "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(StandIn.Host.Current.DataDir, "sdcard", type));
        }
    }

    public static class Build
    {
        public static string Brand { get; } = "standin";

        public static string Manufacturer { get; } = "StandIn";

        public static string Model { get; } = "Device";

        /// <summary>The device runs Android 8.0 (API 26).</summary>
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.O; }
            }
        }
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class CommonDataKinds
        {
            public static class Phone
            {
                public const string Number = "data1";

                public static Net.Uri ContentUri { get; } = Net.Uri.Parse("content://com.android.contacts/data/phones");

                public static class InterfaceConsts
                {
                    public const string ContactId = "contact_id";
                }
            }
        }

        public static class Contacts
        {
            public static Net.Uri ContentUri { get; } = Net.Uri.Parse("content://com.android.contacts/contacts");
        }
    }
}
