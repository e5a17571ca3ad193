/*
 * Handles GCM callbacks for the app. A new registration id is sent to the server and cached in
 * Model.Instance once the send succeeds. An incoming push carries JSON in its "message" extra,
 * which becomes a NotificationParam. The service then checks the version, makes sure the static
 * Model helpers and services exist, and refreshes the catalogue. Finally it posts a notification
 * that opens CatalogActivity on the pushed item.
 */
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.Media;
using Gcm;
using Gcm.Client;
using DTO.Models;
using CatalogueForms.Droid.Receivers;
using Android.Support.V4.App;
using Android.Graphics;
using DTO;
using Newtonsoft.Json;

namespace CatalogueForms.Droid.Services
{
    [Service]
    public class GcmService : GcmServiceBase
    {
        /// <summary>
        /// The sender ids come from the receiver's static array.
        /// </summary>
        public GcmService()
            : base(GcmBroadcastReceiver.SENDER_IDS)
        {
        }

        protected override void OnRegistered(Context context, string registrationId)
        {
            // An unchanged id is not re-sent. The cached id is only replaced after a successful
            // send, so a failed send leaves the old value and the next registration tries again.
            if (Model.Instance.GCMRegistrationID != registrationId)
            {
                Model.Instance.SendRecipientRegistrationId(registrationId, DeviceIdHelper.DeviceId, "",(result =>{
                    if (result)
                        Model.Instance.GCMRegistrationID = registrationId;
                }));
            }
        }

        protected override void OnMessage(Context context, Intent intent)
        {
            
            // A missing extras bundle, a missing "message" key or JSON that yields null all end
            // here with nothing shown.
            if (intent != null && intent.Extras != null)
            {
                var j_notification = intent.Extras.GetString("message");
                if (j_notification != null)
                {
                    var notificationParam = (JsonConvert.DeserializeObject<NotificationParam>(j_notification));
                    if (notificationParam != null)
                    {
                        VersionHelper.CheckVersion(context);
                        LoadNotification(notificationParam);
                    }
                }
            }
        
        }


        protected override void OnUnRegistered(Context context, string registrationId)
        {
        }

        protected override void OnError(Context context, string errorId)
        {
        }


        /// <summary>
        /// Each static helper is created only when it is null, so a process started by the push
        /// alone has them while existing instances are reused.
        /// </summary>
        private void LoadNotification(NotificationParam notificationParam) {
            if (Model.FavouritesHelper == null)
                Model.FavouritesHelper = new FavouritesHelper();
            if (Model.FavouritesPicHelper == null)
                Model.FavouritesPicHelper = new FavouritesPicHelper();
            if (Model.FileHelper == null)
                Model.FileHelper = new FileHelper();
            if (Model.UserPreference == null)
                Model.UserPreference = new UserPreference();
            // Only InitServices depends on this check; the if/else below runs in every case.
            if (Model.DataService == null)
                SplashActivity.InitServices();
                if (!Model.Instance.IsLoaded)
                {
                    // If the first load fails, CreateNotification(null) posts nothing.
                    Model.Instance.Update(null, false, bResult =>
                    {
                        if (bResult)
                            this.CreateNotification(notificationParam.ItemId);
                        else
                            this.CreateNotification(null);
                    });
                }
                else
                {
                    // Once the catalogue is already loaded, the notification is posted whatever
                    // the refresh result. The pushed item is then marked unviewed.
                    Model.Instance.Update(null,false,result=>{
                        CreateNotification(notificationParam.ItemId);
                        // FirstOrDefault returns null when the refreshed catalogue has no item
                        // with this id, and the property set is then skipped.
                        var viewedItem = Model.Instance.Items.FirstOrDefault(x=>x.Id==notificationParam.ItemId);
                        if (viewedItem != null)
                            viewedItem.IsViewed=false;
                    });
                }
            
        
        }

        /// <summary>
        /// itemId serves as both the PendingIntent request code and the notification id. A second
        /// push for the same item therefore replaces its notification, while other items get
        /// separate ones.
        /// </summary>
        public void CreateNotification(int? itemId)
        {
            if (itemId != null)
            {
                var item = Model.Instance.GetItem((int)itemId);
                // An item the catalogue doesn't hold gets no notification.
                if (item == null)
                    return;
                var intent = new Intent (this, typeof (CatalogActivity));
				intent.PutExtra ("ItemId", itemId.Value.ToString());
				// OneShot lets this pending intent be sent only once.
				var pendingIntent = PendingIntent.GetActivity (this, itemId.Value, intent, PendingIntentFlags.OneShot);
				// The text falls back to item.Name when NotificationText is null or empty.
				var notification = new NotificationCompat.Builder (this)
					.SetAutoCancel (true)
					.SetSound (RingtoneManager.GetDefaultUri (RingtoneType.Notification))
					.SetDefaults ((int)NotificationDefaults.All)
                    .SetContentIntent(pendingIntent)
					.SetContentTitle (AppSettings.AppTitle)
					.SetContentText (string.IsNullOrEmpty(item.NotificationText) ? item.Name : item.NotificationText)
					.SetSmallIcon(Resource.Drawable.notification_icon)
					.Build ();
                var notificationManager =  GetSystemService(Context.NotificationService) as NotificationManager;
				notificationManager.Notify (itemId.Value, notification);
            }
        }
    }
}
