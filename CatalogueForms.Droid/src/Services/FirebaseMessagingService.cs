using Android.App;
using Android.Media;
using Android.Util;
using Firebase.Messaging;
using System;
using DTO.Models;
using Android.Content;
using Android.Support.V4.App;
using Newtonsoft.Json;
using CatalogueForms.Droid.Services;

namespace CatalogueForms.Droid.Services
{
    [Service()]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
    {
        const string TAG = "FirebaseMsgService";

        // A missing or non-numeric field parses to 0. So MessageId 0 never takes the message path,
        // and an ItemId of 0 goes to the item path. Exceptions are swallowed, so a malformed push
        // is dropped.
        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                if (message.Data != null)
                {
                    PushData pushData = new PushData();

                    int.TryParse((message.Data.GetOrDefault("PushId", null)), out pushData.PushId);
                    int.TryParse((message.Data.GetOrDefault("ItemId", null)), out pushData.ItemId);
                    int.TryParse((message.Data.GetOrDefault("Notify", null)), out pushData.Notify);
                    int.TryParse((message.Data.GetOrDefault("MessageId", null)), out pushData.MessageId);
                    int.TryParse((message.Data.GetOrDefault("MapId", null)), out pushData.MapId);
                    pushData.Text = message.Data.GetOrDefault("Text", null);

                    new NotificationGenerator(this, true).ShowNotification(pushData);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
