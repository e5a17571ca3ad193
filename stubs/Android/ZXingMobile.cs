// Stand-in for ZXing.Net.Mobile's camera scanner: the device's user scans a code (the device's scan command) or cancels.
using System.Threading.Tasks;
using StandIn;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application application)
        {
        }

        /// <summary>Opens the camera; the result is the scanned code, or null when the user cancels.</summary>
        public Task<Result> Scan()
        {
            var scan = new TaskCompletionSource<Result>(TaskCreationOptions.RunContinuationsAsynchronously);
            Host.Current.PendingScan = scan;
            Host.Current.Record("intent", "scanner: the camera waits for a code");
            return scan.Task;
        }
    }
}
