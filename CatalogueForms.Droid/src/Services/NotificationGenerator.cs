using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Support.V4.App;
using Android.Util;
using CatalogueForms.Droid.Services;
using DTO.Models;
using Newtonsoft.Json;

namespace CatalogueForms.Droid.Services
{
    /// <summary>
    /// Builds and posts notifications for catalogue items, weather warnings and chat messages. All
    /// three kinds use the same channel id, so the user controls them with one channel setting.
    /// </summary>
    public class NotificationGenerator
    {
        #region Constants
        const string TAG = "Cyrarel";
        const string CHANNEL_ID = "my_gcm_channel";
        const int NOTIFICATION_COLOR = 0x1B3484;
        #endregion

        #region Private_fields
        private Context _context;
        private bool _loadData;
        #endregion

        #region Public_constructor
        /// <summary>
        /// With loadData false, an item push is shown from data already in Model, and neither the
        /// item nor the chat channels are loaded.
        /// </summary>
        public NotificationGenerator(Context context, bool loadData = true)
        {
            _context = context;
            _loadData = loadData;
        }
        #endregion

        #region Public_methods
        public void ShowNotification(PushData pushData)
        {
            Log.Debug(TAG, "ShowNotification PushId = " + pushData.PushId);

            // These helpers are created only when they are still null, so this works whether or
            // not the app set them up before the push arrived.
            if(Model.FavouritesHelper == null) Model.FavouritesHelper = new FavouritesHelper();
            if (Model.FavouritesPicHelper == null) Model.FavouritesPicHelper = new FavouritesPicHelper();
            if (Model.FileHelper == null) Model.FileHelper = new FileHelper();
            if (Model.UserPreference == null) Model.UserPreference = new UserPreference();
            // A push that starts the app cold comes before the splash set the services up.
            if (Model.DataService == null) SplashActivity.InitServices();

            if (MessagesModel.FileHelper == null) MessagesModel.FileHelper = new MessagesFileHelper();
            // The data service is given the version code of the installed package.
            if (MessagesModel.DataService == null) MessagesModel.DataService = 
                new MessagesDataService("https://app.emergency-service.example", ".php", 
                    new AndroidRequestApi(), Android.App.Application.Context.PackageManager.GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode);

            Log.Debug(TAG, "ShowNotification Model.Instance.PushMessages.Count = " + Model.Instance.PushMessages.Count);
            // A push whose PushId is already recorded is dropped. Only pushes passed to
            // MakePushProcessed are recorded, so a skipped weather push can be handled again if it
            // is delivered again.
            if (Model.Instance.PushMessages.Any(t => t.PushId == pushData.PushId))
                return;

            // The order of these checks matters. A push with MessageId > 0 always takes the
            // message path, even if it also has an ItemId. ItemId 50 goes to the weather path, and
            // anything else is treated as a catalogue item.
            if (pushData.MessageId > 0)
            {
                CreateMessageNotification(pushData.MessageId, pushData.MapId, pushData.Text);
                MakePushProcessed(pushData);

                if(_loadData)
                    MessagesModel.Instance.LoadChannels(null);
            }
            else if (pushData.ItemId == 50)
            {
                // When offline, or when the helper rejects the phenomena, nothing is shown and the
                // push is not recorded.
                if (NetworkUtils.IsOnline())
                {
                    ProductInfoViewWeatherMap.DownloadObtalixInfo((obtalixPhenInfoJson) =>
                    {
                        var obtalixPhenInfo = ProductInfoViewWeatherMap.DoDeserializeObtalixInfo(obtalixPhenInfoJson);

                        if (obtalixPhenInfo != null && NotificationHelper.ShouldShowNotification(obtalixPhenInfo.Keys.ToList()))
                        {
                            Log.Debug(TAG, "CreateNotification Weather");

                            // The second argument chooses the danger wording over the
                            // unfavourable-phenomenon wording.
                            CreateWeatherNotification(pushData.ItemId, NotificationHelper.IsNotifDanger(obtalixPhenInfo));
                            MakePushProcessed(pushData);
                        }
                    });
                }
            }
            else
            {
                if (_loadData)
                {
                    Log.Debug(TAG, "CreateNotification Load");
                    
                    // If the model is not loaded, a full Update runs first. When it fails,
                    // CreateNotification(null) shows nothing.
                    if (Model.Instance.IsLoaded)
                        Model.Instance.LoadItem(pushData.ItemId, CreateNotification, pushData.Notify == 1);
                    else
                        Model.Instance.Update(null, false,
                            bResult =>
                            {
                                if(bResult)
                                    CreateNotification(new Tuple<int?, bool?>(pushData.ItemId, pushData.Notify == 1));
                                else
                                    CreateNotification(null);
                            });
                    
                }
                else
                {
                    Log.Debug(TAG, "CreateNotification not load");
                    CreateNotification(new Tuple<int?, bool?>(pushData.ItemId, pushData.Notify == 1));
                }

                // The item push is recorded straight away, before the asynchronous load finishes.
                // It stays recorded even if the load fails.
                MakePushProcessed(pushData);
            }
        }

        private void MakePushProcessed(PushData pushData)
        {
            // The push is added and the save is started inside the same lock, so the push list is
            // not changed by other holders of Model.lockObject in between.
            lock (Model.lockObject)
            {
                Log.Debug(TAG, "ShowNotification Model.Instance.PushMessages.Add PushId = " + pushData.PushId);

                Model.Instance.PushMessages.Add(pushData);
                Model.Instance.SaveToFileAsync(true);
            }
        }

