// Stand-in for an Android phone running the app: the public face of the device for the console and for tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>A command the device cannot carry out (no such view, a row out of range...).</summary>
    public class DeviceException : Exception
    {
        public DeviceException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A phone with the app installed: its data folder, its UI thread and its activities. Start()
    /// launches the app as a new process; Run() takes the console commands (screen, tap, item,
    /// type, back, dialog, wait, quit) and answers after the UI thread is idle.
    /// </summary>
    public sealed class Device
    {
        public const string AppAssembly = "CatalogueForms.Droid";

        readonly string dataDir;
        readonly List<string> events = new List<string>();
        readonly List<string> toasts = new List<string>();
        readonly List<string> logs = new List<string>();
        int shown;
        UiThread ui;
        AppHost host;
        Exception crash;

        public Device(string dataDir)
        {
            this.dataDir = Path.GetFullPath(dataDir);
        }

        /// <summary>How long a command waits for the app to settle.</summary>
        public TimeSpan IdleTimeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>The activity on top of the back stack; null before the start and once the app has exited.</summary>
        public Activity Current
        {
            get { return host?.Stack.LastOrDefault(); }
        }

        /// <summary>Every activity the app created since the start, in order (finished ones too).</summary>
        public IReadOnlyList<Activity> Created
        {
            get { return host?.Created ?? new List<Activity>(); }
        }

        /// <summary>The back stack, bottom first.</summary>
        public IReadOnlyList<Activity> BackStack
        {
            get { return host?.Stack ?? new List<Activity>(); }
        }

        /// <summary>The dialog on top, or null.</summary>
        public Dialog Dialog
        {
            get { return host?.Dialog; }
        }

        /// <summary>Every toast shown since the start.</summary>
        public IReadOnlyList<string> Toasts
        {
            get { lock (events) { return toasts.ToList(); } }
        }

        /// <summary>The app's log lines (Android.Util.Log).</summary>
        public IReadOnlyList<string> Logs
        {
            get { lock (events) { return logs.ToList(); } }
        }

        /// <summary>
        /// Starts the app as a new process: a new UI thread, HOME and XDG_CONFIG_HOME on the data
        /// folder (Personal is DATA/files and ApplicationData DATA/files/.config, as Xamarin maps them),
        /// then the MainLauncher activity; returns when the app is idle.
        /// </summary>
        public void Start()
        {
            var files = Path.Combine(dataDir, "files");
            Directory.CreateDirectory(Path.Combine(files, ".config"));
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(files, ".config"));
            // .NET takes Personal from the XDG documents folder.
            File.WriteAllText(Path.Combine(files, ".config", "user-dirs.dirs"), "XDG_DOCUMENTS_DIR=\"" + files + "\"\n");
            Android.Locations.LocationManager.Reset();
            ui = new UiThread(OnCrash);
            ui.Waiting = () => host?.PendingScan != null ? 1 : 0;
            var app = Assembly.Load(AppAssembly);
            host = new AppHost(this, app, dataDir, Looper.MainLooper);
            Host.Current = host;
            Application.Context = new Application();
            var main = host.Activities.Where(a => a.Value.MainLauncher).Select(a => a.Key).FirstOrDefault()
                ?? throw new DeviceException("No activity of " + AppAssembly + " has MainLauncher = true.");
            host.Launch(main);
            Settle();
            // The phone's messaging service gives the installed app its token.
            RefreshToken("fcm-" + Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(dataDir))).Substring(0, 16).ToLowerInvariant());
            Settle();
            Layout();
            if (crash != null)
            {
                throw new DeviceException("The app crashed: " + crash.GetType().Name + ": " + crash.Message, crash);
            }
        }

        /// <summary>One command line; returns what the device shows. Throws DeviceException on a bad command or when the app crashes.</summary>
        public string Run(string command)
        {
            var words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return "";
            }
            if (words[0] == "quit")
            {
                Quit();
                return "";
            }
            if (ui == null)
            {
                throw new DeviceException("The device is not started.");
            }
            if (words[0] != "screen" && words[0] != "wait" && Current == null)
            {
                throw new DeviceException("The app is not running.");
            }
            var before = crash;
            var running = Current != null;
            Guard(() => Act(words));
            var busy = !Settle();
            var screen = Layout();
            if (crash != before)
            {
                throw new DeviceException("The app crashed: " + crash.GetType().Name + ": " + crash.Message, crash);
            }
            var text = new StringBuilder(words[0] == "screen" ? screen : "");
            if (running && Current == null)
            {
                text.AppendLine("(the app has exited)");
            }
            lock (events)
            {
                foreach (var e in events.Skip(shown))
                {
                    text.AppendLine(e);
                }
                shown = events.Count;
            }
            if (busy)
            {
                text.AppendLine("(still busy after " + IdleTimeout.TotalSeconds + " s)");
            }
            return text.ToString();
        }

        /// <summary>Runs code on the app's UI thread (reading views, calling the app), then waits until idle.</summary>
        public void OnUiThread(Action action)
        {
            ui.Invoke(action);
            Settle();
        }

        /// <summary>Runs the UI thread until idle; false when the app was still busy at IdleTimeout.</summary>
        public bool Settle()
        {
            return ui.WaitIdle(IdleTimeout);
        }

        /// <summary>
        /// The user leaves the app for the home screen (the top activity pauses and stops), its work
        /// settles, and the system ends its process (no OnDestroy).
        /// </summary>
        public void Quit()
        {
            if (ui == null)
            {
                return;
            }
            Guard(() => host.Leave());
            Settle();
            ui.Invoke(() => host.Kill());
            ui.Quit();
            ui = null;
        }

        internal void Record(string kind, string text)
        {
            lock (events)
            {
                if (kind == "log")
                {
                    logs.Add(text);
                    return;
                }
                if (kind == "toast")
                {
                    toasts.Add(text);
                }
                events.Add(kind + ": " + text);
            }
        }

        /// <summary>Runs device work on the UI thread; what the app throws there kills it, as on a phone.</summary>
        void Guard(Action action)
        {
            try
            {
                ui.Invoke(action);
            }
            catch (DeviceException)
            {
                throw;
            }
            catch (Exception e)
            {
                OnCrash(e);
            }
        }

        /// <summary>The layout pass after each command: sizes and layout listeners, then the screen as text, list rows from their adapters.</summary>
        string Layout()
        {
            var text = new StringBuilder();
            // Views get their size and tell their layout listeners before the screen is drawn.
            Guard(() =>
            {
                foreach (var view in Screen.Shown(Current).ToList())
                {
                    view.Layout();
                }
            });
            Settle();
            Guard(() => Screen.Render(this, host, text));
            return text.ToString();
        }

        void OnCrash(Exception e)
        {
            crash = e;
            host?.Kill();
        }

        void Act(string[] words)
        {
            switch (words[0])
            {
                case "screen":
                case "wait":
                    return;
                case "back":
                    if (Dialog is AlertDialog alertDialog)
                    {
                        alertDialog.Cancel();
                    }
                    else if (Dialog != null)
                    {
                        Dialog.Dismiss();
                    }
                    else
                    {
                        Current.Key(Keycode.Back);
                    }
                    return;
                case "tap":
                    Need(words, 2, "tap ID [N | LINK TEXT]");
                    // Rows drawn from one template repeat an id: N picks the Nth of them.
                    var view = words.Length > 2 && int.TryParse(words[2], out var nth) ? Find<View>(words[1], nth) : Find<View>(words[1]);
                    if (!view.Enabled)
                    {
                        throw new DeviceException(words[1] + " is disabled.");
                    }
                    if (view is Android.Webkit.WebView web && words.Length > 2)
                    {
                        // A link of the page, by its text or address.
                        var link = web.Links.FirstOrDefault(l => l.Text == words[2] || l.Href == words[2]);
                        if (link.Href == null)
                        {
                            throw new DeviceException("No link \"" + words[2] + "\" on " + words[1] + ".");
                        }
                        web.Follow(link.Href);
                        return;
                    }
                    view.PerformClick();
                    return;
                case "item":
                    Need(words, 3, "item ID N");
                    var list = Find<AdapterView>(words[1]);
                    if (!int.TryParse(words[2], out var position) || position < 0 || position >= list.Count)
                    {
                        throw new DeviceException(words[1] + " has no row " + words[2] + " (it has " + list.Count + ").");
                    }
                    var abs = (AbsListView)list;
                    abs.PerformItemClick(abs.Row(position), position, abs.Adapter.GetItemId(position));
                    return;
                case "type":
                    Need(words, 3, "type ID TEXT");
                    if (words[1] == "time" && Dialog is TimePickerDialog picker)
                    {
                        // The open time picker's hours and minutes, HH:MM.
                        var time = words[2].Split(':');
                        if (time.Length != 2 || !int.TryParse(time[0], out var hour) || !int.TryParse(time[1], out var minute) || hour < 0 || hour > 23 || minute < 0 || minute > 59)
                        {
                            throw new DeviceException("Usage: type time HH:MM");
                        }
                        picker.Hour = hour;
                        picker.Minute = minute;
                        return;
                    }
                    Find<EditText>(words[1]).Text = words[2];
                    return;
                case "result":
                    // The other app answers the pending request: OK with a file (a picked picture,
                    // or the photo the camera took into the place the app gave), or CANCELED.
                    Need(words, 2, "result OK|CANCELED [URI]");
                    var pending = host.PendingResult ?? throw new DeviceException("No other app's screen waits for a result.");
                    var code = words[1] == "OK" || words[1] == "-1" ? Result.Ok : Result.Canceled;
                    host.PendingResult = null;
                    var asked = pending.Intent.Extras?.Get(Android.Content.Intent.ExtraIntent) as Android.Content.Intent ?? pending.Intent;
                    Android.Content.Intent data = null;
                    if (words.Length > 2)
                    {
                        var uri = Android.Net.Uri.Parse(words[2].Trim());
                        if (asked.Extras?.Get(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri output)
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(output.Path));
                            File.Copy(uri.Path, output.Path, true);
                        }
                        else
                        {
                            data = new Android.Content.Intent().SetData(uri);
                        }
                    }
                    pending.Caller.ActivityResult(pending.RequestCode, code, data);
                    return;
                case "contact":
                    // The phone's address book gets NAME with PHONE; its id is what a pick returns.
                    Need(words, 3, "contact NAME PHONE");
                    host.Contacts.Add((host.Contacts.Count + 1, words[1], words[2]));
                    Record("contact", host.Contacts.Count + ": content://com.android.contacts/contacts/" + host.Contacts.Count);
                    return;
                case "scan":
                    // The camera scanner the app opened reads TEXT as a QR code, or the user cancels.
                    Need(words, 2, "scan TEXT|cancel");
                    var scan = host.PendingScan ?? throw new DeviceException("No scanner is open.");
                    host.PendingScan = null;
                    scan.SetResult(words[1] == "cancel" ? null : new ZXing.Result(string.Join(" ", words.Skip(1)), null, null, ZXing.BarcodeFormat.QR_CODE));
                    return;
                case "open":
                    // A link opened outside the app (a browser, a mail): the activity whose intent
                    // filter takes its scheme and host gets it, as a VIEW intent.
                    Need(words, 2, "open URI");
                    var address = Android.Net.Uri.Parse(string.Join(" ", words.Skip(1)));
                    var target = host.App.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<Android.App.IntentFilterAttribute>()
                        .Any(f => f.Actions.Contains(Android.Content.Intent.ActionView) && f.DataScheme == address.Scheme && (f.DataHost == null || f.DataHost == address.Host)))
                        ?? throw new DeviceException("No activity takes " + address);
                    var opened = new Android.Content.Intent(Application.Context, target).SetAction(Android.Content.Intent.ActionView);
                    opened.SetData(address);
                    host.StartActivity(Application.Context, opened, -1);
                    return;
                case "broadcast":
                    // The system sends ACTION (android.intent.action.BOOT_COMPLETED, ...) with its
                    // KEY=VALUE extras to the app's receivers.
                    Need(words, 2, "broadcast ACTION [KEY=VALUE...]");
                    var broadcast = new Android.Content.Intent(words[1]);
                    foreach (var pair in Pairs(words.Skip(2)))
                    {
                        broadcast.PutExtra(pair.Key, pair.Value);
                    }
                    host.Broadcast(broadcast);
                    return;
                case "push":
                    // The messaging service delivers a push with its KEY=VALUE data to the app's
                    // messaging service, on a worker thread as Firebase does.
                    Need(words, 2, "push KEY=VALUE...");
                    var pushed = new Firebase.Messaging.RemoteData();
                    foreach (var pair in Pairs(words.Skip(1)))
                    {
                        pushed[pair.Key] = pair.Value;
                    }
                    var messaging = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(AppService("com.google.firebase.MESSAGING_EVENT"));
                    System.Threading.Tasks.Task.Factory.StartNew(() => messaging.OnMessageReceived(new Firebase.Messaging.RemoteMessage(pushed)), System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, ui.Work);
                    return;
                case "token":
                    // The messaging service hands the phone a new token.
                    RefreshToken(host.PushToken + "-" + (++tokens));
                    return;
                case "notification":
                    // A tap on shown notification N (as screen numbers them) sends its intent.
                    Need(words, 2, "notification N");
                    var shownNotifications = host.Notifications.ToList();
                    var n = int.Parse(words[1]);
                    if (n < 0 || n >= shownNotifications.Count)
                    {
                        throw new DeviceException("No notification " + n + " is shown.");
                    }
                    if (shownNotifications[n].Notification.AutoCancel)
                    {
                        host.Notify(shownNotifications[n].Id, null);
                    }
                    shownNotifications[n].Notification.ContentIntent?.Send();
                    return;
                case "geo":
                    // The device is now at LAT LON: the app's location listeners hear it.
                    var at = words.Skip(1).SelectMany(w => w.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray();
                    if (at.Length != 2 || !double.TryParse(at[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var latitude)
                        || !double.TryParse(at[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var longitude))
                    {
                        throw new DeviceException("Usage: geo LAT LON");
                    }
                    Android.Locations.LocationManager.Deliver(new Android.Locations.Location(Android.Locations.LocationManager.GpsProvider) { Latitude = latitude, Longitude = longitude, Accuracy = 10 });
                    return;
                case "signin":
                    // The provider's sign-in page the app opened: the user signs in as ID NAME, or cancels.
                    Need(words, 2, "signin ID NAME | signin cancel");
                    var signIn = host.PendingSignIn ?? throw new DeviceException("No sign-in page is open.");
                    if (words[1] != "cancel")
                    {
                        Need(words, 3, "signin ID NAME");
                    }
                    host.PendingSignIn = null;
                    if (words[1] == "cancel")
                    {
                        signIn.OnCancelled();
                    }
                    else
                    {
                        signIn.OnSucceeded(signIn.SignedIn(words[1], words[2]));
                    }
                    return;
                case "map":
                    Need(words, 3, "map ID marker N | map ID polygon N | map ID LAT LON");
                    TapMap(Find<Android.Gms.Maps.MapSurface>(words[1]).Map, words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries));
                    return;
                case "dialog":
                    Need(words, 2, "dialog N");
                    if (!(Dialog is AlertDialog alert) || !int.TryParse(words[1], out var choice) || choice < 0 || choice >= (alert.Items?.Length ?? 0) + alert.Buttons.Count)
                    {
                        throw new DeviceException(Dialog == null ? "No dialog is open." : "The dialog has no choice " + words[1] + ".");
                    }
                    alert.Choose(choice);
                    return;
                default:
                    throw new DeviceException("Unknown command " + words[0] + " (screen, tap ID, item ID N, type ID TEXT, map ID ..., geo LAT LON, result CODE [URI], contact NAME PHONE, scan TEXT, open URI, broadcast ACTION [KEY=VALUE...], push KEY=VALUE..., token, notification N, signin ID NAME, back, dialog N, wait, quit).");
            }
        }

        /// <summary>A tap on the map: on marker N or polygon N as `screen` numbers them, or on a point.</summary>
        static void TapMap(Android.Gms.Maps.GoogleMap map, string[] args)
        {
            if (args.Length == 2 && args[0] == "marker" && int.TryParse(args[1], out var m) && m >= 0 && m < map.Markers.Count)
            {
                map.TapMarker(m);
            }
            else if (args.Length == 2 && args[0] == "polygon" && int.TryParse(args[1], out var p) && p >= 0 && p < map.Polygons.Count && map.Polygons[p].Clickable)
            {
                map.TapPolygon(p);
            }
            else if (args.Length == 2 && double.TryParse(args[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var lat)
                && double.TryParse(args[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var lon))
            {
                map.TapPoint(new Android.Gms.Maps.Model.LatLng(lat, lon));
            }
            else
            {
                throw new DeviceException("The map has no " + string.Join(" ", args) + " (" + map.Markers.Count + " markers, " + map.Polygons.Count + " polygons).");
            }
        }

        int tokens;

        static IEnumerable<KeyValuePair<string, string>> Pairs(IEnumerable<string> words)
        {
            return string.Join(" ", words).Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(w => w.Split('=', 2)).Select(kv => new KeyValuePair<string, string>(kv[0], kv.Length > 1 ? kv[1].Replace('_', ' ') : ""));
        }

        /// <summary>The app's service that takes ACTION (its [IntentFilter]).</summary>
        Type AppService(string action)
        {
            return host.App.GetTypes().FirstOrDefault(t => typeof(Service).IsAssignableFrom(t) && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)))
                ?? throw new DeviceException("No service of the app takes " + action + ".");
        }

        /// <summary>The phone's messaging service hands out a token: the app's token service hears it, on a worker thread.</summary>
        void RefreshToken(string token)
        {
            host.PushToken = token;
            var service = (Firebase.Iid.FirebaseInstanceIdService)Activator.CreateInstance(AppService("com.google.firebase.INSTANCE_ID_EVENT"));
            System.Threading.Tasks.Task.Factory.StartNew(service.OnTokenRefresh, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, ui.Work);
        }

        static void Need(string[] words, int count, string usage)
        {
            if (words.Length < count)
            {
                throw new DeviceException("Usage: " + usage);
            }
        }

        /// <summary>A view on the screen by its Resource.Id name (the Nth where several have it).</summary>
        T Find<T>(string idName, int nth = 0) where T : View
        {
            // An open dialog with views of its own takes the taps.
            var shown = Dialog?.View != null ? Screen.Shown(Dialog.View) : Screen.Shown(Current);
            var view = shown.Where(v => v.Id != -1 && host.Table.Name("Id", v.Id) == idName).ElementAtOrDefault(nth);
            if (view == null)
            {
                throw new DeviceException("No view " + idName + " on the screen.");
            }
            return view as T ?? throw new DeviceException(idName + " is a " + view.GetType().Name + "; this needs a " + typeof(T).Name + ".");
        }
    }
}
