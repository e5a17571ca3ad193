/*
 * Intercepts every link tapped in an embedded page and handles it natively instead of letting the
 * WebView load it. Links containing catid: or itemid: record the current view in the shared
 * Model's link history, switch the current category or item, save state and open CatalogActivity.
 * Other schemes go to an external ACTION_VIEW intent. A sendsms: link asks for location
 * permissions, then requests one location fix with this object as listener, and OnLocationChanged
 * turns the fix into an SMS draft. mContext, set in the link handler, is shared by the dialog and
 * location callbacks.
 */
using System;
using Android.Webkit;
using Android.Content;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Android.Graphics;
using CatalogueForms.ViewModel;
using DTO.Models;
using System.Linq;
using DTO.Models.Settings;
using Android.Locations;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class ChromeWebClient : WebViewClient, ILocationListener
    {
        Android.Gms.Maps.ILocationSourceOnLocationChangedListener _mapLocationListener;

        /// <summary>
        /// Keeps the caller's map location listener, replacing any listener stored earlier.
        /// </summary>
        public void Activate(Android.Gms.Maps.ILocationSourceOnLocationChangedListener listener)
        {
            _mapLocationListener = listener;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            // Runs script in the finished page that passes the body's rendered height to the
            // page's SearchJSInterface.Resize, after loading has completed.
            view.LoadUrl("javascript:SearchJSInterface.Resize(document.body.getBoundingClientRect().height)");
            base.OnPageFinished(view, url);
        }

        private Context mContext;
        private Location mCurrentLocation;
        private Android.App.ProgressDialog _waitDialog;

        /// <summary>
        /// Every path returns true or rethrows, so the WebView itself never navigates and each URL
        /// is handled here.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // For catid:12 the scheme is catid and EncodedSchemeSpecificPart is 12, which the
            // branches below pass to Convert.ToInt32.
            var uri = Android.Net.Uri.Parse(url);
            // This is a substring test, so catid: anywhere in the URL picks this branch. An id
            // that is not a whole number makes Convert throw, and the catch shows the same toast
            // as for a missing category.
            if (url.Contains("catid:"))
            {
                try
                {
                    var cat = Model.Instance.Categories.FirstOrDefault(t => t.Id == Convert.ToInt32(uri.EncodedSchemeSpecificPart));
                    if (cat != null)
                    {
                        // The current category and item are pushed to the history before they are
                        // overwritten, so the view being left is what gets recorded.
                        Model.Instance.LinkNavigationContoller.WasLinkTransaction = true;
                        Model.Instance.LinkNavigationContoller.AddLastView(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
                        Model.Instance.CurrentCategory = cat;
                        // Clearing the item makes the new selection a category with no item open.
                        Model.Instance.CurrentItem = null;
                        Model.Instance.SaveToFileAsync(true);
                        Model.Instance.SaveCurrentDataToFileAsync();
                        view.Context.StartActivity(typeof(CatalogActivity));
                        mContext = view.Context;
                        return true;
                    }
                    else
                    {
                        Toast.MakeText(view.Context, "Раздел не найден", ToastLength.Short).Show();
                        return true;
                    }
                }
                catch (Exception)
                {
                    Toast.MakeText(view.Context, "Раздел не найден", ToastLength.Short).Show();
                    return true;
                }
            }
            else if (url.Contains("itemid:"))
            {
                // The flag is set before the lookup, so it stays set even when the item is not
                // found or the id fails to parse.
                Model.Instance.LinkNavigationContoller.WasLinkTransaction = true;

                try
                {
                    var item = Model.Instance.Items.FirstOrDefault(t => t.Id == Convert.ToInt32(uri.EncodedSchemeSpecificPart));
                    if (item != null)
                    {
                        Model.Instance.LinkNavigationContoller.AddLastView(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
                        // This repeats the lookup done for item and yields the same object. The
                        // category is then taken from the item's CatId and is null when no
                        // category has that id.
                        Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(t => t.Id == Convert.ToInt32(uri.EncodedSchemeSpecificPart));
                        Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentItem.CatId);

                        Model.Instance.SaveToFileAsync(true);
                        Model.Instance.SaveCurrentDataToFileAsync();

                        // This branch has no return of its own and ends at the final return true.
                        view.Context.StartActivity(typeof(CatalogActivity));
                    }
                    else
                    {
                        Toast.MakeText(view.Context, "Пункт не найден", ToastLength.Short).Show();
                        return true;
                    }
                }
                catch (Exception)
                {
                    Toast.MakeText(view.Context, "Пункт не найден", ToastLength.Short).Show();
                    return true;
                }
            }
            else if (url.Contains("sendsms:"))
            {
                try
                {
                    mContext = view.Context;
                    // The context is cast with as, so a context that is not a BaseFragmentActivity
                    // reaches the helper as null. The first callback stores the text after
                    // sendsms: and starts the location request; the second does nothing.
                    PermissionHelper.Instance.GetPermission(mContext as BaseFragmentActivity, new string[]
                    {
                        Android.Manifest.Permission.AccessCoarseLocation,
                        Android.Manifest.Permission.AccessFineLocation
                    },
                    () =>
                    {
                        mPhoneNumber = uri.EncodedSchemeSpecificPart;
                        GetLocation();
                    },
                    () =>
                    {

                    });
                }
                catch (System.Exception )
                {
                    
                    // Any exception from the permission request leaves ShouldOverrideUrlLoading
                    // instead of being shown as a toast.
                    throw;
                }
            }
            else
            {
                try
                {
                    // Any other URL, such as an http or tel link, is offered to whichever app
                    // handles ACTION_VIEW. If no app handles it, StartActivity throws and the
                    // toast is shown instead.
                    var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                    view.Context.StartActivity(intent);
                }
                catch (Exception)
                {
                    Toast.MakeText(view.Context, "Неправильная ссылка", ToastLength.Short).Show();
                    return true;
                }
                return true;
            }
            return true;
        }


        string mPhoneNumber;

        /// <summary>
        /// Does nothing until the sendsms branch has set mContext. The request is made only when
        /// the GPS provider is enabled, even though the criteria ask for coarse accuracy; otherwise
        /// the enable-GPS alert appears and no wait dialog is shown.
        /// </summary>
        private void GetLocation()
        {
            if (mContext != null)
            {
                using (LocationManager locMgr = ContextHolder.GetContext().ApplicationContext.GetSystemService("location") as LocationManager)
                {
                    if (!locMgr.IsProviderEnabled(LocationManager.GpsProvider))
                    {
                        ShowEnableGPSMessage();
                        return;
                    }
                    // The dialog must be built before ShowWaitDialog posts its Show, because the
                    // posted action reads _waitDialog.
                    InitWaitDialog();
                    ShowWaitDialog();
                    // A single update reports one fix to OnLocationChanged on this object. The
                    // null Looper makes the callbacks arrive on the calling thread.
                    locMgr.RequestSingleUpdate(new Criteria() { Accuracy = Accuracy.Coarse, PowerRequirement = Power.Low }, this, null);
                }
            }
        }

        public override bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
        {
            return base.ShouldOverrideKeyEvent(view, e);
        }

        private void InitWaitDialog()
        {
            // SetCancelable(false) stops Back or an outside tap from closing the dialog, so it
            // closes only through Cancel, a location fix or a disabled provider.
            _waitDialog = new Android.App.ProgressDialog(mContext, 3);
            _waitDialog.SetMessage("Определение месторасположения");
            _waitDialog.SetButton("Отмена", (sender, e) =>
            {
                HideWaitDialog();
            });
            _waitDialog.SetCancelable(false);
        }

        /// <summary>
        /// Posts to the UI thread through mContext, which must be a BaseFragmentActivity; otherwise
        /// the cast yields null and the call throws.
        /// </summary>
        private void SetWaitDialogText(string text)
        {
            (mContext as BaseFragmentActivity).RunOnUiThread(() =>
            {
                _waitDialog.SetMessage(text);
            });
        }

        private void ShowWaitDialog()
        {
            (mContext as BaseFragmentActivity).RunOnUiThread(() =>
            {
                _waitDialog.Show();
            });
        }

        /// <summary>
        /// Hide and Dismiss are posted to the UI thread, so both the Cancel button and the location
        /// callbacks can call this.
        /// </summary>
        private void HideWaitDialog()
        {
            (mContext as BaseFragmentActivity).RunOnUiThread(() =>
            {
                _waitDialog.Hide();
                _waitDialog.Dismiss();
            });
        }

        private void ShowEnableGPSMessage()
        {
            // A modal alert built on mContext, shown over the activity that opened the link. Its
            // Close button only closes it.
            new Android.App.AlertDialog.Builder(mContext).SetTitle("Ошибка")
                .SetMessage("Пожалуйста, убедитесь, что в настройках включён GPS")
                .SetCancelable(false)
                .SetPositiveButton("Закрыть", (sender, e) =>
                {
                })
                .Show();
        }

        /// <summary>
        /// Stores the fix, closes the wait dialog and builds the message text with SendSmsUtil. An
        /// empty text sends nothing.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            mCurrentLocation = location;
            HideWaitDialog();
            using (LocationManager _locationManager = ContextHolder.GetCatalogActivityContext().GetSystemService("location") as LocationManager)
            {
                string _locationText = new global::SendSmsUtil().GetLocationText(location);
                if (!string.IsNullOrEmpty(_locationText))
                {
                    SettingsRedButtonModel _redButtonSettings = new SettingsRedButtonRepository().GetSettings();
                    // The first predefined number is the default. The second replaces it only when
                    // SimNum is sim2 and that number is not empty, so sim2 with a blank second
                    // number still uses the first.
                    string _sendSmsPhoneNumber = _redButtonSettings.SmsNumberPredefined1;
                    if (_redButtonSettings.SimNum == SimNumEnum.sim2)
                    {
                        if (!string.IsNullOrEmpty(_redButtonSettings.SmsNumberPredefined2))
                        {
                            _sendSmsPhoneNumber = _redButtonSettings.SmsNumberPredefined2;
                        }
                    }
                    // A view intent with the mms-sms type and the address and sms_body extras
                    // opens a messaging app with the draft filled in. The user still has to send
                    // it.
                    Intent sendIntent = new Intent(Intent.ActionView);
                    sendIntent.SetType("vnd.android-dir/mms-sms");
                    sendIntent.PutExtra("address", _sendSmsPhoneNumber);
                    sendIntent.PutExtra("sms_body", _locationText);
                    mContext.StartActivity(sendIntent);
                }
            }
        }

        /// <summary>
        /// If GPS is turned off while waiting, the dialog is closed and the enable-GPS alert is
        /// shown.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
            HideWaitDialog();
            ShowEnableGPSMessage();
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [Android.Runtime.GeneratedEnum] Availability status, global::Android.OS.Bundle extras)
        {
            // Only OutOfService shows the alert, and the wait dialog stays open.
            if (status == Availability.OutOfService)
            {
                ShowEnableGPSMessage();
            }
        }
    }
}
