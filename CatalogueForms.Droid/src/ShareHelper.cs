/*
 * Opens the system chooser to send plain text to another app, with a localized title.
 */
using Android.Content;
using System;
namespace CatalogueForms.Droid {
    class ShareHelper
    {

        public static string TAG = "ShareHelper";

        public static void Share(Context context,string text)
        {
            try
            {
                var sendIntent = new Intent();
                sendIntent.SetAction(Intent.ActionSend);
                sendIntent.SetType("text/plain");
                sendIntent.PutExtra(Android.Content.Intent.ExtraText, text);
                var title = context.Resources.GetString(Resource.String.CatalogueForm_share_share_link);
                var chooser = Intent.CreateChooser(sendIntent, title);
                // The chooser is started only if some activity handles the send intent; any
                // exception is logged instead of thrown.
                if (sendIntent.ResolveActivity(context.PackageManager) != null)
                {
                    context.StartActivity(chooser);
                }
            }
            catch (Exception e)
            {
                Logger.Message(TAG, e.Message, e.StackTrace);
            }
        }
    }
}
