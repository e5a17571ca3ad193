// Stand-in for the Android system behind Mono.Android: what the device program plugs in (not an Android type).
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Android.App;
using Android.Content;

[assembly: InternalsVisibleTo("Device")]

namespace StandIn
{
    /// <summary>
    /// The device behind the stand-in: the installed app (its assembly, resources and manifest),
    /// its data folder, the activity manager and the record of what the app showed.
    /// </summary>
    internal abstract class Host
    {
        public static Host Current { get; set; }

        public Assembly App { get; }
        public string AppDir { get; }
        public string DataDir { get; }
        public string PackageName { get; }
        public string VersionName { get; }
        public int VersionCode { get; }
        public ResourceTable Table { get; }
        public Dictionary<string, ISharedPreferences> Preferences { get; } = new Dictionary<string, ISharedPreferences>();

        /// <summary>The sign-in whose provider page is open, waiting for the user.</summary>
        public Xamarin.Auth.Authenticator PendingSignIn { get; set; }

        /// <summary>The phone's address book: id, name and number of each contact.</summary>
        public List<(int Id, string Name, string Phone)> Contacts { get; } = new List<(int, string, string)>();

        /// <summary>The push token the phone's messaging service handed out last.</summary>
        public string PushToken { get; set; }

        /// <summary>The camera scanner the app opened, waiting for a code.</summary>
        public System.Threading.Tasks.TaskCompletionSource<ZXing.Result> PendingScan { get; set; }

        /// <summary>The runtime permissions the user granted the app.</summary>
        public HashSet<string> Granted { get; } = new HashSet<string>();

        protected Host(Assembly app, string dataDir)
        {
            App = app;
            AppDir = Path.GetDirectoryName(app.Location);
            DataDir = dataDir;
            Table = new ResourceTable(app, Path.Combine(AppDir, "Resources"));
            var manifest = XDocument.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml")).Root;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attribute(android + "versionName");
            VersionCode = (int?)manifest.Attribute(android + "versionCode") ?? 0;
        }

        /// <summary>Something the user sees or the app sends out: a toast, a dialog, an intent to another app.</summary>
        public abstract void Record(string kind, string text);

        public abstract void StartActivity(Context from, Intent intent, int requestCode);

        public abstract void Finish(Activity activity);

        /// <summary>Starts the intent's service class, creating it first when it isn't running.</summary>
        public abstract void StartService(Intent intent);

        public abstract void Show(Dialog dialog);

        /// <summary>A notification shown under its id (null takes it away).</summary>
        public abstract void Notify(int id, Notification notification);

        /// <summary>The app's task goes to the background, as the home key sends it.</summary>
        public abstract void MoveToBack();

        public abstract void Dismiss(Dialog dialog);
    }
}
