using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Firebase.Iid;

namespace CatalogueForms.Droid.Services
{
    [Service()]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "FirebaseIIDService";

        // The servers are updated only when the token differs from the stored one. The catalogue
        // backend needs a user code, and the messages backend needs an authorised user. The
        // weather topic subscription happens only on such a change, and all errors are swallowed.
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug(TAG, "Refreshed token: " + refreshedToken);

            try
            {
                if(Model.Instance.GCMRegistrationID != refreshedToken)
                {
                    Model.Instance.GCMRegistrationID = refreshedToken;
                    UserService userService = new UserService();
                    
                    if(!string.IsNullOrEmpty(userService.GetUser().UserCode))
                    {
                        Model.Instance.SendRecipientRegistrationId(refreshedToken, DeviceIdHelper.DeviceId, userService.GetUser().UserCode, r => {});
                    }

                    if(MessagesModel.Instance.IsAuthorized) MessagesModel.DataService.SaveRegistrationId(result => {}, 
                        er => {}, 
                        refreshedToken, DeviceIdHelper.DeviceId, MessagesModel.Instance.User.UserCode);

                    Firebase.Messaging.FirebaseMessaging.Instance.SubscribeToTopic("weather");
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
