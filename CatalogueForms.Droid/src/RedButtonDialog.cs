/*
 * Shows an emergency dialog fragment with two call buttons, a settings shortcut and a cancel
 * button. GetInstance stores the title in the fragment arguments. OnCreateView reads the title
 * back, finds the views, wires the click handlers and sets up the buttons, then sets the view's
 * minimum width to 80% of the screen width. InitShowed and InitEvents each read the red-button
 * settings from the repository, so the handlers act on the settings as they were when the view was
 * created. All calls go through ActionDial intents, which open the dialer with the number filled
 * in and leave placing the call to the user.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Content;
using Android.Net;
using Android.Graphics;
using Android.Provider;
using Android.App;
using DTO.Models.Settings;
using static Android.Widget.CheckBox;

namespace CatalogueForms.Droid
{
    public class RedButtonDialog : Android.Support.V4.App.DialogFragment
    {
        public const string TAG = "REDBUTTONDIALOG";

        /// <summary>
        /// Built in InitShowed as a progress dialog that cannot be cancelled and shows the settings
        /// wait message; it stays null until OnCreateView has run.
        /// </summary>
        public ProgressDialog WaitDialog { get; set; }

        private String mTitle;
        private Context mContext;
        private Button RedButtonAction_Button_Optional;
        private Button RedButtonAction_Button_Settings;
        private Button RedButtonAction_Button_Cancel;
        private EmergencyCallButton emergencyButton1;
        private EmergencyCallButton emergencyButton2;
        /// <summary>
        /// Created in OnCreateView before InitEvents and InitShowed, which both read the settings
        /// through it.
        /// </summary>
        private ISettingsRedButtonRepository _mSettingsRedButtonRepository;

        TextView mTextView_Title;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Window features must be requested before the content is attached, which is why the
            // title bar is removed as the first step.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            mContext = Activity.ApplicationContext;
            _mSettingsRedButtonRepository = new SettingsRedButtonRepository();
            // The bundle is expected to come from GetInstance; if the TITLE key is missing,
            // GetString returns null, and the title falls back to an empty string.
            mTitle = Arguments.GetString("TITLE");
            if (mTitle == null) mTitle = "";

            // InitFindView must run first, because InitEvents and InitShowed dereference the
            // button and text fields that it assigns.
            View view = InitFindView(inflater, container);
            InitEvents();
            InitShowed();

            Point size = new Point();

            Display display = Activity.WindowManager.DefaultDisplay;
            display.GetSize(size);
            int height = size.Y;

            int width = size.X;

            // The width is the display width in pixels; on a 1080 px wide screen, for example, the
            // minimum width becomes 864 px.
            view.SetMinimumWidth((int)(width * 0.8));

            return view;
        }
        /// <summary>
        /// Fills in the title and sets up the second emergency button according to the saved
        /// RedButtonType; for any other enum value, emergencyButton2 keeps its layout state.
        /// </summary>
        private void InitShowed()
        {
            SettingsRedButtonModel settingsRedButtonModel = _mSettingsRedButtonRepository.GetSettings();

            WaitDialog = new ProgressDialog(Activity);
            WaitDialog.SetMessage(Resources.GetString(Resource.String.settings_waitmessage));
            WaitDialog.SetCancelable(false);

            mTextView_Title.Text = mTitle;
            emergencyButton1.Visibility = ViewStates.Visible;
            emergencyButton1.SetMode(Resources.GetString(Resource.String.redbuttondialog_predefined_itemtext_112call), null, null, null);
            switch (settingsRedButtonModel.RedButtonType)
            {
                case RedButtonTypeEnum.NOTHING:
                    emergencyButton1.SetMode(Resources.GetString(Resource.String.redbuttondialog_predefined_itemtext_112call), null, null, null);
                    break;
                case RedButtonTypeEnum.SMS_PREDEFINED_NUMBER:
                    // Both predefined SMS numbers are passed; the click handler decides which one
                    // is used.
                    emergencyButton2.SetMode(null, null, settingsRedButtonModel.SmsNumberPredefined1, settingsRedButtonModel.SmsNumberPredefined2);
                    break;
                case RedButtonTypeEnum.CALL_PREDEFINED_NUMBER:
                    emergencyButton2.SetMode(null, settingsRedButtonModel.PhoneNumberPredefined, null, null);
                    break;
            }
        }
        private View InitFindView(LayoutInflater inflater, ViewGroup container)
        {
            View view = inflater.Inflate(Resource.Layout.FragmentDialog_RedButton, container, false);
            mTextView_Title = view.FindViewById<TextView>(Resource.Id.redbuttondialog_title_textview);
            RedButtonAction_Button_Settings = view.FindViewById<Button>(Resource.Id.redbuttondialog_settings_button);
            RedButtonAction_Button_Cancel = view.FindViewById<Button>(Resource.Id.redbuttondialog_cancel_button);

            emergencyButton1 = view.FindViewById<EmergencyCallButton>(Resource.Id.redbuttondialog_emergency1_button);
            emergencyButton2 = view.FindViewById<EmergencyCallButton>(Resource.Id.redbuttondialog_emergency2_button);

            return view;
        }
        /// <summary>
        /// Attaches the click handlers. The settings are read once here and captured by the
        /// emergencyButton2 lambda, so settings changed while the dialog is open take effect only
        /// after the view is recreated.
        /// </summary>
        private void InitEvents()
        {
            SettingsRedButtonModel settingsRedButtonModel = _mSettingsRedButtonRepository.GetSettings();

            // The first emergency button always opens the dialer with 112, whatever the settings
            // say, and then closes the dialog.
            emergencyButton1.Click += (sender, args) =>
            {
                var intent = new Intent(Intent.ActionDial);
                intent.SetData(Android.Net.Uri.Parse("tel:" + "112"));
                StartActivity(intent);

                Dismiss();
                Dispose();
            };

            emergencyButton2.Click += (sender, args) =>
            {
                switch (settingsRedButtonModel.RedButtonType)
                {
                    case RedButtonTypeEnum.CALL_PREDEFINED_NUMBER:
                        {
                            var intent = new Intent(Intent.ActionDial);
                            intent.SetData(Android.Net.Uri.Parse("tel:" + settingsRedButtonModel.PhoneNumberPredefined));
                            StartActivity(intent);
                        }
                        break;
                    case RedButtonTypeEnum.SMS_PREDEFINED_NUMBER:
                        {
                            // SMS1 is preferred unless SMS2 is non-empty and either SIM 2 is
                            // selected or SMS1 is empty. For example, with SMS1 "A" and SMS2 "B",
                            // SIM 2 gives "B" and any other SIM gives "A"; with SMS1 empty and
                            // SMS2 "B", the result is "B"; with SMS2 empty, the result stays SMS1
                            // even if SMS1 is empty.
                            string topNumber = settingsRedButtonModel.SmsNumberPredefined1;
                            if (!string.IsNullOrEmpty(settingsRedButtonModel.SmsNumberPredefined2))
                            {
                                if ((settingsRedButtonModel.SimNum == SimNumEnum.sim2) || string.IsNullOrEmpty(settingsRedButtonModel.SmsNumberPredefined1))
                                {
                                    topNumber = settingsRedButtonModel.SmsNumberPredefined2;
                                }
                            }
                            // Opens a messaging app with the address and the predefined text
                            // filled in through the address and sms_body extras.
                            var intent = new Intent(Intent.ActionView);
                            intent.SetType("vnd.android-dir/mms-sms");
                            intent.PutExtra("address", topNumber);
                            intent.PutExtra("sms_body", settingsRedButtonModel.SmsTextPredefined);
                            StartActivity(intent);
                        }
                        break;
                    case RedButtonTypeEnum.NOTHING:
                        {
                            var intent = new Intent(Intent.ActionDial);
                            intent.SetData(Android.Net.Uri.Parse("tel:" + "112"));
                            StartActivity(intent);
                        }
                        break;
                }
                // The dialog is dismissed whichever branch ran, including for enum values the
                // switch does not list.
                Dismiss();
            };

            // Opens SettingsActivity from the hosting activity and closes the dialog.
            RedButtonAction_Button_Settings.Click += (sender, args) =>
            {
                StartActivity(new Intent(Activity, typeof(SettingsActivity)));
                Dismiss();
            };
            RedButtonAction_Button_Cancel.Click += (sender, args) =>
            {
                Dismiss();
            };
        }

        private void HideKeyboard()
        {
            if (Dialog.CurrentFocus != null)
            {
                using (InputMethodManager inputMethodManager = (InputMethodManager)Activity.GetSystemService(Android.Content.Context.InputMethodService))
                {
                    inputMethodManager.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
                }
            }
        }

        /// <summary>
        /// Factory that puts the title into the arguments bundle; the framework keeps a fragment's
        /// arguments when it recreates the fragment, so OnCreateView can read the title again.
        /// </summary>
        public static RedButtonDialog GetInstance(string title)
        {
            RedButtonDialog dialog = new RedButtonDialog();
            var bundle = new Bundle();
            bundle.PutString("TITLE", title);
            dialog.Arguments = bundle;
            return dialog;
        }
    }
}
