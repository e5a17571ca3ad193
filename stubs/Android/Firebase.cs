// Stand-in for Firebase Cloud Messaging, the older GCM client and the AdWords conversion reporter: no Google service is reached; the device hands the app its token, its pushes and its broadcasts.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using StandIn;

namespace Firebase.Messaging
{
    /// <summary>A push's data map.</summary>
    public class RemoteData : Dictionary<string, string>
    {
        public string GetOrDefault(string key, string defaultValue)
        {
            return TryGetValue(key, out var value) ? value : defaultValue;
        }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(RemoteData data)
        {
            Data = data;
        }

        public RemoteData Data { get; }
    }

    /// <summary>The app's messaging service: the device's push command reaches OnMessageReceived.</summary>
    public abstract class FirebaseMessagingService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    public class FirebaseMessaging
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic)
        {
            Host.Current.Record("firebase", "subscribed to topic " + topic);
        }
    }
}

namespace Firebase.Iid
{
    /// <summary>The app's token service: the device calls OnTokenRefresh when it hands out a token.</summary>
    public abstract class FirebaseInstanceIdService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnTokenRefresh()
        {
        }
    }

    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>The phone's current token, as the device last handed it out.</summary>
        public string Token
        {
            get { return Host.Current.PushToken; }
        }
    }
}

namespace Gcm.Client
{
    public static class Constants
    {
        public const string PERMISSION_GCM_INTENTS = "com.google.android.c2dm.permission.SEND";
        public const string INTENT_FROM_GCM_MESSAGE = "com.google.android.c2dm.intent.RECEIVE";
        public const string INTENT_FROM_GCM_REGISTRATION_CALLBACK = "com.google.android.c2dm.intent.REGISTRATION";
        public const string INTENT_FROM_GCM_LIBRARY_RETRY = "com.google.android.gcm.intent.RETRY";
    }

    /// <summary>GCM's receiver: it hands each GCM broadcast to the app's GCM service.</summary>
    public abstract class GcmBroadcastReceiverBase<T> : BroadcastReceiver where T : GcmServiceBase
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var service = new Intent(context, typeof(T));
            service.SetAction(intent.Action);
            if (intent.Extras != null)
            {
                service.PutExtras(intent.Extras);
            }
            context.StartService(service);
        }
    }

    /// <summary>GCM's service: a registration callback gives OnRegistered its "registration_id", a message OnMessage.</summary>
    public abstract class GcmServiceBase : Service
    {
        protected GcmServiceBase(params string[] senderIds)
        {
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            switch (intent.Action)
            {
                case Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK:
                    OnRegistered(this, intent.Extras?.GetString("registration_id"));
                    break;
                case Constants.INTENT_FROM_GCM_MESSAGE:
                    OnMessage(this, intent);
                    break;
            }
            return StartCommandResult.NotSticky;
        }

        protected abstract void OnRegistered(Context context, string registrationId);

        protected abstract void OnMessage(Context context, Intent intent);

        protected abstract void OnUnRegistered(Context context, string registrationId);

        protected abstract void OnError(Context context, string errorId);
    }
}

namespace Gcm
{
}

namespace Com.Google.Ads.Conversiontracking
{
    public static class AdWordsConversionReporter
    {
        /// <summary>The report goes nowhere: the device records it.</summary>
        public static void ReportWithConversionId(Context context, string conversionId, string label, string value, bool isRepeatable)
        {
            Host.Current.Record("adwords", "conversion " + conversionId + " " + label + " " + value);
        }
    }
}
