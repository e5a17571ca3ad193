// Stand-in for Mono.Android and the Support Library: notifications, pending intents, connectivity and the system's version.
using System;
using System.Collections.Generic;
using Android.Content;
using StandIn;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
    }

    /// <summary>An intent the system sends later for the app: a notification's tap starts it.</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Context context, Intent intent)
        {
            Context = context;
            Intent = intent;
        }

        internal Context Context { get; }

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent);
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent);
        }

        internal void Send()
        {
            Host.Current.StartActivity(Context, Intent, -1);
        }
    }

    public enum NotificationImportance
    {
        Default = 3,
    }

    public enum NotificationVisibility
    {
        Private = 0,
        Public = 1,
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        All = -1,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
        }

        public string Id { get; }

        public int LightColor { get; set; }

        public NotificationVisibility LockscreenVisibility { get; set; }
    }

    /// <summary>A notification as the device shows it: title, text, whether it sounds, and the intent its tap sends.</summary>
    public class Notification : Java.Lang.Object
    {
        internal string Title { get; set; }

        internal string Text { get; set; }

        internal bool Sound { get; set; }

        internal PendingIntent ContentIntent { get; set; }

        internal bool AutoCancel { get; set; }

        internal string Channel { get; set; }

        public override string ToString()
        {
            return Title + ": " + Text + (Sound ? " (sound)" : " (silent)");
        }
    }

    /// <summary>The status bar: what the app notifies is shown by the device, by its id.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }

        public void Notify(int id, Notification notification)
        {
            Host.Current.Notify(id, notification);
        }

        public void Cancel(int id)
        {
            Host.Current.Notify(id, null);
        }
    }
}

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context, string channelId)
            {
                notification.Channel = channelId;
            }

            public Builder(Context context)
            {
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(Android.App.PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetColor(int argb)
            {
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetSound(Net.Uri sound)
            {
                notification.Sound = sound != null;
                return this;
            }

            public Builder SetDefaults(int defaults)
            {
                return this;
            }

            public Android.App.Notification Build()
            {
                return notification;
            }
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2,
    }

    public static class RingtoneManager
    {
        public static Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Net.Uri.Parse("content://settings/system/notification_sound");
        }
    }
}

namespace Android.Net
{
    /// <summary>The phone is always online here: a network is connected.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        public NetworkInfo ActiveNetworkInfo
        {
            get { return new NetworkInfo(); }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected
        {
            get { return true; }
        }
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Lollipop = 21,
        O = 26,
    }
}
