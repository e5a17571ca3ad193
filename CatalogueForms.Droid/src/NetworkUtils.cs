/*
 * Reports whether the device has an active network that is connected; with no active network
 * ActiveNetworkInfo is null and the result is false.
 */
using Android.App;
using Android.Content;
using Android.Net;

namespace CatalogueForms.Droid
{
    public static class NetworkUtils
    {
        public static bool IsOnline()
        {
            var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            var networkInfo = connectivityManager.ActiveNetworkInfo;
            return (networkInfo != null && networkInfo.IsConnected);
        }
    }
}
