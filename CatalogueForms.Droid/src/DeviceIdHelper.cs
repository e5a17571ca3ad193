using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Telephony;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Identifies this device to the servers.
    /// </summary>
    public static class DeviceIdHelper
    {
        public static string DeviceId
        {
            get { return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId); }
        }

        /// <summary>The phone's IMEI, from the telephony service.</summary>
        public static string IMEI
        {
            get { return ((TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService)).DeviceId; }
        }

        /// <summary>The phone's maker and model.</summary>
        public static string Name
        {
            get { return Build.Manufacturer + " " + Build.Model; }
        }
    }
}
