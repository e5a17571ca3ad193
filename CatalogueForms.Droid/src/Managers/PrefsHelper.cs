using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using CatalogueForms;
using CatalogueForms.Droid;
using CatalogueForms.Droid.Managers;
using DTO;
using DTO.Models;

namespace CatalogueForms.Droid.Managers
{
    /// <summary>
    /// Tracking flags are kept in the default shared preferences. The setters use Commit, which
    /// writes synchronously before returning.
    /// </summary>
    public class PrefsHelper
    {
        private const string PREF_ON_DUTY = "on_duty";
        private const string PREF_TRACKING_ENABLED = "tracking_enabled";
        private const string PREF_ALLOW_TRACKING = "allow_tracking";
        private const string PREF_TRACKING_ENABLED_BY_DISPATCHER = "tracking_enabled_by_dispatcher";

        /// <summary>
        /// Read once, when the class is first used, from the application context.
        /// </summary>
        static readonly ISharedPreferences SharedPrefs = PreferenceManager.GetDefaultSharedPreferences(Application.Context);

        public static bool OnDuty
        {
            get
            {
                return SharedPrefs.GetBoolean(PREF_ON_DUTY, false);
            }
            set
            {
                SharedPrefs.Edit().PutBoolean(PREF_ON_DUTY, value).Commit();
            }
        }

        public static bool TrackingEnabledByUser
        {
            get
            {
                return SharedPrefs.GetBoolean(PREF_TRACKING_ENABLED, false);
            }
            set
            {
                SharedPrefs.Edit().PutBoolean(PREF_TRACKING_ENABLED, value).Commit();
            }
        }

        public static bool AllowTracking
        {
            get
            {
                // Defaults to true, so remote control of tracking is allowed until the user turns
                // it off.
                return SharedPrefs.GetBoolean(PREF_ALLOW_TRACKING, true);
            }
            set
            {
                SharedPrefs.Edit().PutBoolean(PREF_ALLOW_TRACKING, value).Commit();
            }
        }

        public static bool TrackingEnabledByDispatcher
        {
            get
            {
                return SharedPrefs.GetBoolean(PREF_TRACKING_ENABLED_BY_DISPATCHER, false);
            }
            set
            {
                SharedPrefs.Edit().PutBoolean(PREF_TRACKING_ENABLED_BY_DISPATCHER, value).Commit();
            }
        }

        public static bool NeedEnableTracking 
        { 
            get 
            { 
                // A server-requested change applies only while the user is authorised and allows
                // remote tracking.
                return MessagesModel.Instance.IsAuthorized && AllowTracking
                    && MessagesModel.ServerOptions.NeedEnableTracking; 
            } 
        }

        public static bool NeedDisableTracking 
        { 
            get 
            { 
                return MessagesModel.Instance.IsAuthorized && AllowTracking 
                    && MessagesModel.ServerOptions.NeedDisableTracking; 
            } 
        }

        public static Dictionary<string, string> MessagesSettings
        {
            get
            {
                // readiness_isReady is "1" when the user enabled tracking, "2" when only the
                // dispatcher did, and "0" otherwise. The user's flag wins when both are set.
                return new Dictionary<string, string> { 
                    {"readiness_isReady", TrackingEnabledByUser  ? "1" : (TrackingEnabledByDispatcher ? "2" : "0")},
                    {"readiness_isRemoteAccess", (AllowTracking  ? "1" : "0")} };
            }
        }

        public static void SendSettings(Action<bool> callback = null)
        {
            // When the user is not authorised, nothing is sent and the callback is never called.
            if(MessagesModel.Instance.IsAuthorized)
            {
                MessagesModel.DataService.SendSettings(result => {
                    if(callback != null)
                        callback(true);
                }, error => {
                    if(callback != null)
                        callback(false);
                }, MessagesModel.Instance.User.UserCode, MessagesSettings);
            }
        }
    }
}
