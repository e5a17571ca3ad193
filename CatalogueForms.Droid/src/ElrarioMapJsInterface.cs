/*
 * Bridges JavaScript on a WebView page to managed code. Each exported method forwards its string
 * argument to the matching event, and the host subscribes to those events to react to actions on
 * the page. The class derives from Java.Lang.Object so an instance can be registered with a
 * WebView as a JavaScript interface.
 */
using Android.Content;
using Android.Webkit;
using Java.Interop;
using Java.Lang;
using System;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class ElrarioMapJsInterface : Java.Lang.Object, IRunnable
    {
        public delegate void MethodContainer(string data);
        public event MethodContainer OnToAllRegions;
        public event MethodContainer OnShowMoreInfo;
        public event MethodContainer OnOpenRegion;
        public event MethodContainer OnOpenDistrict;
        public event MethodContainer OnOpenPushSettings;
        Context mContext;

        public void Run()
        {
        }

        public void ViewMess()
        {
            Toast.MakeText(mContext, "WEBVIEW IS LOADED", ToastLength.Long).Show();
        }

        public ElrarioMapJsInterface(Context context)
        {
            mContext = context;
        }

        /// <summary>
        /// Export and JavascriptInterface together make this method callable from page script.
        /// WebView runs such calls on its own background thread, not the UI thread, so subscribers
        /// must move any view work onto the UI thread themselves.
        /// </summary>
        [Export]
        [JavascriptInterface]
        public void ToAllRegions(string data)
        {
            // If nothing has subscribed, the call from the page is dropped without effect; the
            // other bridge methods behave the same way.
            if (OnToAllRegions != null)
            {
                OnToAllRegions(data);
            }
        }

        [Export]
        [JavascriptInterface]
        public void ShowMoreInfo(string data)
        {
            if (OnShowMoreInfo != null)
            {
                OnShowMoreInfo(data);
            }
        }

        [Export]
        [JavascriptInterface]
        public void OpenRegion(string data)
        {
            if (OnOpenRegion != null)
            {
                OnOpenRegion(data);
            }
        }

        [Export]
        [JavascriptInterface]
        public void OpenDistrict(string data)
        {
            if (OnOpenDistrict != null)
            {
                OnOpenDistrict(data);
            }
        }

        [Export]
        [JavascriptInterface]
        public void OpenPushSettings(string data)
        {
            if (OnOpenPushSettings != null)
            {
                OnOpenPushSettings(data);
            }
        }


    }
}
