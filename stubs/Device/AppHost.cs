// Stand-in for Android's activity manager: the app's manifest entries, the activity lifecycle and the back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace StandIn
{
    /// <summary>
    /// Reads the [Activity] attributes as Android reads the manifest, and runs the activities:
    /// every start and finish the app asks for is queued on the UI thread and played there in
    /// Android's order (the old screen pauses, the new one is created, started and resumed, then
    /// the old one stops; a finished one is destroyed after the one under it is back).
    /// </summary>
    sealed class AppHost : Host
    {
        readonly Device device;
        readonly Looper looper;
        readonly List<Entry> stack = new List<Entry>();
        readonly List<Dialog> dialogs = new List<Dialog>();

        public AppHost(Device device, Assembly app, string dataDir, Looper looper) : base(app, dataDir)
        {
            this.device = device;
            this.looper = looper;
            Activities = app.GetTypes()
                .Select(t => (Type: t, Entry: t.GetCustomAttribute<ActivityAttribute>()))
                .Where(a => a.Entry != null && typeof(Activity).IsAssignableFrom(a.Type))
                .ToDictionary(a => a.Type, a => a.Entry);
        }

        public Dictionary<Type, ActivityAttribute> Activities { get; }

        /// <summary>Every activity created since the start, in order.</summary>
        public List<Activity> Created { get; } = new List<Activity>();

        /// <summary>The back stack, bottom first.</summary>
        public IReadOnlyList<Activity> Stack
        {
            get
            {
                lock (stack)
                {
                    return stack.Select(e => e.Activity).ToList();
                }
            }
        }

        public Dialog Dialog
        {
            get
            {
                lock (dialogs)
                {
                    return dialogs.LastOrDefault();
                }
            }
        }

        public void Launch(Type main)
        {
            StartActivity(Application.Context, new Intent(Application.Context, main), -1);
        }

        /// <summary>The user went to the home screen: the top activity pauses and stops.</summary>
        public void Leave()
        {
            var top = stack.LastOrDefault();
            if (top != null && !top.Paused)
            {
                top.Activity.Pause();
                top.Paused = true;
            }
            if (top != null && !top.Stopped)
            {
                top.Activity.Stop();
                top.Stopped = true;
            }
        }

        /// <summary>The process died: its activities go without the rest of their lifecycle.</summary>
        public void Kill()
        {
            lock (stack)
            {
                stack.Clear();
            }
            lock (dialogs)
            {
                dialogs.Clear();
            }
            Services.Clear();
            Java.Util.Timer.CancelAll();
        }

        public override void Record(string kind, string text)
        {
            device.Record(kind, text);
        }

        public override void StartActivity(Context from, Intent intent, int requestCode)
        {
            looper.Enqueue(() => Start(from as Activity, intent, requestCode));
        }

        public override void Finish(Activity activity)
        {
            looper.Enqueue(() => Remove(activity));
        }

        /// <summary>The app's running services, by class.</summary>
        public Dictionary<Type, Service> Services { get; } = new Dictionary<Type, Service>();
        int startId;

        public override void StartService(Intent intent)
        {
            looper.Enqueue(() =>
            {
                if (!Services.TryGetValue(intent.Component, out var service))
                {
                    Services[intent.Component] = service = (Service)Activator.CreateInstance(intent.Component);
                    service.OnCreate();
                }
                service.OnStartCommand(intent, 0, ++startId);
            });
        }

        /// <summary>A system broadcast: each receiver the manifest lists for its action gets it on the main thread.</summary>
        public void Broadcast(Intent intent)
        {
            foreach (var type in App.GetTypes().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && t.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))))
            {
                looper.Enqueue(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application.Context, intent));
            }
        }

        /// <summary>The other app's screen the app waits on for a result (a picker, the camera).</summary>
        public (Activity Caller, int RequestCode, Intent Intent)? PendingResult { get; set; }

        /// <summary>The notifications shown, by id, in the order they came.</summary>
        public List<(int Id, Notification Notification)> Notifications { get; } = new List<(int, Notification)>();

        public override void Notify(int id, Notification notification)
        {
            lock (Notifications)
            {
                Notifications.RemoveAll(n => n.Id == id);
                if (notification != null)
                {
                    Notifications.Add((id, notification));
                    Record("notification", notification.ToString());
                }
            }
        }

        public override void MoveToBack()
        {
            looper.Enqueue(Leave);
        }

        public override void Show(Dialog dialog)
        {
            lock (dialogs)
            {
                dialogs.Add(dialog);
            }
        }

        public override void Dismiss(Dialog dialog)
        {
            lock (dialogs)
            {
                dialogs.Remove(dialog);
            }
        }

        void Start(Activity caller, Intent intent, int requestCode)
        {
            var type = intent.Component;
            if (type == null)
            {
                // Another app (dialer, messaging, browser, share sheet) takes the intent; one started
                // for a result waits for the device's answer.
                Record("intent", intent.ToString());
                if (requestCode >= 0 && caller != null)
                {
                    PendingResult = (caller, requestCode, intent);
                }
                return;
            }
            if (!Activities.TryGetValue(type, out var entry))
            {
                throw new InvalidOperationException("Unable to find explicit activity class " + type.FullName + "; have you declared this activity in your AndroidManifest.xml?");
            }
            var top = stack.LastOrDefault();
            var running = entry.LaunchMode == LaunchMode.SingleTask || entry.LaunchMode == LaunchMode.SingleInstance ? stack.FirstOrDefault(e => e.Activity.GetType() == type) : null;
            if (running != null && running != top)
            {
                // A single-task (or single-instance) activity already running: the ones above it
                // are finished, and it gets the new intent.
                if (!top.Paused)
                {
                    top.Activity.Pause();
                    top.Paused = true;
                }
                var above = stack.Skip(stack.IndexOf(running) + 1).Reverse().ToList();
                lock (stack)
                {
                    stack.RemoveAll(above.Contains);
                }
                running.Activity.NewIntent(intent);
                running.Activity.Restart();
                running.Activity.Start();
                running.Activity.Resume();
                running.Paused = running.Stopped = false;
                foreach (var gone in above)
                {
                    gone.Activity.Stop();
                    gone.Activity.Destroy();
                    lock (dialogs)
                    {
                        dialogs.RemoveAll(d => d.Context == gone.Activity);
                    }
                }
                return;
            }
            if (top != null && top.Activity.GetType() == type && (entry.LaunchMode == LaunchMode.SingleTop || entry.LaunchMode == LaunchMode.SingleTask))
            {
                top.Activity.Pause();
                top.Activity.NewIntent(intent);
                top.Activity.Resume();
                return;
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Created.Add(activity);
            var added = new Entry(activity, entry, stack.FirstOrDefault(e => e.Activity == caller), requestCode);
            if (top != null && !top.Paused)
            {
                top.Activity.Pause();
                top.Paused = true;
            }
            lock (stack)
            {
                stack.Add(added);
            }
            activity.Create(null);
            if (!activity.IsFinishing)
            {
                activity.Start();
                activity.Resume();
            }
            if (top != null)
            {
                top.Activity.Stop();
                top.Stopped = true;
                if (top.Manifest.NoHistory)
                {
                    top.Activity.Finish();
                }
            }
        }

        void Remove(Activity activity)
        {
            var gone = stack.FirstOrDefault(e => e.Activity == activity);
            if (gone == null)
            {
                return;
            }
            var wasTop = gone == stack.Last();
            if (wasTop && !gone.Paused)
            {
                activity.Pause();
            }
            lock (stack)
            {
                stack.Remove(gone);
            }
            if (gone.RequestCode >= 0 && stack.Contains(gone.Caller))
            {
                gone.Caller.Results.Add((gone.RequestCode, activity.ResultCode, activity.ResultData));
            }
            var next = stack.LastOrDefault();
            if (wasTop && next != null)
            {
                if (next.Stopped)
                {
                    next.Activity.Restart();
                    next.Activity.Start();
                }
                foreach (var result in next.Results)
                {
                    next.Activity.ActivityResult(result.Code, result.Result, result.Data);
                }
                next.Results.Clear();
                next.Activity.Resume();
                next.Paused = next.Stopped = false;
            }
            if (!gone.Stopped)
            {
                activity.Stop();
            }
            activity.Destroy();
            lock (dialogs)
            {
                dialogs.RemoveAll(d => d.Context == activity);
            }
        }

        sealed class Entry
        {
            public Entry(Activity activity, ActivityAttribute manifest, Entry caller, int requestCode)
            {
                Activity = activity;
                Manifest = manifest;
                Caller = caller;
                RequestCode = requestCode;
            }

            public Activity Activity { get; }
            public ActivityAttribute Manifest { get; }
            public Entry Caller { get; }
            public int RequestCode { get; }
            public bool Paused { get; set; }
            public bool Stopped { get; set; }
            public List<(int Code, Result Result, Intent Data)> Results { get; } = new List<(int, Result, Intent)>();
        }
    }
}