        /// <summary>
        /// Shows a notification only when the tuple has an item id and its Notify flag is true. A
        /// null tuple, which comes from a failed update, shows nothing.
        /// </summary>
        public void CreateNotification(Tuple<int?, bool?> tuple)
        {
            if (tuple == null)
                return;

            var iItemId = tuple.Item1;
            var bNotify = tuple.Item2;

            if (iItemId != null && bNotify != null && (bool)bNotify)
            {
                var item = Model.Instance.GetItem((int)iItemId);

                var actualIntent = new Intent(_context, typeof(CatalogActivity));
                actualIntent.PutExtra("ItemId", ((int)iItemId).ToString());

                // The item id is both the request code and the notification id. Intents for
                // different items keep their own extras, and a new push for the same item replaces
                // its earlier notification. OneShot lets the intent be used once.
                var pendingIntent = PendingIntent.GetActivity(_context, (int)iItemId, actualIntent, PendingIntentFlags.OneShot);

                Notification notification = null;

                // Notification channels exist only from API 26. Creating a channel that already
                // exists on each call does not reset the importance the user chose for it.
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
                
                using (var builder = new NotificationCompat.Builder(_context, CHANNEL_ID))
                {
                    builder.SetAutoCancel(true)
                           .SetContentIntent(pendingIntent)
                           .SetContentTitle(AppSettings.AppTitle)
                           .SetContentText(string.IsNullOrEmpty(item.NotificationText) ? item.Name : item.NotificationText)
                           .SetColor(NOTIFICATION_COLOR)
                           .SetSmallIcon(Resource.Drawable.logo);

                    // Sound and vibration are added only when the helper allows them. Otherwise
                    // the notification is silent.
                    if (NotificationHelper.IsTimeForSoundNotification(item.CatId, item.Id))
                    {
                        builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
                        builder.SetDefaults((int)NotificationDefaults.Vibrate);
                    }

                    notification = builder.Build();
                }



                using (var notificationManager = _context.GetSystemService(Context.NotificationService) as NotificationManager)
                {
                    notificationManager.Notify((int)iItemId, notification);
                }
            }
        }

        /// <summary>
        /// Weather notifications use itemId as their notification id, so they share the id space
        /// with catalogue items. A weather notification replaces an item notification with the same
        /// id.
        /// </summary>
        public void CreateWeatherNotification(int itemId, bool isNeedCreateNotify)
        {
            var text = isNeedCreateNotify ? "Информируем об опасном явлении" : "Информируем о неблагоприятном явлении";

            var actualIntent = new Intent(_context, typeof(CatalogActivity));
            actualIntent.PutExtra("ItemId", itemId.ToString());

            var pendingIntent = PendingIntent.GetActivity(_context, itemId, actualIntent, PendingIntentFlags.OneShot);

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

            using (var builder = new NotificationCompat.Builder(_context, CHANNEL_ID))
            {
                builder.SetAutoCancel(true)
                       .SetContentIntent(pendingIntent)
                       .SetContentTitle(AppSettings.AppTitle)
                       .SetContentText(text)
                       .SetColor(NOTIFICATION_COLOR)
                       .SetSmallIcon(Resource.Drawable.logo);

                // No category is passed, so the decision about sound rests on the item id alone.
                if (NotificationHelper.IsTimeForSoundNotification(null, itemId))
                {
                    builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
                    builder.SetDefaults((int)NotificationDefaults.Vibrate);
                }

                notification = builder.Build();
            }

            using (var notificationManager = _context.GetSystemService(Context.NotificationService) as NotificationManager)
            {
                notificationManager.Notify(itemId, notification);
            }
        }

        /// <summary>
        /// A tap opens the catalogue at category 118 with the map id. There is one notification per
        /// map, and a newer message replaces the earlier one.
        /// </summary>
        public void CreateMessageNotification(int msgId, int mapId, string messageText)
        {
            var actualIntent = new Intent(_context, typeof(CatalogActivity));
            actualIntent.PutExtra("CategoryId", 118.ToString());
            actualIntent.PutExtra("MapId", mapId.ToString());

            var pendingIntent = PendingIntent.GetActivity(_context, -mapId, actualIntent, PendingIntentFlags.OneShot);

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

            using (var builder = new NotificationCompat.Builder(_context, CHANNEL_ID))
            {
                builder.SetAutoCancel(true)
                       .SetContentIntent(pendingIntent)
                       .SetContentTitle(AppSettings.AppTitle)
                       .SetContentText(messageText)
                       .SetColor(NOTIFICATION_COLOR)
                       .SetSmallIcon(Resource.Drawable.logo);

                if (NotificationHelper.IsTimeForSoundNotification(118, null))
                {
                    builder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
                    builder.SetDefaults((int)NotificationDefaults.Vibrate);
                }

                notification = builder.Build();
            }

            using (var notificationManager = _context.GetSystemService(Context.NotificationService) as NotificationManager)
            {
                // The id is negated so that it cannot clash with item notifications, which use
                // positive ids. For example, map 7 gets notification -7 and item 7 gets
                // notification 7.
                notificationManager.Notify(-mapId, notification);
            }
        }
        #endregion
    }
}
