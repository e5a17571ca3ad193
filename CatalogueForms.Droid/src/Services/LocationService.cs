using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using CatalogueForms;
using CatalogueForms.Droid;
using DTO;
using DTO.Models;
using Java.Util;
using CatalogueForms.Droid.Managers;
using System.Threading;
using CatalogueForms.Droid.Utils;

namespace CatalogueForms.Droid.Services
{
    /// <summary>
    /// Payload for LocationProviderStateChanged.
    /// </summary>
    public class ProviderState
    {
        public string Provider;
        public bool IsEnabled;

        public ProviderState(string provider, bool isEnabled)
        {
            Provider = provider;
            IsEnabled = isEnabled;
        }
    }

    /// <summary>
    /// A foreground service driven by intent actions. START begins GPS updates and the send timer,
    /// STOP ends them, and CHECK reloads the server options and decides which of the two to send.
    /// </summary>
    [Service]
    public class LocationService : Service, ILocationListener
    {
        public const string ACTION_START = "action_start";
        public const string ACTION_STOP = "action_stop";
        public const string ACTION_CHECK = "action_check";

        public const string ADDRESS = "address";

        const string logTag = "!ELRARIO location!";

        private Java.Util.Timer _timer;

        /// <summary>
        /// This is static, so the last known state of each provider is shared by every instance. It
        /// is filled only by the provider callbacks.
        /// </summary>
        public static Dictionary<string, bool> LocationProviderStates = new Dictionary<string, bool>();

        const int ID = 1234567;
        const string CHANNEL_ID = "my_locations_channel";
        /// <summary>
        /// 5 * 60000 = 300000 ms, so coordinates are sent every five minutes.
        /// </summary>
        const long mSendTimeInMillis = 5 * 60000;
        const int NOTIFICATION_COLOR = 0x1B3484;

        protected LocationManager _locMgr = Android.App.Application.Context.GetSystemService("location") as LocationManager;

        private IBinder _binder;

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it.
        /// </summary>
        public EventHandler<ProviderState> LocationProviderStateChanged;

        public bool IsLocationProviderStateChangedHandled 
        {
            get { return LocationProviderStateChanged != null; }
        }

        /// <summary>
        /// The server gives the interval in seconds, and Android expects milliseconds (for example
        /// 30 becomes 30000). Only the GPS provider is requested.
        /// </summary>
        public void StartLocationUpdates()
        {
            _locMgr.RequestLocationUpdates(LocationManager.GpsProvider, (long)(MessagesModel.ServerOptions.GpsUpdateInterval * 1000), (float)MessagesModel.ServerOptions.GpsUpdateDistance, this);
        }

