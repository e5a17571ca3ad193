// Stand-in for Mono.Android: services, broadcast receivers, binders, alarms and java.util's timer, run by the device as Android runs them.
using System;
using System.Threading;
using Android.Content;
using Android.OS;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    /// <summary>A receiver the manifest names; the device hands it the broadcasts its filter lists.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }

        public bool Exported { get; set; }

        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }

        public string DataScheme { get; set; }

        public string DataHost { get; set; }

        public string[] Categories { get; set; }
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1,
    }

    [Flags]
    public enum StartCommandFlags
    {
    }

    /// <summary>
    /// Background work of the app. The device creates one of each class on the first start and
    /// hands it each start's intent; nothing in the app stops one.
    /// </summary>
    public abstract class Service : ContextWrapper
    {
        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnDestroy()
        {
        }

        /// <summary>The notification the running service shows while it works.</summary>
        int foreground = -1;

        public void StartForeground(int id, Notification notification)
        {
            foreground = id;
            Host.Current.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && foreground >= 0)
            {
                Host.Current.Notify(foreground, null);
            }
            foreground = -1;
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
    }

    /// <summary>Alarms: nothing in the app sets one (SetRepeatingChecks has no caller), so none is kept.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        public void Cancel(PendingIntent operation)
        {
        }

        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
        }
    }
}

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.OS
{
    public class Binder : Java.Lang.Object, IBinder
    {
    }
}

namespace Java.Util
{
    public abstract class TimerTask : Java.Lang.Object
    {
        public abstract void Run();
    }

    /// <summary>Runs its tasks on a thread of its own, after the delay and then every period.</summary>
    public class Timer : Java.Lang.Object
    {
        static readonly System.Collections.Generic.List<Timer> running = new System.Collections.Generic.List<Timer>();
        System.Threading.Timer timer;

        public void Schedule(TimerTask task, long delay, long period)
        {
            lock (running)
            {
                running.Add(this);
                timer = new System.Threading.Timer(_ => task.Run(), null, delay, period);
            }
        }

        public void Cancel()
        {
            lock (running)
            {
                running.Remove(this);
                timer?.Dispose();
            }
        }

        /// <summary>The process died: its timers with it.</summary>
        internal static void CancelAll()
        {
            lock (running)
            {
                running.ForEach(t => t.timer.Dispose());
                running.Clear();
            }
        }
    }
}
