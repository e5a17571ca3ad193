/*
 * Reports an AdWords conversion when the Play Store sends its install-referrer broadcast. It does
 * so only for one package name.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Google.Ads.Conversiontracking;
using CatalogueForms;

namespace CatalogueForms.Droid.Receivers
{
    [BroadcastReceiver (Exported = true), IntentFilter (new[] { "com.android.vending.INSTALL_REFERRER" })]
    public class ConversiontrackingReceiver : BroadcastReceiver
    {
        public override void OnReceive (Context context, Intent intent)
        {
            // Builds whose AppSettings.PackageName differs from this exact string receive the
            // broadcast and do nothing.
            if(string.Equals(AppSettings.PackageName,"by.cyrarel.j_dir_soltemex"))
                AdWordsConversionReporter.ReportWithConversionId( context.ApplicationContext,"YOUR_CONVERSION_ID","YOUR_CONVERSION_LABEL","0.00",true);
        }
    }
}
