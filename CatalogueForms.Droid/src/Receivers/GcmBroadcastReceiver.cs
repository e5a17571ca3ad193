/*
 * Receives GCM message, registration-callback and retry intents in the category named in the
 * filters. The GcmBroadcastReceiverBase handles them with GcmService as the service type.
 */
using Android.App;

using Android.Content;
using Gcm;
using Gcm.Client;
using CatalogueForms.Droid.Services;
using Android.OS;

namespace CatalogueForms.Droid.Receivers
{
    [BroadcastReceiver(Permission = Gcm.Client.Constants.PERMISSION_GCM_INTENTS)]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_MESSAGE}, Categories = new string[] { "by.cyrarel.selvirex" })]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_REGISTRATION_CALLBACK}, Categories = new string[] { "by.cyrarel.selvirex" })]
    [IntentFilter(new string[] { Gcm.Client.Constants.INTENT_FROM_GCM_LIBRARY_RETRY }, Categories = new string[] { "by.cyrarel.selvirex" })] 
    public class GcmBroadcastReceiver : GcmBroadcastReceiverBase<GcmService>
    {
        // Public, static and mutable. GcmService hands this array to its base constructor, so any
        // change must happen before that service is created.
        public static string[] SENDER_IDS = new string[] {"YOUR_GCM_SENDER_ID"};


        public override void OnReceive(Context context, Intent intent)
        {
            base.OnReceive(context, intent);
        }

    }
}
