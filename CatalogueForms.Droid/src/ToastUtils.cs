/*
 * Shows a short toast from any thread: on the main thread it is shown at once, and from other
 * threads it is posted to the main looper.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public static class ToastUtils
    {
        public static void ShowToastOnMainThread(string str)
        {
            Java.Lang.Runnable runnableHelper = new Java.Lang.Runnable(() =>
            {
                Toast.MakeText(Application.Context, str, ToastLength.Short).Show();
            });

            // MyLooper is null on threads without a looper, so those threads take the posting
            // branch.
            if (Looper.MainLooper == Looper.MyLooper())
            {
                runnableHelper.Run();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(runnableHelper);
            }
        }
    }
}
