// Stand-in for Mono.Android: Android.Content contexts, intents and shared preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using StandIn;

namespace Android.Content
{
    /// <summary>
    /// Every context of the app reaches the same package: its resources, its preferences under
    /// the device's data folder, and the device's activity manager.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        public virtual Context ApplicationContext
        {
            get { return App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return Host.Current.PackageName; }
        }

        public virtual PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public virtual Resources Resources
        {
            get { return new Resources(); }
        }

        public ContentResolver ContentResolver
        {
            get { return new ContentResolver(); }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService:
                    return new Views.InputMethods.InputMethodManager();
                case AudioService:
                    return new Media.AudioManager();
                case LocationService:
                    return new Locations.LocationManager();
                case NotificationService:
                    return new App.NotificationManager();
                case ConnectivityService:
                    return new Net.ConnectivityManager();
                case TelephonyService:
                    return new Telephony.TelephonyManager();
                case AlarmService:
                    return new App.AlarmManager();
                default:
                    return null;
            }
        }

        public string GetString(int resId, params Java.Lang.Object[] formatArgs)
        {
            return Resources.GetString(resId, formatArgs);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var all = Host.Current.Preferences;
            lock (all)
            {
                if (!all.TryGetValue(name, out var prefs))
                {
                    all[name] = prefs = new SharedPreferences(name);
                }
                return prefs;
            }
        }

        public const string AudioService = "audio";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string ConnectivityService = "connectivity";
        public const string TelephonyService = "phone";
        public const string AlarmService = "alarm";

        /// <summary>The app's cache folders, under its data folder.</summary>
        public Java.IO.File ExternalCacheDir
        {
            get { return new Java.IO.File(Path.Combine(Host.Current.DataDir, "cache")); }
        }

        public Res.AssetManager Assets
        {
            get { return new Res.AssetManager(); }
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual void StartActivity(Intent intent)
        {
            Host.Current.StartActivity(this, intent, -1);
        }

        public ComponentName StartService(Intent intent)
        {
            Host.Current.StartService(intent);
            return null;
        }
    }

    public class ContextWrapper : Context
    {
    }

    /// <summary>
    /// The device's one content provider the app asks: the contacts, whose phone numbers it finds
    /// by contact id; other queries find nothing.
    /// </summary>
    public class ContentResolver : Java.Lang.Object
    {
        public Database.ICursor Query(Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            if (uri.ToString() != Provider.ContactsContract.CommonDataKinds.Phone.ContentUri.ToString())
            {
                return null;
            }
            var phones = Host.Current.Contacts.Where(c => selectionArgs == null || c.Id.ToString() == selectionArgs[0]).Select(c => c.Phone).ToList();
            return new PhoneCursor(phones);
        }

        /// <summary>Rows of one column, the phone number (data1).</summary>
        sealed class PhoneCursor : Java.Lang.Object, Database.ICursor
        {
            readonly List<string> rows;
            int position = -1;

            public PhoneCursor(List<string> rows)
            {
                this.rows = rows;
            }

            public int ColumnCount => 1;
            public string GetColumnName(int columnIndex) => Provider.ContactsContract.CommonDataKinds.Phone.Number;
            public int GetColumnIndex(string columnName) => columnName == Provider.ContactsContract.CommonDataKinds.Phone.Number ? 0 : -1;
            public int GetColumnIndexOrThrow(string columnName) => GetColumnIndex(columnName) == 0 ? 0 : throw new ArgumentException("column '" + columnName + "' does not exist");
            public bool MoveToFirst() => (position = 0) < rows.Count;
            public bool MoveToNext() => ++position < rows.Count;
            public int GetInt(int columnIndex) => int.Parse(rows[position]);
            public string GetString(int columnIndex) => rows[position];
        }

        /// <summary>A file the device picked or took (a file: URI) is read from its path.</summary>
        public Stream OpenInputStream(Net.Uri uri)
        {
            if (uri.Scheme != "file" || !File.Exists(uri.Path))
            {
                throw new Java.IO.FileNotFoundException("No content provider: " + uri);
            }
            return File.OpenRead(uri.Path);
        }
    }

    /// <summary>
    /// An explicit intent names an activity class of the app; an implicit one (action, data, type)
    /// goes to another app, which the device records.
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionPick = "android.intent.action.PICK";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string ActionUserPresent = "android.intent.action.USER_PRESENT";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity class the intent names (Android's ComponentName).</summary>
        internal Type Component { get; }

        public string Action { get; private set; }

        public Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        /// <summary>The extras; null while there are none, as on Android.</summary>
        public OS.Bundle Extras { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        Intent Put(string name, object value)
        {
            (Extras ?? (Extras = new OS.Bundle())).Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            return Put(name, value);
        }

        public Intent PutExtras(OS.Bundle extras)
        {
            foreach (var extra in extras.Values)
            {
                Put(extra.Key, extra.Value);
            }
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, bool value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, double value)
        {
            return Put(name, value);
        }

        public double GetDoubleExtra(string name, double defaultValue)
        {
            return Extras?.Get(name) is double value ? value : defaultValue;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            return Put(name, value);
        }

        public bool HasExtra(string name)
        {
            return Extras != null && Extras.Values.ContainsKey(name);
        }

        public string GetStringExtra(string name)
        {
            return Extras?.GetString(name);
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return Extras != null ? Extras.GetInt(name, defaultValue) : defaultValue;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return Extras != null ? Extras.GetBoolean(name, defaultValue) : defaultValue;
        }

        /// <summary>Every intent to another app finds one here: the device takes it and records it.</summary>
        public ComponentName ResolveActivity(PackageManager pm)
        {
            return Component != null ? new ComponentName(pm.ToString(), Component.FullName) : new ComponentName("device", Action);
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).Put(ExtraIntent, target).Put(ExtraTitle, title);
        }

        /// <summary>What the device shows of an intent to another app: action, data, type and extras.</summary>
        public override string ToString()
        {
            var target = Extras?.Get(ExtraIntent) as Intent;
            if (Action == ActionChooser && target != null)
            {
                return target.ToString();
            }
            var text = Action + (Data != null ? " " + Data : "") + (Type != null ? " type=" + Type : "");
            return Extras == null ? text : text + " " + string.Join(" ", Extras.Values.Select(e => e.Key + "=" + e.Value));
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
    }

    public interface IDialogInterface
    {
    }

    public interface IDialogInterfaceOnCancelListener
    {
        void OnCancel(IDialogInterface dialog);
    }

    public interface IParcelable
    {
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>
    /// One preferences file: the values live in memory and in DataDir/shared_prefs/NAME.xml (as
    /// Android writes it: &lt;map&gt;&lt;string name=".."&gt;..&lt;/string&gt;&lt;int name=".." value=".."/&gt;), so they
    /// survive a restart of the app. Reading a key as another type throws, as on Android.
    /// </summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string name;
        Host host;
        string file;
        Dictionary<string, object> values;

        public SharedPreferences(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The file under the running app's data folder, read when first used; an object a static
        /// field kept from an earlier process of the app reads the current process's file.
        /// </summary>
        Dictionary<string, object> Values
        {
            get
            {
                lock (this)
                {
                    if (host != Host.Current)
                    {
                        host = Host.Current;
                        file = Path.Combine(host.DataDir, "shared_prefs", name + ".xml");
                        values = new Dictionary<string, object>();
                        if (File.Exists(file))
                        {
                            foreach (var e in XDocument.Load(file).Root.Elements())
                            {
                                values[(string)e.Attribute("name")] = e.Name == "int" ? (int)e.Attribute("value") : e.Name == "boolean" ? (bool)e.Attribute("value") : (object)e.Value;
                            }
                        }
                    }
                    return values;
                }
            }
        }

        public string GetString(string key, string defValue)
        {
            return Get(key, defValue);
        }

        public int GetInt(string key, int defValue)
        {
            return Get(key, defValue);
        }

        public bool GetBoolean(string key, bool defValue)
        {
            return Get(key, defValue);
        }

        T Get<T>(string key, T defValue)
        {
            var values = Values;
            lock (values)
            {
                return values.TryGetValue(key, out var value) ? (T)value : defValue;
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutInt(string key, int value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public bool Commit()
            {
                var values = prefs.Values;
                lock (values)
                {
                    if (clear)
                    {
                        values.Clear();
                    }
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                        {
                            values.Remove(change.Key);
                        }
                        else
                        {
                            values[change.Key] = change.Value;
                        }
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.file));
                    new XElement("map", values.Select(v => v.Value is int || v.Value is bool
                        ? new XElement(v.Value is int ? "int" : "boolean", new XAttribute("name", v.Key), new XAttribute("value", v.Value))
                        : new XElement("string", new XAttribute("name", v.Key), v.Value))).Save(prefs.file);
                }
                return true;
            }

            public void Apply()
            {
                Commit();
            }
        }
    }
}

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The phone has what the app asks about (a camera, telephony).</summary>
        public bool HasSystemFeature(string name)
        {
            return true;
        }

        /// <summary>The version of Properties/AndroidManifest.xml; the app is the only package on the device.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionName = Host.Current.VersionName, VersionCode = Host.Current.VersionCode };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }
}