        #region implemented abstract members of Service
        public override IBinder OnBind(Intent intent)
        {
            _binder = new CatalogueForms.Droid.Utils.LocationServiceBinder(this);
            return _binder;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A sticky service that the system restarts gets a null intent. In that case nothing
            // is started or stopped here.
            if (intent != null && intent.Action != null)
            {
                switch (intent.Action)
                {
                    case ACTION_START:
                        Start();
                        break;
                    case ACTION_STOP:
                        Stop();
                        break;
                    case ACTION_CHECK:
                        CheckTrackingEnabled(this);
                        break;
                }
            }

            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Blocks the calling thread for up to 10 s while the options load. The decision order is:
        /// the user's own switch first, then a server disable, then a dispatcher or server enable.
        /// If none of these applies, the service is left as it is.
        /// </summary>
        public static void CheckTrackingEnabled(Context context)
        {
            ManualResetEvent mre = new ManualResetEvent(false);

            MessagesModel.Instance.LoadOptions(channelsResult =>
            {
                mre.Set();
            });

            // The result of WaitOne is ignored. After the timeout the previously loaded options
            // are used.
            mre.WaitOne(10000);

            if (PrefsHelper.TrackingEnabledByUser)
            {
                Intent locServiceIntent2 = new Intent(context, typeof(LocationService));
                locServiceIntent2.SetAction(ACTION_START);
                context.StartService(locServiceIntent2);
            }
            else if (PrefsHelper.NeedDisableTracking)
            {
                // A server disable clears only the dispatcher flag and never the user's switch.
                PrefsHelper.TrackingEnabledByDispatcher = false;
                Intent locServiceIntent2 = new Intent(context, typeof(LocationService));
                locServiceIntent2.SetAction(ACTION_STOP);
                context.StartService(locServiceIntent2);
            }
            else if (PrefsHelper.TrackingEnabledByDispatcher || PrefsHelper.NeedEnableTracking)
            {
                PrefsHelper.TrackingEnabledByDispatcher = true;
                Intent locServiceIntent2 = new Intent(context, typeof(LocationService));
                locServiceIntent2.SetAction(ACTION_START);
                context.StartService(locServiceIntent2);
            }

            // The settings are sent after every check, even when nothing changed.
            PrefsHelper.SendSettings();
        }

        /// <summary>
        /// The alarm is cancelled first and then set again, using an identical intent and request
        /// code 0. Repeated calls therefore leave a single alarm. It first fires now and then
        /// repeats every OptionsRefreshInterval seconds, converted to milliseconds.
        /// </summary>
        public static void SetRepeatingChecks(Context context)
        {
            Intent locServiceIntent = new Intent(context, typeof(LocationService));
            locServiceIntent.SetAction(ACTION_CHECK);
            PendingIntent locServicePendingIntent = PendingIntent.GetService(context, 0, locServiceIntent, 0);
            var locServiceAlarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            locServiceAlarmManager.Cancel(locServicePendingIntent);
            locServiceAlarmManager.SetRepeating(AlarmType.RtcWakeup, Java.Lang.JavaSystem.CurrentTimeMillis(), (long)(MessagesModel.ServerOptions.OptionsRefreshInterval * 1000), locServicePendingIntent);
        }

       

        private void Stop()
        {
            _locMgr.RemoveUpdates(this);
            StopForeground(true);
            StopTimer();
            FileLog.Warn(logTag, "stop");
        }

        /// <summary>
        /// Does nothing when no timer exists. Setting _timer to null lets Start create a new one.
        /// </summary>
        private void StopTimer()
        {
            try
            {
                if (_timer != null)
                {
                    _timer.Cancel();
                    _timer = null;
                }
            }
            catch (Exception)
            {

            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            StopTimer();
            FileLog.Warn(logTag, "on destroy");
        }

        /// <summary>
        /// Start may be called many times. Location updates are requested again for the same
        /// listener, but the timer is created only once, so send tasks do not pile up.
        /// </summary>
        private void Start()
        {
            FileLog.Init();

            Intent actualIntent = new Intent(this, typeof(CatalogActivity));
            actualIntent.PutExtra("CategoryId", 117.ToString());
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, 0, actualIntent, PendingIntentFlags.OneShot);

            Notification notification = null;

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                var notificationChannel = new NotificationChannel(CHANNEL_ID, CHANNEL_ID, NotificationImportance.Default)
                {
                    LightColor = NOTIFICATION_COLOR,
                    LockscreenVisibility = NotificationVisibility.Private
                };
                var notificationManager = Android.App.Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;
                notificationManager.CreateNotificationChannel(notificationChannel);
            }

            using (var builder = new NotificationCompat.Builder(this, CHANNEL_ID))
            {
                // This is the ongoing foreground notification. Its text reflects only the user's
                // switch, so tracking enabled by the dispatcher shows the disabled text.
                builder.SetAutoCancel(false)
                    .SetContentIntent(pendingIntent)
                    .SetContentTitle(AppSettings.AppTitle)
                    .SetContentText(this.Resources.GetString(Resource.String.locationNotification) + 
                            " " + this.Resources.GetString(PrefsHelper.TrackingEnabledByUser ? Resource.String.locationNotificationEnabled : Resource.String.locationNotificationDisabled))
                    .SetColor(NOTIFICATION_COLOR)
                    .SetSmallIcon(Resource.Drawable.location);

                notification = builder.Build();
            }

            StartLocationUpdates();

            StartForeground(ID, notification);

            if (_timer == null)
            {
                _timer = new Java.Util.Timer();
                // With a delay of 0 the first send happens at once, and then one follows every
                // five minutes.
                _timer.Schedule(new SendTimerTask(), 0, mSendTimeInMillis);
            }

            FileLog.Warn(logTag, "start");
        }

        /// <summary>
        /// Runs on the timer's own thread. When offline, the send is skipped and only the skip is
        /// logged.
        /// </summary>
        private class SendTimerTask : TimerTask
        {
            public override void Run()
            {
                if (NetworkUtils.IsOnline())
                {
                    MessagesModel.Instance.SendCoordinates((b) =>
                        {
                            FileLog.Warn(logTag, "sent with result " + b.ToString());
                        },
                        (err) =>
                        {
                            // An InvalidOperationException is logged by its message only. Any
                            // other error is logged in full.
                            if (err is System.InvalidOperationException)
                            {
                                FileLog.Warn(logTag, "sent error: " + err.Message);
                            }
                            else
                            {
                                FileLog.Warn(logTag, err);
                            }
                        });
                }
                else
                {
                    FileLog.Warn(logTag, "no connection");
                }
            }
        }

        #endregion implemented abstract members of Service

        #region ILocationListener implementation
        /// <summary>
        /// location.Time is in milliseconds and is stored in seconds, for example 1500000000123
        /// becomes 1500000000. Exceptions are swallowed so that one bad fix does not stop the
        /// listener.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            try
            {
                if (MessagesModel.FileHelper == null) MessagesModel.FileHelper = new MessagesFileHelper();

                System.Console.WriteLine(string.Format("TIME = {0}", location.Time));

                TrackPoint tp = new TrackPoint
                {
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    Accuracy = location.Accuracy,
                    TimeStamp = location.Time/1000,
                    Altitude = location.Altitude,
                    Speed = location.Speed
                };

                MessagesModel.Instance.AddTrackPoint(tp);
                FileLog.Warn(logTag, string.Format("OnLocationChanged {0} {1}", tp.Latitude, tp.Longitude));
            }
            catch (Exception)
            {

            }
        }

        public void OnProviderDisabled(string provider)
        {
            // The dictionary is updated before the event is raised, so handlers already see the
            // new state.
            LocationProviderStates[provider] = false;

            if (IsLocationProviderStateChangedHandled)
            {
                LocationProviderStateChanged(this, new ProviderState(provider, false));
            }
        }

        public void OnProviderEnabled(string provider)
        {
            LocationProviderStates[provider] = true;

            if (IsLocationProviderStateChangedHandled)
            {
                LocationProviderStateChanged(this, new ProviderState(provider, true));
            }
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {

        }
        #endregion ILocationListener implementation
    }
}
