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
            return name == InputMethodService ? new Views.InputMethods.InputMethodManager() : null;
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
                    all[name] = prefs = new SharedPreferences(Path.Combine(Host.Current.DataDir, "shared_prefs", name + ".xml"));
                }
                return prefs;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            Host.Current.StartActivity(this, intent, -1);
        }
    }

    public class ContextWrapper : Context
    {
    }

    public class ContentResolver : Java.Lang.Object
    {
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity class the intent names (Android's ComponentName).</summary>
        internal Type Component { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as string : null;
        }
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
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
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public SharedPreferences(string file)
        {
            this.file = file;
            if (File.Exists(file))
            {
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    values[(string)e.Attribute("name")] = e.Name == "int" ? (int)e.Attribute("value") : e.Value;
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

        T Get<T>(string key, T defValue)
        {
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
                lock (prefs.values)
                {
                    if (clear)
                    {
                        prefs.values.Clear();
                    }
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                        {
                            prefs.values.Remove(change.Key);
                        }
                        else
                        {
                            prefs.values[change.Key] = change.Value;
                        }
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.file));
                    new XElement("map", prefs.values.Select(v => v.Value is int
                        ? new XElement("int", new XAttribute("name", v.Key), new XAttribute("value", v.Value))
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
