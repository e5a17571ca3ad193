using Android.App;
using Android.Provider;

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
    }
}
