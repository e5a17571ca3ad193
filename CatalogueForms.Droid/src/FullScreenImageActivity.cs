/*
 * Shows a swipeable full-screen gallery for either the current message or the current catalogue
 * item, chosen by the "messages" intent extra. OnCreate first restores the shared Model state,
 * then builds (id, URL, caption) tuples, hands them to FullScreenGalleryAdapter, jumps to the
 * "CurrentImage" position, ties the circle indicator to the pager and applies title and palette
 * colours. For an item with ContactMe above zero, a button opens a dialog whose rows lead to the
 * phone dialer or to FeedBackActivity; the row indexes are fields rebuilt on each opening and read
 * back when a row is tapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.Net;

using Newtonsoft.Json.Linq;

using DTO.Models;
using Android.Support.V4.View;
using Android.Graphics.Drawables;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using V4App = Android.Support.V4.App;


using CatalogueForms.Droid.AsuncLoadImage;


namespace CatalogueForms.Droid
{
    [Activity(Label = "FullScreenImageActivity", ClearTaskOnLaunch = true, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class FullScreenImageActivity : BaseFragmentActivity
    {
        LinearLayout _backButton;
        LinearLayout _menuButton;

        CirclePageIndicator _indicator;
        ViewPager _imageGallery;

        TextView _headerView;
        RelativeLayout _rootView;
        LinearLayout _buttonContainer;
        Button _sendMail;

        /// <summary>
        /// Set from the "messages" extra; true means the images come from
        /// MessagesModel.Instance.CurrentMessage instead of the current item.
        /// </summary>
        bool Messages;

        /// <summary>
        /// Dialog row positions of the three contact choices; SendMailButtonClick rewrites all
        /// three each time it builds the list, so these starting values only matter before the
        /// first opening.
        /// </summary>
        int mSelectPhoneCall;
        int mSelectRequestCall = 1;
        int mSelectSendEmail = 2;

        /// <summary>
        /// This and the other view properties look the view up once and cache it; they only work
        /// after SetContentView, since before that FindViewById finds nothing and the null is not
        /// cached, so a later read searches again.
        /// </summary>
        public CirclePageIndicator Indicator
        {
            get
            {
                if (_indicator == null)
                {
                    _indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
                }

                return _indicator;
            }
        }

        public LinearLayout BackButton
        {
            get
            {
                if (_backButton == null)
                {
                    _backButton = FindViewById<LinearLayout>(Resource.Id.mBackButton);
                }

                return _backButton;
            }
        }

        public LinearLayout MenuButton
        {
            get
            {
                if (_menuButton == null)
                {
                    _menuButton = FindViewById<LinearLayout>(Resource.Id.mMenuButton);
                }

                return _menuButton;
            }
        }

        public ViewPager ImageGallery
        {
            get
            {
                if (_imageGallery == null)
                {
                    _imageGallery = FindViewById<ViewPager>(Resource.Id.imageGallery);
                }

                return _imageGallery;
            }
        }

        public TextView HeaderView
        {
            get
            {
                if (_headerView == null)
                {
                    _headerView = FindViewById<TextView>(Resource.Id.PageTitle);
                }

                return _headerView;
            }
        }

        public RelativeLayout RootView
        {
            get
            {
                if (_rootView == null)
                {
                    _rootView = FindViewById<RelativeLayout>(Resource.Id.RootView);
                }

                return _rootView;
            }
        }

        public LinearLayout ButtonContainer
        {
            get
            {
                if (_buttonContainer == null)
                {
                    _buttonContainer = FindViewById<LinearLayout>(Resource.Id.buttonContainer);
                }

                return _buttonContainer;
            }
        }

        public Button SendMail
        {
            get
            {
                if (_sendMail == null)
                {
                    _sendMail = FindViewById<Button>(Resource.Id.sendMail);
                }

                return _sendMail;
            }
        }

        /// <summary>
        /// Must run before OnCreate reads Model.Instance: it sets the context holder if needed,
        /// loads the model from file synchronously if it is not loaded, restores the current
        /// category and item from saved state when either is null, then saves the resulting pair so
        /// the stored state matches what this screen uses.
        /// </summary>
        void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }

            CurrentStateHelper helper = new CurrentStateHelper(ApplicationContext);

            if (!Model.Instance.IsLoaded)
            {
                Model.Instance.LoadCurrentDataFromFileNotAsync();
            }

            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                helper.LoadCurrentState();
            }

            helper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            // The layout must be set before any view property is read or SetColors runs.
            SetContentView(Resource.Layout.FullScreenImageLayout);

            InitCheckState();

            FindViewById<ImageView>(Resource.Id.mMenuImage).Visibility = ViewStates.Invisible;
            MenuButton.SetBackgroundColor(Color.ParseColor("#1C3585"));

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // With no extras the pager gets no adapter and the indicator is not bound; only the
            // colours are applied.
            if (Intent.Extras != null)
            {
                Messages = Intent != null && Intent.GetBooleanExtra("messages", false);

                if (Messages)
                {
                    if (MessagesModel.Instance.CurrentMessage != null)
                    {
                        var gallery = MessagesModel.GetImagesForMessage(MessagesModel.Instance.CurrentMessage);

                        // GetInt returns 0 when the extra is missing, so the gallery then opens on
                        // its first page.
                        int currentIndex = Intent.Extras.GetInt("CurrentImage");
                        Bitmap emptyBitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.ImageEmty);
                        FullScreenGalleryAdapter fullScreenAdapter = new FullScreenGalleryAdapter(this, gallery, emptyBitmap);
                        ImageGallery.Adapter = fullScreenAdapter;
                        ImageGallery.SetCurrentItem(currentIndex, false);
                    }
                }
                else
                {
                    if (Model.Instance.CurrentItem != null)
                    {
                        // Item images sorted by Ordering; a negative item id selects the second
                        // server address. Example: Path "p", Name "n", Ext "jpg" for a positive id
                        // gives ServerImageAddress + "p/n_f.jpg"; with an empty Path it gives
                        // ServerImageAddress + "n_f.jpg".
                        var gallery = Model.Instance.Images.Where(t => t.ItemId == Model.Instance.CurrentItem.Id && t.Type == "item")
                            .OrderBy(t => t.Ordering)
                            .Select(t => !string.IsNullOrEmpty(t.Path) ? Model.Instance.CurrentItem.Id < 0 ? new Tuple<int, string, string>(t.Id, ServerSettings.SecondDbServerImageAddress + t.Path + "/" + t.Name + "_f." + t.Ext, t.Caption) : new Tuple<int, string, string>(t.Id, ServerSettings.ServerImageAddress + t.Path + "/" + t.Name + "_f." + t.Ext, t.Caption) :
                        Model.Instance.CurrentItem.Id < 0 ? new Tuple<int, string, string>(t.Id, ServerSettings.SecondDbServerImageAddress + t.Name + "_f." + t.Ext, t.Caption) : new Tuple<int, string, string>(t.Id, ServerSettings.ServerImageAddress + t.Name + "_f." + t.Ext, t.Caption)).ToList();

                        int currentIndex = Intent.Extras.GetInt("CurrentImage");
                        Bitmap emptyBitmap = BitmapFactory.DecodeResource(Resources, Resource.Drawable.ImageEmty);
                        FullScreenGalleryAdapter fullScreenAdapter = new FullScreenGalleryAdapter(this, gallery, emptyBitmap);
                        ImageGallery.Adapter = fullScreenAdapter;
                        ImageGallery.SetCurrentItem(currentIndex, false);

                        // The contact choices (call, request a call, mail), as on the item page.
                        if (Model.Instance.CurrentItem.ContactMe > 0)
                        {
                            // The handler is attached once per OnCreate; when ContactMe is zero or
                            // less the button keeps the visibility its layout gives it.
                            SendMail.Click += SendMailButtonClick;
                            SendMail.Visibility = ViewStates.Visible;
                        }
                    }
                }

                // Binds the indicator even when no adapter was set because the message or item was
                // null.
                Indicator.SetViewPager(ImageGallery);

                // pageTitle is null when the extra is absent and is passed to SetCustomTitle as
                // is.
                string pageTitle = Intent.Extras.GetString("PageTitle");
                TextView pageTitleView = FindViewById<TextView>(Resource.Id.PageTitle);

                SetCustomTitle(pageTitle);

                // The circles are shown unless the caller passes ShowCircles as false.
                if (!Intent.Extras.GetBoolean("ShowCircles", true))
                {
                    Indicator.Visibility = ViewStates.Gone;
                }
            }


            // Runs whether or not extras were present, reaching the views through the cached
            // properties.
            SetColors();
        }

        /// <summary>
        /// Disables the button until the dialog is dismissed, so repeated taps cannot stack
        /// dialogs. The call row is added only when the item has a phone, and the index fields
        /// shift with it: with a phone the rows are call, request, mail at 0, 1, 2; without one
        /// they are request, mail at 0, 1, and mSelectPhoneCall becomes -1, which no row position
        /// matches.
        /// </summary>
        private void SendMailButtonClick(object sender, EventArgs e)
        {
            SendMail.Enabled = false;
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            List<string> list = new List<string>();
            if (Model.Instance.CurrentItem != null && !string.IsNullOrEmpty(Model.Instance.CurrentItem.Phone))
            {
                list.Add(Resources.GetString(Resource.String.call));

                mSelectPhoneCall = 0;
                mSelectRequestCall = 1;
                mSelectSendEmail = 2;
            }
            else
            {
                mSelectPhoneCall = -1;
                mSelectRequestCall = 0;
                mSelectSendEmail = 1;
            }

            list.Add(Resources.GetString(Resource.String.requestCall));
            list.Add(Resources.GetString(Resource.String.sendMail));


            builder.SetItems(list.ToArray(), ListClicked);
            builder.SetNegativeButton(Resource.String.cancel, CancelClicked);
            AlertDialog alert = builder.Create();
             

            // Dismissal follows both a row tap, since ListClicked dismisses the dialog, and
            // cancelling, so the button is re-enabled either way.
            alert.DismissEvent += (senderDialog, eventArgsDialog) =>
            {
                SendMail.Enabled = true;
            };

            alert.Show();
        }

        /// <summary>
        /// Maps the tapped position through the indexes set when the list was built: the phone
        /// call opens the dialer, type 1 the callback request form and type 2 the e-mail form.
        /// </summary>
        void ListClicked(object sender, DialogClickEventArgs e)
        {
            ((AlertDialog)sender).Dismiss();

            if (e.Which == mSelectPhoneCall)
            {
                ChooseNumber();
            }
            else if (e.Which == mSelectRequestCall)
            {
                Intent intent = new Intent(this, typeof(FeedBackActivity));
                intent.PutExtra("Type", 1);
                StartActivity(intent);
            }
            else if (e.Which == mSelectSendEmail)
            {
                Intent intent = new Intent(this, typeof(FeedBackActivity));
                intent.PutExtra("Type", 2);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Needs no body: the negative button closes the dialog and the dismiss handler re-enables
        /// the button.
        /// </summary>
        void CancelClicked(object sender, DialogClickEventArgs e)
        {
        }

        /// <summary>
        /// Checks the phone again, since the model's current item is read at tap time, not when the
        /// list was built.
        /// </summary>
        void ChooseNumber()
        {
            if (Model.Instance.CurrentItem != null && !string.IsNullOrEmpty(Model.Instance.CurrentItem.Phone))
            {
                CallClicked(Model.Instance.CurrentItem.Phone);
            }
        }

        void CallClicked(string number)
        {
            // The number is appended to "tel:" as is and sent as a view intent.
            var uri = Android.Net.Uri.Parse("tel:" + number);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        /// <summary>
        /// Palette ids used here: 2 for the root background, 1 for the indicator and the button
        /// background, 6 and 7 for the button text when not pressed and when pressed.
        /// </summary>
        private void SetColors()
        {
            RootView.SetBackgroundColor(ColorFactory.GetColor(2));

            HeaderView.SetTextColor(Color.ParseColor("#FFFFFF"));

            Indicator.PageColor = ColorFactory.GetColor(1);

            SendMail.SetBackgroundColor(ColorFactory.GetColor(1));
            // Each state set pairs with the colour at the same position: not pressed uses id 6,
            // pressed uses id 7.
            SendMail.SetTextColor(new Android.Content.Res.ColorStateList(new[] 
                    { 
                        new[] { -Android.Resource.Attribute.StatePressed }, 
                        new[] { Android.Resource.Attribute.StatePressed } 
                    },
                    new[] {
                        (int)ColorFactory.GetColor(6), 
                        (int)ColorFactory.GetColor(7) 
                    }
                )
            );

            // Menu and back buttons get a state list with the same colour for pressed and not
            // pressed, replacing the plain background that OnCreate gave the menu button.
            Android.Graphics.Drawables.StateListDrawable drawable = new StateListDrawable();

            drawable.AddState(new[] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
            drawable.AddState(new[] { -Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
            MenuButton.SetBackgroundDrawable(drawable);

            Android.Graphics.Drawables.StateListDrawable drawableBack = new StateListDrawable();

            drawableBack.AddState(new[] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
            drawableBack.AddState(new[] { -Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
            BackButton.SetBackgroundDrawable(drawableBack);
        }
    }
}
