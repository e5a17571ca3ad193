/*
 * Android screen for choosing what the red button does, acting as the view half of a settings
 * presenter built with this activity. OnCreate binds every widget, attaches click handlers that
 * only report choices to the presenter, and then lets the presenter initialise the screen; the
 * public Set* methods redraw the radio buttons, the collapsible panels and the number and text
 * labels from the values passed in. Phone and SMS numbers are edited in an EditableDialog shown
 * under one fragment tag, and the contact picker's result goes through the presenter back to that
 * dialog. A right-hand drawer shows the shared navigation list, and Model's data events are
 * subscribed only between OnResume and OnPause.
 */
using DTO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Widget;
using System.Collections.Generic;
using System.Linq;
using Google.Analytics.Tracking;
using CatalogueForms.Droid;
using DTO.Models;
using Android.Views;
using CatalogueForms.ViewModel;
using ObservableNavigationPanelAdapter = CatalogueForms.Droid.ObservableNavigationPanelAdapter;
using Android.Provider;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// SingleTop reuses an instance already on top of the task instead of stacking a second
    /// settings screen, and the screen is locked to portrait.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme", LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class SettingsActivity : BaseFragmentActivity, ISettingsView
    {
        /// <summary>
        /// Request code passed to StartActivityForResult; OnActivityResult handles a result only
        /// when this value comes back.
        /// </summary>
        private const int PHONE_CONTACTS_ACTIVITY = 10001;
        /// <summary>
        /// The dialog is shown under this tag and later found by it in SetContactPhone, so both
        /// uses must share the same value.
        /// </summary>
        private const string EDIT_TAG = "EDIT";
        /// <summary>
        /// Type keys handed to EditableDialog.GetInstance; CallEditPhoneDialog treats TEXT
        /// differently from the three phone keys.
        /// </summary>
        private const string SMS1 = "sms1";
        private const string SMS2 = "sms2";
        private const string PHONE = "phone";
        private const string TEXT = "text";

        #region Private field

        ISettingsPresenter mPresenter;

        ImageView mImageButton_Back;

        TextView mTitleView;

        CheckBox mCheckBox_Call_Elrario;
        CheckBox Settings_CheckBox_SendLocation;

        RadioButton Settings_RadioButton_Omit;
        RadioButton mRadioButton_Option_Call;
        RadioButton mRadioButton_Option_Sms;
        RadioButton mRadioButton_Option_Call_Elrario;

        /// <summary>
        /// Panels that TriggerHideableObjects collapses together before showing at most one; filled
        /// in InitFindView.
        /// </summary>
        List<View> hideableList;

        /// <summary>
        /// The four mode radio buttons, cleared together by TriggerRadioButtonObjects so that one
        /// at most stays checked.
        /// </summary>
        List<RadioButton> radioButtonsList;

        TextView Settings_TextView_Omit;

        Button Settings_Button_SetNumberPredefindNumber;
        TextView Settings_TextView_CallNumberPredefinedValue;
        TextView Settings_TextView_CallNumberHint;
        TextView Settings_TextView_OnlySMSNumberHint;

        Button Settings_Button_SetOnlySmsNumber1;
        TextView Settings_TextView_OnlySmsNumberPredefinedValue1;

        Button Settings_Button_SetOnlySmsNumber2;
        TextView Settings_TextView_OnlySmsNumberPredefinedValue2;

        Button Settings_Button_SetOnlySmsText;
        TextView Settings_TextView_Call;
        LinearLayout Settings_LinearLayout_CallHideable;
        TextView Settings_TextView_OnlySMS;

        LinearLayout Settings_LinearLayout_OnlySMSHideable;
        TextView Settings_TextView_CallELRARIO;

        TextView Settings_TextView_OnlySmsNumberTextValue;

        /// <summary>
        /// Stay null until TriggerHideableObjects finds the SIM chooser inside a visible panel on a
        /// device with more than one SIM, then point at that panel's pair.
        /// </summary>
        RadioButton RadioButton_Sim1;

        RadioButton RadioButton_Sim2;

        private View _rightPanel;
        private DrawerLayout _slidingPanel;
        private LinearLayout _menuButton;
        private NavigationViewModel _vm;

        private ObservableNavigationPanelAdapter _navigationAadapter;
        private ListView _navigationListView;

        ImageButton Settings_ImageButton_DeletePredefinedNumber;
        ImageButton Settings_ImageButton_DeleteOnlySmsNumber2;
        ImageButton Settings_ImageButton_DeleteOnlySmsNumber1;




        /// <summary>
        /// These lazy properties look the view up on first access and cache it, so they work only
        /// after SetContentView has run.
        /// </summary>
        public View RightPanel
        {
            get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel)); }
        }
        public DrawerLayout SlidingPanel
        {
            get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout)); }
        }
        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.Catalogue_MenuButton)); }
        }
        #endregion
        // создание окна
        protected override void OnCreate(Bundle bundle)
        {
            // SetContentView must come before any FindViewById below, otherwise every lookup
            // returns null.
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SettingsActivity);

            // Order matters here: InitFindView assigns every widget field, SetEvents attaches
            // handlers to those fields, and the presenter's InitView runs last, once all fields
            // are filled.
            mPresenter = new SettingsPresenter(this);

            // init find views
            InitFindView();

            // init event listeners
            SetEvents();

            // init views
            mPresenter.InitView();

            // redraw the app title
            mTitleView.Text = Model.Instance.Items.Where(x => x.Id == AppSettings.SettingsId).FirstOrDefault().Name;

            // The toolbar menu button toggles the drawer: closes it when open, opens it otherwise.
            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);
            };


            // The adapter wraps the view model's navigation list and builds each row through
            // UpdateNavigationTemplate; clicks go to navigationList_ItemClick.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;

            RedButtonHelper.InitRedButton(this);

            // send event to analytic
            EasyTracker instance = EasyTracker.GetInstance(this);
            // Records a screen view in Google Analytics, with "&cd" (the screen name) set to the
            // title assigned a few lines above, so this must stay after the title is set.
            instance.Send(MapBuilder.CreateAppView()
                .Set("&cd", mTitleView.Text)
                .Build()
            );
        }

        /// <summary>
        /// The hardware Menu key toggles the drawer as well; it returns false after closing and
        /// true after opening, and every other key goes to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.KeyCode == Keycode.Menu)
        {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                    return false;
                }
                else
                {
                    SlidingPanel.OpenDrawer(RightPanel);
                    return true;
                }
            }

            return base.OnKeyDown(keyCode, e);
        }

        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.right_panel_list)); }
        }

        /// <summary>
        /// Reuses convertView when the list recycles it and resets every visual property each time,
        /// because a recycled row keeps whatever the previous item set. Row 0 is styled as a header
        /// with a star only when the list holds more than one item; with a single item, row 0 falls
        /// through to the refresh check.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
                convertView = LayoutInflater.Inflate(Resource.Layout.NavigationList_Item, null);

            var name = convertView.FindViewById<TextView>(Resource.Id.textView);
            var star = convertView.FindViewById<ImageView>(Resource.Id.catalogue_item_imageView);
            var refreshImage = convertView.FindViewById<ImageView>(Resource.Id.catalogue_item_imgRfrsh);

            // The refresh image is hidden for every row, so a recycled row never shows it.
            refreshImage.Visibility = ViewStates.Gone;
            name.Visibility = ViewStates.Visible;
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                // The first state set {-pressed} matches any non-pressed state and takes
                // DrawerHeader; the {pressed} set takes DrawerHeaderActive, so the text changes
                // colour while touched.
                name.SetTextColor(
                    new Android.Content.Res.ColorStateList(
                        new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
                        new int[] { ColorFactory.GetColor(AppSettings.DrawerHeader), ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                star.Visibility = ViewStates.Visible;
                star.SetImageResource(Resource.Drawable.ic_star);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                name.SetTextColor(
                    new Android.Content.Res.ColorStateList(
                        new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
                        new int[] { ColorFactory.GetColor(AppSettings.DrawerHeader), ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                // The refresh row reuses the star ImageView to show the refresh icon.
                star.Visibility = ViewStates.Visible;
                star.SetImageResource(Resource.Drawable.ic_action_refresh);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                name.SetTextColor(
                    new Android.Content.Res.ColorStateList(
                        new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
                        new int[] { ColorFactory.GetColor(AppSettings.DrawerHeader), ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                // Invisible rather than Gone keeps the icon's space, so text in plain rows lines
                // up with the header and refresh rows.
                star.Visibility = ViewStates.Invisible;
            }

            // A null name shows the loading string, which covers items whose data has not arrived
            // yet.
            if (item.Name == null)
                name.Text = Resources.GetString(Resource.String.Catalogue_Loading);
            else
                name.Text = item.Name;

            return convertView;
        }

        /// <summary>
        /// Created once on first use and shared by the adapter and the item-click handler.
        /// </summary>
        public NavigationViewModel VM
        {
            get { return _vm ?? (_vm = new NavigationViewModel()); }
        }

        //  найти View - объекты

        void InitFindView()
        {
            // Each lookup returns null if the layout lacks that id, and the handlers in SetEvents
            // would then fail on first use.
            mCheckBox_Call_Elrario = FindViewById<CheckBox>(Resource.Id.Settings_CheckBox_Call_Elrario);

            Settings_CheckBox_SendLocation = FindViewById<CheckBox>(Resource.Id.Settings_CheckBox_SendLocation);

            Settings_RadioButton_Omit = FindViewById<RadioButton>(Resource.Id.Settings_RadioButton_Omit);
            mRadioButton_Option_Call = FindViewById<RadioButton>(Resource.Id.Settings_RadioButton_Call);
            mRadioButton_Option_Sms = FindViewById<RadioButton>(Resource.Id.Settings_RadioButton_OnlySMS);
            mRadioButton_Option_Call_Elrario = FindViewById<RadioButton>(Resource.Id.Settings_RadioButton_CallELRARIO);

            mImageButton_Back = FindViewById<ImageView>(Resource.Id.catalogue_back_btn);

            mTitleView = FindViewById<TextView>(Resource.Id.catalogue_forms_toolbar_title);

            Settings_TextView_Omit = FindViewById<TextView>(Resource.Id.Settings_TextView_Omit);

            Settings_TextView_Call = FindViewById<TextView>(Resource.Id.Settings_TextView_Call);
            Settings_TextView_CallNumberHint = FindViewById<TextView>(Resource.Id.Settings_TextView_CallNumberHint);
            Settings_LinearLayout_CallHideable = FindViewById<LinearLayout>(Resource.Id.Settings_LinearLayout_CallHideable);
            Settings_Button_SetNumberPredefindNumber = FindViewById<Button>(Resource.Id.Settings_Button_SetNumberPredefindNumber);
            Settings_TextView_CallNumberPredefinedValue = FindViewById<TextView>(Resource.Id.Settings_TextView_CallNumberPredefinedValue);
            Settings_ImageButton_DeletePredefinedNumber = FindViewById<ImageButton>(Resource.Id.Settings_ImageButton_DeletePredefinedNumber);

            Settings_TextView_OnlySMS = FindViewById<TextView>(Resource.Id.Settings_TextView_OnlySMS);
            Settings_TextView_OnlySMSNumberHint = FindViewById<TextView>(Resource.Id.Settings_TextView_OnlySMSNumberHint);
            Settings_LinearLayout_OnlySMSHideable = FindViewById<LinearLayout>(Resource.Id.Settings_LinearLayout_OnlySMSHideable);
            Settings_Button_SetOnlySmsNumber1 = FindViewById<Button>(Resource.Id.Settings_Button_SetOnlySmsNumber1);
            Settings_TextView_OnlySmsNumberPredefinedValue1 = FindViewById<TextView>(Resource.Id.Settings_TextView_OnlySmsNumberPredefinedValue1);
            Settings_ImageButton_DeleteOnlySmsNumber1 = FindViewById<ImageButton>(Resource.Id.Settings_ImageButton_DeleteOnlySmsNumber1);

            Settings_Button_SetOnlySmsNumber2 = FindViewById<Button>(Resource.Id.Settings_Button_SetOnlySmsNumber2);
            Settings_TextView_OnlySmsNumberPredefinedValue2 = FindViewById<TextView>(Resource.Id.Settings_TextView_OnlySmsNumberPredefinedValue2);
            Settings_ImageButton_DeleteOnlySmsNumber2 = FindViewById<ImageButton>(Resource.Id.Settings_ImageButton_DeleteOnlySmsNumber2);

            Settings_Button_SetOnlySmsText = FindViewById<Button>(Resource.Id.Settings_Button_SetOnlySmsText);
            Settings_TextView_OnlySmsNumberTextValue = FindViewById<TextView>(Resource.Id.Settings_TextView_OnlySmsNumberTextValue);

            Settings_TextView_CallELRARIO = FindViewById<TextView>(Resource.Id.Settings_TextView_CallELRARIO);

            // The order of this list does not matter; every entry is hidden before one is shown.
            hideableList = new List<Android.Views.View>() { Settings_LinearLayout_OnlySMSHideable, Settings_LinearLayout_CallHideable };

            radioButtonsList = new List<RadioButton>() { Settings_RadioButton_Omit, mRadioButton_Option_Call, mRadioButton_Option_Call_Elrario, mRadioButton_Option_Sms };
        }
        // установить назначения на события
        void SetEvents()
        {
            // The mode handlers do not touch the UI themselves; they only pass the chosen enum
            // value to the presenter.
            Settings_RadioButton_Omit.Click += delegate
            {
                mPresenter.RedButtonTypeChoose(RedButtonTypeEnum.NOTHING);
            };

            mRadioButton_Option_Call.Click += delegate
            {
                mPresenter.RedButtonTypeChoose(RedButtonTypeEnum.CALL_PREDEFINED_NUMBER);
            };

            mRadioButton_Option_Sms.Click += delegate
            {
                mPresenter.RedButtonTypeChoose(RedButtonTypeEnum.SMS_PREDEFINED_NUMBER);
            };

            mRadioButton_Option_Call_Elrario.Click += delegate
            {
                mPresenter.RedButtonTypeChoose(RedButtonTypeEnum.CALL_ELRARIO);
            };

            mImageButton_Back.Click += delegate
            {
                mPresenter.OnBack();
            };
            
            mCheckBox_Call_Elrario.Click += delegate
            {
                mPresenter.ChangeStateElrarioCall(mCheckBox_Call_Elrario.Checked);
            };

            // Tapping a label fires its radio button's click through CallOnClick, so the label and
            // the button take the same path to the presenter.
            Settings_TextView_Omit.Click += delegate
            {
                Settings_RadioButton_Omit.CallOnClick();
            };

            Settings_TextView_Call.Click += delegate
            {
                mRadioButton_Option_Call.CallOnClick();
            };

            Settings_TextView_OnlySMS.Click += delegate
            {
                mRadioButton_Option_Sms.CallOnClick();
            };

            Settings_TextView_CallELRARIO.Click += delegate
            {
                mRadioButton_Option_Call_Elrario.CallOnClick();
            };

            // The delete buttons send an empty string to the presenter; the Set* methods below
            // treat "" like null and show the empty state.
            Settings_ImageButton_DeletePredefinedNumber.Click += delegate
            {
                mPresenter.InputPhoneNumber1("");
            };

            Settings_ImageButton_DeleteOnlySmsNumber1.Click += delegate
            {
                mPresenter.InputSmsNumber1("");
            };

            Settings_ImageButton_DeleteOnlySmsNumber2.Click += delegate
            {
                mPresenter.InputSmsNumber2("");
            };

            // Each edit button opens the edit dialog with its own type key, via
            // CallEditPhoneDialog.
            Settings_Button_SetNumberPredefindNumber.Click += OpenEditDialogPhone;

            Settings_Button_SetOnlySmsNumber1.Click += OpenEditDialogSMS1;

            Settings_Button_SetOnlySmsNumber2.Click += OpenEditDialogSMS2;

            Settings_Button_SetOnlySmsText.Click += OpenEditTextDialogSMS;
        }

        //навигация по экранам

        public void NavigateBack()
        {
            // Clears the model's current item before finishing so the shared Model does not keep
            // pointing at this screen's item.
            Model.Instance.CurrentItem = null;

            Finish();
        }
        /// <summary>
        /// Clears the current item, lets the presenter react, then the base class finishes the
        /// activity; navigationList_ItemClick also comes through here when a category is chosen.
        /// </summary>
        public override void OnBackPressed()
        {
            Model.Instance.CurrentItem = null;

            mPresenter.OnBack();
            base.OnBackPressed();
        }
        /// <summary>
        /// Only the Call and OnlySms modes have a settings panel. CallELRARIO and Omit collapse all
        /// panels. An enum value with no case leaves the screen unchanged.
        /// </summary>
        public void SetRadioButtonState(RedButtonTypeEnum redButtonTypeEnum)
        {
            switch (redButtonTypeEnum)
            {
                case RedButtonTypeEnum.CALL_ELRARIO:
                    TriggerRadioButtonObjects(mRadioButton_Option_Call_Elrario);
                    TriggerHideableObjects();
                    break;
                case RedButtonTypeEnum.CALL_PREDEFINED_NUMBER:
                    TriggerRadioButtonObjects(mRadioButton_Option_Call);
                    // Showing the call panel may also reveal its SIM chooser; see
                    // TriggerHideableObjects.
                    TriggerHideableObjects(Settings_LinearLayout_CallHideable);
                    break;
                case RedButtonTypeEnum.SMS_PREDEFINED_NUMBER:
                    TriggerRadioButtonObjects(mRadioButton_Option_Sms);
                    TriggerHideableObjects(Settings_LinearLayout_OnlySMSHideable);
                    break;
                case RedButtonTypeEnum.NOTHING:
                    TriggerRadioButtonObjects(Settings_RadioButton_Omit);
                    TriggerHideableObjects();
                    break;
            }
        }

        /// <summary>
        /// Does nothing while the SIM radios are still null, i.e. before a panel with a visible SIM
        /// chooser has been shown.
        /// </summary>
        public void SetSimState(DTO.Models.Settings.SimNumEnum simNum)
        {
            if (simNum == SimNumEnum.sim1 && RadioButton_Sim1 != null)
                RadioButton_Sim1.Checked = true;
            if (simNum == SimNumEnum.sim2 && RadioButton_Sim2 != null)
                RadioButton_Sim2.Checked = true;
        }

        /// <summary>
        /// Collapses every panel, then shows visibleItem if given; a call with no argument leaves
        /// all panels collapsed.
        /// </summary>
        void TriggerHideableObjects(View visibleItem = null)
        {
            //hide all
            if (hideableList != null)
                hideableList.ForEach(x =>
                {
                    if (x != null)
                        x.Visibility = ViewStates.Gone;
                });

            //show needed view
            if (visibleItem != null)
            {
                // The SIM chooser is looked up inside the panel being shown and stays Gone unless
                // more than one SIM is reported.
                LinearLayout RadioButton_Sim_View = visibleItem.FindViewById<LinearLayout>(Resource.Id.sim_settings_view);
                if (RadioButton_Sim_View != null && SimChooserUtil.GetSimInfoList(this.ApplicationContext).Count > 1)
                {
                    RadioButton_Sim_View.Visibility = ViewStates.Visible;
                    // Each panel has its own SIM radio pair; the choice from the previous pair is
                    // carried over to the new one. For example, with sim2 checked in the call
                    // panel, switching to the SMS panel checks sim2 there too.
                    RadioButton tempSim1 = RadioButton_Sim1;
                    RadioButton tempSim2 = RadioButton_Sim2;
                    RadioButton_Sim1 = RadioButton_Sim_View.FindViewById<RadioButton>(Resource.Id.RadioButton_Sim1);
                    RadioButton_Sim2 = RadioButton_Sim_View.FindViewById<RadioButton>(Resource.Id.RadioButton_Sim2);
                    RadioButton_Sim2.Checked = tempSim2 != null && tempSim2.Checked;
                    RadioButton_Sim1.Checked = (tempSim1 != null && tempSim1.Checked);
                    // Neither checked (the first time, or no earlier pair) defaults to sim1.
                    if (!RadioButton_Sim1.Checked && !RadioButton_Sim2.Checked)
                        RadioButton_Sim1.Checked = true;

                    // SetSimEnum tells the buttons apart by comparing the sender with these
                    // fields, so the fields must point at the pair just found.
                    RadioButton_Sim1.Click += SetSimEnum;
                    RadioButton_Sim2.Click += SetSimEnum;
                }
                else if(RadioButton_Sim_View != null)
                {
                    RadioButton_Sim_View.Visibility = ViewStates.Gone;
                }
                visibleItem.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Unchecks all four mode buttons, then checks checkedView; a null argument leaves none
        /// checked.
        /// </summary>
        void TriggerRadioButtonObjects(RadioButton checkedView = null)
        {
            //uncheck all
            if (radioButtonsList != null)
                radioButtonsList.ForEach(x =>
                {
                    if (x != null)
                        x.Checked = false;
                });

            //check needed view
            if (checkedView != null)
                checkedView.Checked = true;
        }

        public void SetRedButtonState()
        {
        }

        /// <summary>
        /// A null or empty number shows the empty state: prompt hint, "add" caption, value and
        /// delete button hidden. A non-empty number fills both the hint and the value label and
        /// shows the delete button.
        /// </summary>
        public void SetPhoneNumber(string PhoneNumber)
        {
            if (PhoneNumber != null && PhoneNumber != "")
            {
                Settings_TextView_CallNumberHint.Text = PhoneNumber;
                Settings_Button_SetNumberPredefindNumber.Text = Resources.GetString(Resource.String.Settings_Change_Number_Btn);
                Settings_TextView_CallNumberPredefinedValue.Text = PhoneNumber;
                Settings_TextView_CallNumberPredefinedValue.Visibility = ViewStates.Visible;
                Settings_ImageButton_DeletePredefinedNumber.Visibility = ViewStates.Visible;
            }
            else
            {
                Settings_TextView_CallNumberHint.Text = Resources.GetString(Resource.String.Settings_EnterNumbers);
                Settings_Button_SetNumberPredefindNumber.Text = Resources.GetString(Resource.String.Settings_Add_New_Number_Btn);
                Settings_TextView_CallNumberPredefinedValue.Text = "";
                Settings_TextView_CallNumberPredefinedValue.Visibility = ViewStates.Gone;
                Settings_ImageButton_DeletePredefinedNumber.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Shares the hint TextView with SetSmsNumber2, so a non-empty value here overwrites what
        /// that method wrote.
        /// </summary>
        public void SetSmsNumber1(string SmsNumber1)
        {
            if (SmsNumber1 != null && SmsNumber1 != "")
            {
                Settings_TextView_OnlySMSNumberHint.Text = SmsNumber1;
                Settings_Button_SetOnlySmsNumber1.Text = Resources.GetString(Resource.String.Settings_Change_Number_Btn);
                Settings_TextView_OnlySmsNumberPredefinedValue1.Text = SmsNumber1;
                Settings_TextView_OnlySmsNumberPredefinedValue1.Visibility = ViewStates.Visible;
                Settings_ImageButton_DeleteOnlySmsNumber1.Visibility = ViewStates.Visible;
            }
            else
            {
                Settings_TextView_OnlySMSNumberHint.Text = Resources.GetString(Resource.String.Settings_EnterNumbers);
                Settings_TextView_OnlySmsNumberPredefinedValue1.Text = "";
                Settings_TextView_OnlySmsNumberPredefinedValue1.Visibility = ViewStates.Gone;
                Settings_ImageButton_DeleteOnlySmsNumber1.Visibility = ViewStates.Gone;
                Settings_Button_SetOnlySmsNumber1.Text = Resources.GetString(Resource.String.Settings_Add_New_Number_Btn);
            }
        }

        /// <summary>
        /// Because the hint is shared, it shows whichever non-empty number was set last:
        /// SetSmsNumber1("111") then SetSmsNumber2("222") leaves "222".
        /// </summary>
        public void SetSmsNumber2(string SmsNumber2)
        {
            if (SmsNumber2 != null && SmsNumber2 != "")
            {
                Settings_TextView_OnlySMSNumberHint.Text = SmsNumber2;
                Settings_Button_SetOnlySmsNumber2.Text = Resources.GetString(Resource.String.Settings_Change_Number_Btn);
                Settings_TextView_OnlySmsNumberPredefinedValue2.Text = SmsNumber2;
                Settings_TextView_OnlySmsNumberPredefinedValue2.Visibility = ViewStates.Visible;
                Settings_ImageButton_DeleteOnlySmsNumber2.Visibility = ViewStates.Visible;
            }
            else
            {
                // The hint keeps number 1 when number 2 is empty.
                Settings_TextView_OnlySmsNumberPredefinedValue2.Text = "";
                Settings_TextView_OnlySmsNumberPredefinedValue2.Visibility = ViewStates.Gone;
                Settings_ImageButton_DeleteOnlySmsNumber2.Visibility = ViewStates.Gone;
                Settings_Button_SetOnlySmsNumber2.Text = Resources.GetString(Resource.String.Settings_Add_New_Number_Btn);
            }
        }

        /// <summary>
        /// Uses IsNullOrWhiteSpace, unlike the number setters, so text made only of spaces counts
        /// as empty here.
        /// </summary>
        public void SetSmsText(string SmsText)
        {
            if (!string.IsNullOrWhiteSpace(SmsText))
            {
                Settings_Button_SetOnlySmsText.Text = Resources.GetString(Resource.String.Settings_Change_text_btn);
                Settings_TextView_OnlySmsNumberTextValue.Text = SmsText;
                Settings_TextView_OnlySmsNumberTextValue.Visibility = ViewStates.Visible;
            }
            else
            {
                Settings_Button_SetOnlySmsText.Text = Resources.GetString(Resource.String.Settings_Add_text_btn);
                Settings_TextView_OnlySmsNumberTextValue.Text = "";
                Settings_TextView_OnlySmsNumberTextValue.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The casts require a RadioButton sender. A click from a button that is no longer the
        /// current pair matches neither field and reports nothing.
        /// </summary>
        public void SetSimEnum(object sender, System.EventArgs e)
        {
            if ((RadioButton)sender == RadioButton_Sim1)
                mPresenter.ChangeSimState(SimNumEnum.sim1);
            if ((RadioButton)sender == RadioButton_Sim2)
                mPresenter.ChangeSimState(SimNumEnum.sim2);
        }


        /// <summary>
        /// These four handlers only map a button to its type key.
        /// </summary>
        private void OpenEditDialogPhone(object sender, System.EventArgs e)
        {
            CallEditPhoneDialog(PHONE);
        }
        private void OpenEditDialogSMS1(object sender, System.EventArgs e)
        {
            CallEditPhoneDialog(SMS1);
        }
        private void OpenEditDialogSMS2(object sender, System.EventArgs e)
        {
            CallEditPhoneDialog(SMS2);
        }
        private void OpenEditTextDialogSMS(object sender, System.EventArgs e)
        {
            CallEditPhoneDialog(TEXT);
        }

        public void SetGpsIsEnabled(bool gpsIsEnbaled)
        {
        }

        /// <summary>
        /// Setting Checked from code does not raise Click, so this does not send the value back to
        /// the presenter through the handler in SetEvents.
        /// </summary>
        public void SetCallElrarioIsEnabled(bool callElrarioIsEnbaled)
        {
            mCheckBox_Call_Elrario.Checked = callElrarioIsEnbaled;
        }

        public TextView mSettings_TextView_CallSMSCustomHint { get; set; }
        public TextView mSettings_TextView_CallNumber { get; set; }

        /// <summary>
        /// TEXT opens the dialog at once with a fixed title and no permission request; every other
        /// key, including an unknown one, goes through OpenPhoneEdit. The presenter is handed over
        /// right after Show.
        /// </summary>
        public void CallEditPhoneDialog(string type)
        {
            if (type == TEXT)
            {
                var customDialog = EditableDialog.GetInstance("Текст сообщения", type);
                customDialog.Show(FragmentManager, EDIT_TAG);
                customDialog.SetPresenter(mPresenter);
            }
            else if (type == SMS1 || type == SMS2)
            {
                OpenPhoneEdit(type);
            }
            else
            {
                OpenPhoneEdit(type);
            }
        }

        /// <summary>
        /// Asks for READ_CONTACTS. The first callback opens the dialog with contacts available and
        /// the second without them; both use the same title, type and tag, so SetContactPhone finds
        /// either one.
        /// </summary>
        public void OpenPhoneEdit(string type)
        {
            PermissionHelper.Instance.GetPermission(this, new[] { Android.Manifest.Permission.ReadContacts },
                () =>
                {
                    var customDialog = EditableDialog.GetInstance(Resources.GetString(Resource.String.settings_phone_dialog_hint), type);
                    customDialog.IsContactsAvailable = true;
                    customDialog.Show(FragmentManager, EDIT_TAG);
                    customDialog.SetPresenter(mPresenter);
                },
                () =>
                {
                    var customDialog = EditableDialog.GetInstance(Resources.GetString(Resource.String.settings_phone_dialog_hint), type);
                    customDialog.IsContactsAvailable = false;
                    customDialog.Show(FragmentManager, EDIT_TAG);
                    customDialog.SetPresenter(mPresenter);
                });
        }

        /// <summary>
        /// Opens the system contact picker; the chosen contact URI comes back in OnActivityResult
        /// under PHONE_CONTACTS_ACTIVITY.
        /// </summary>
        public void StartContactActivity()
        {
            var pickIntent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
            StartActivityForResult(pickIntent, PHONE_CONTACTS_ACTIVITY);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled pick or missing data is ignored. Otherwise the presenter receives the
            // contact URI together with this activity.
            if (requestCode == PHONE_CONTACTS_ACTIVITY && resultCode == Result.Ok && data != null)
            {
                mPresenter.GetPhoneFromUri(data.Data, this);
            }
        }

        /// <summary>
        /// Finds the open edit dialog by tag and passes the phone to it, attaching the presenter
        /// again first. If no dialog with that tag exists, the phone is dropped.
        /// </summary>
        public void SetContactPhone(string phone)
        {
            var customDialog = FragmentManager.FindFragmentByTag(EDIT_TAG) as EditableDialog;
            if (customDialog != null)
            {
                customDialog.SetPresenter(mPresenter);
                customDialog.SetContactPhone(phone);
            }
        }

        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
        }

        /// <summary>
        /// Model's events are static, so subscribing only while resumed and unsubscribing in
        /// OnPause stops them from reaching, or holding on to, a paused activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            Model.OnDataUpdated += DataUpdatedEvent;
            Model.OnDataSaved += Saved;
        }

        protected override void OnPause()
        {
            
            base.OnPause();
            Model.OnDataUpdated -= DataUpdatedEvent;
            Model.OnDataSaved -= Saved;
        }

        /// <summary>
        /// The work is posted to the UI thread because it touches a dialog and shows a toast. On
        /// success it only updates the wait dialog's message. On failure it dismisses that dialog
        /// and shows an error toast, but only while the dialog is showing.
        /// </summary>
        private void DataUpdatedEvent(bool result)
        {
            RunOnUiThread(() =>
            {
                if (result)
                {
                    if(WaitDialog != null && WaitDialog.IsShowing)
                        ((AlertDialog)WaitDialog).SetMessage(Resources.GetString(Resource.String.Loading_Data));
                }
                else
                {
                    if (WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.Dismiss();
                        Android.Widget.Toast.MakeText(this, Resource.String.Loading_Error, ToastLength.Long).Show();
                    }
                }
            });
        }

        /// <summary>
        /// Adapter items must be ItemWrap, or the cast throws. The refresh item starts a data
        /// update. A category item becomes the current category, clears the search flags, and
        /// leaves this screen through OnBackPressed. The drawer is closed in every case, including
        /// items that match neither branch.
        /// </summary>
        void navigationList_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var item = (ItemWrap)((Android.Widget.AdapterView)sender).Adapter.GetItem(e.Position);
            if (item.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (item.value is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)item.value;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                this.OnBackPressed();
            }

            if (SlidingPanel.IsDrawerOpen(RightPanel))
                SlidingPanel.CloseDrawer(RightPanel);
        }

        public ISettingsPresenter GetPresenter()
        {
            return mPresenter;
        }
    }
}
