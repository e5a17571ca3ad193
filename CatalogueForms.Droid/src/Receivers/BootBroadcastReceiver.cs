using Android.App;
using Android.Content;
using Android.Net;
using CatalogueForms.Droid.Services;

namespace CatalogueForms.Droid.Receivers
{
	[BroadcastReceiver (Enabled = true)]
	[IntentFilter(new[] { Intent.ActionBootCompleted, Intent.ActionUserPresent, ConnectivityManager.ConnectivityAction })]
	public class BootBroadcastReceiver : BroadcastReceiver
	{
        public override void OnReceive(Context context, Intent intent)
        {
            // Runs on boot, on unlock and on every connectivity change. Each call blocks for up to
            // 10 s while the options load.
            LocationService.CheckTrackingEnabled(context);
        }
	}
}
