/*
 * Runs the push-notification settings screen as the Android view half of a presenter pair. It
 * looks up all controls, forwards each user tap to an ISettingsPushPresenter, and exposes setters
 * through which checkbox, radio-button and time-button state is written back. Day checkboxes and
 * time buttons are addressed by list position cast to DayValue, so list order and enum values must
 * stay aligned. It also hosts a right-hand navigation drawer fed by a NavigationViewModel, whose
 * item clicks either start a data refresh or select a category and leave the screen. Data-update
 * events are subscribed only between OnResume and OnPause.
 */
using System;
using System.Collections.Generic;
using DTO.Models;
using System.Linq;
using Android.Views;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Widget;
using CatalogueForms.Droid;
using Android.Content.PM;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsPushActivity : BaseFragmentActivity, Interfaces.IViewInit, ISettingsPushView
    {
        private ImageView mImageButton_Back;
        private TextView mTitleView;
        private View _rightPanel;
        private Android.Support.V4.Widget.DrawerLayout _slidingPanel;
        private LinearLayout _menuButton;
        /// <summary>
        /// Created in OnCreate only when still null. Handlers referencing it are attached earlier
        /// in InitEvents, which works because clicks can only arrive after OnCreate returns.
        /// </summary>
        ISettingsPushPresenter mPresenter;

        /// <summary>
        /// Lazily finds and caches the drawer's content view. A null lookup is not cached, so it is
        /// retried on the next access. Read it only after SetContentView has run.
        /// </summary>
        public View RightPanel {
            get {
                return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.layout_view_navigation));
            }
        }

        /// <summary>
        /// Drawer that RightPanel slides out of. Every open, close and is-open check passes
        /// RightPanel to this layout.
        /// </summary>
        public Android.Support.V4.Widget.DrawerLayout SlidingPanel {
            get {
                return _slidingPanel ?? (_slidingPanel = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.SlidingPanel));
            }
        }

        public LinearLayout MenuButton {
            get {
                return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.modelsListMenuLayout));
            }
        }

        /// <summary>
        /// Order matters here: the layout must be set before any lookup, lookups before handlers
        /// are attached, and the presenter must get its view before InitView.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // SetStatusBarColor exists only from API 21 (Lollipop), hence the version guard.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
            {
                Window.SetStatusBarColor(Android.Graphics.Color.Black);
            }

            SetContentView(Resource.Layout.SettingsPushLayout);

            // InitEvents attaches handlers to the fields this call fills, so it must run first.
            InitFindView();
            InitEvents();
            InitViewState();

            // Keeps an existing presenter, otherwise creates one. SetView precedes InitView so the
            // presenter already holds this view when InitView runs.
            if (mPresenter == null)
            {
                mPresenter = new SettingsPushPresenter();

            }
            mPresenter.SetView(this);
            mPresenter.InitView();

            // The title comes from the catalogue item with Id 149 when the model has it. Otherwise
            // the layout's own header text stays.
            var settings = Model.Instance.Items.Where(x => x.Id == 149).FirstOrDefault();
            if (settings != null)
            {
                mTitleView.Text = settings.Name;
            }

            // The header menu button toggles the drawer open or closed.
            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                }
                else
                {
                    SlidingPanel.OpenDrawer(RightPanel);
                }
            };

            // The adapter renders VM.NavigationList and builds each row through
            // UpdateNavigationTemplate.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
            _navigationAadapter.GetTemplate = (position, item, convertView) => UpdateNavigationTemplate(position, item, convertView);
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;
            RedButtonHelper.InitRedButton(this);
            // Screen-view hit whose screen name (&cd) is the title text, so it reports whatever
            // was set above, or the layout default when item 149 was missing.
            Google.Analytics.Tracking.EasyTracker.GetInstance(this).Send(Google.Analytics.Tracking.MapBuilder.CreateAppView().Set("&cd", mTitleView.Text).Build());
        }
        /// <summary>
        /// The hardware Menu key toggles the drawer like the header button. It returns false after
        /// closing and true after opening. Every other key goes to the base handler.
        /// </summary>
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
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
        /// <summary>
        /// Lazily found and cached like RightPanel. A null result is retried on the next access.
        /// </summary>
        public ListView NavigationListView
        {
            get
            {
                return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.NavigationListView));
            }
        }

        /// <summary>
        /// Builds one drawer row. Row 0 can get a back icon, the refresh item gets a refresh icon,
        /// and all other rows get no visible icon.
        /// </summary>
        View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            // Recycled rows arrive as convertView. A new row is inflated only when there is none
            // to reuse.
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.cell_slide_panel_item, null);
            }
            var text = convertView.FindViewById<TextView>(Resource.Id.nameTextView);
            var img = convertView.FindViewById<ImageView>(Resource.Id.imgConnection);
            var blank = convertView.FindViewById<ImageView>(Resource.Id.imgBlank);
            // Rows are recycled, so every branch below resets visibility, colours and icon instead
            // of relying on the inflated defaults.
            blank.Visibility = ViewStates.Gone;
            text.Visibility = ViewStates.Visible;
            // Row 0 counts as the back entry only when the list has more than one item; a
            // single-item list falls through to the refresh or plain case. Example: with 5 items,
            // row 0 gets the back icon even if its Id equals RefreshId.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                // Two-state colour list: the first state set (not pressed) maps to DrawerHeader,
                // and the second (pressed) maps to DrawerHeaderActive. All three branches use the
                // same background and colours.
                text.SetTextColor(new Android.Content.Res.ColorStateList(new[] { new[] { -Android.Resource.Attribute.StatePressed }, new[] { +Android.Resource.Attribute.StatePressed } },
                    new[] { (int)ColorFactory.GetColor(AppSettings.DrawerHeader), (int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive) }));
                img.Visibility = ViewStates.Visible;
                img.SetImageResource(Resource.Drawable.a_back_to_informace);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                text.SetTextColor(new Android.Content.Res.ColorStateList(new[] { new[] { -Android.Resource.Attribute.StatePressed }, new[] { +Android.Resource.Attribute.StatePressed } },
                    new[] { (int)ColorFactory.GetColor(AppSettings.DrawerHeader), (int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive) }));
                img.Visibility = ViewStates.Visible;
                img.SetImageResource(Resource.Drawable.a_menu_ikona_aktualni);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                text.SetTextColor(new Android.Content.Res.ColorStateList(new[] { new[] { -Android.Resource.Attribute.StatePressed }, new[] { +Android.Resource.Attribute.StatePressed } },
                    new[] { (int)ColorFactory.GetColor(AppSettings.DrawerHeader), (int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive) }));

                // Invisible rather than Gone, so plain rows keep the icon's space and their text
                // lines up with the rows that show an icon.
                img.Visibility = ViewStates.Invisible;
            }

            // A null name shows a string resource instead of a blank label. An empty string is
            // shown as it is.
            if (item.Name == null)
            {
                text.Text = this.Resources.GetString(Resource.String.text_donotset);
            }
            else
            {
                text.Text = item.Name;
            }

            return convertView;
        }

        /// <summary>
        /// Created on first access and reused, so the adapter and UpdateNavigationTemplate both
        /// read the same NavigationList.
        /// </summary>
        CatalogueForms.ViewModel.NavigationViewModel _vm;
        public CatalogueForms.ViewModel.NavigationViewModel VM
        {
            get
            {
                return _vm ?? (_vm = new CatalogueForms.ViewModel.NavigationViewModel());
            }
        }
        ObservableNavigationPanelAdapter _navigationAadapter;
        ListView _navigationListView;

        CheckBox SettingsPush_CheckBox_Map;
        CheckBox SettingsPush_CheckBox_MessageSection;

        RadioButton SettingsPush_RadioButton_Disabled;
        RadioButton SettingsPush_RadioButton_Group;
        LinearLayout SettingsPush_LinearLayout_GroupHideable;

        Button SettingsPush_Button_Group_Ferial_Start;
        Button SettingsPush_Button_Group_Ferial_End;
        CheckBox SettingsPush_CheckBox_Group_Ferial;

        Button SettingsPush_Button_Group_WeekEnd_Start;
        Button SettingsPush_Button_Group_WeekEnd_End;
        CheckBox SettingsPush_CheckBox_Group_WeekEnd;

        RadioButton SettingsPush_RadioButton_Days;
        LinearLayout SettingsPush_LinearLayout_DaysHideable;

        Button SettingsPush_Button_DaysMonday_Start;
        Button SettingsPush_Button_DaysMonday_End;
        CheckBox SettingsPush_CheckBox_DaysMonday;

        Button SettingsPush_Button_DaysTuesday_Start;
        Button SettingsPush_Button_DaysTuesday_End;
        CheckBox SettingsPush_CheckBox_DaysTuesday;

        Button SettingsPush_Button_DaysWednesday_Start;
        Button SettingsPush_Button_DaysWednesday_End;
        CheckBox SettingsPush_CheckBox_DaysWednesday;

        Button SettingsPush_Button_DaysThirsday_Start;
        Button SettingsPush_Button_DaysThirsday_End;
        CheckBox SettingsPush_CheckBox_DaysThirsday;

        Button SettingsPush_Button_DaysFriday_Start;
        Button SettingsPush_Button_DaysFriday_End;
        CheckBox SettingsPush_CheckBox_DaysFriday;

        Button SettingsPush_Button_DaysSaturday_Start;
        Button SettingsPush_Button_DaysSaturday_End;
        CheckBox SettingsPush_CheckBox_DaysSaturday;

        Button SettingsPush_Button_DaysSunday_Start;
        Button SettingsPush_Button_DaysSunday_End;
        CheckBox SettingsPush_CheckBox_DaysSunday;

        /// <summary>
        /// These lists are filled in InitFindView. In AllCheckBoxesOnDays and
        /// TimeButtonsCollection, the index order encodes DayValue, as described at InitEvents.
        /// </summary>
        List<LinearLayout> HideableLayouts;
        List<RadioButton> RadioButtons;
        List<CheckBox> AllCheckBoxesOnDays;
        List<TextView> TextOnRadioBottons;

        TextView SettingsPush_TextView_Disabled;
        TextView SettingsPush_TextView_Group;
        TextView SettingsPush_TextView_Days;
        List<Button> TimeButtonsCollection;

        LinearLayout SettingsPush_LinearLayout_RadioButtonGroup;

        CheckBox SettingsPush_CheckBox_Region1;
        CheckBox SettingsPush_CheckBox_Region2;
        CheckBox SettingsPush_CheckBox_Region3;
        CheckBox SettingsPush_CheckBox_Region4;
        CheckBox SettingsPush_CheckBox_Region5;
        CheckBox SettingsPush_CheckBox_Region6;
        CheckBox SettingsPush_CheckBox_Region7;
        CheckBox SettingsPush_CheckBox_RegionAll;
        /// <summary>
        /// Holds the seven per-region boxes at indexes 0 to 6, the same indexes passed to
        /// SetRegionInUse. The RegionAll box is kept apart.
        /// </summary>
        List<CheckBox> RegionCheckBoxesCollection;

        LinearLayout SettingsPush_LinearLayout_DaysOptions;
        LinearLayout SettingsPush_LinearLayout_GroupOptions;

        /// <summary>
        /// Leaves the screen directly. It skips the map_id redirect that OnBackPressed performs.
        /// </summary>
        public void NavigateBack()
        {
            Model.Instance.CurrentItem = null;
            this.Finish();
        }

        /// <summary>
        /// System back takes the non-menu path, so the map redirect can apply.
        /// </summary>
        public override void OnBackPressed()
        {
            OnBackPressed(false);
        }

        void OnBackPressed(bool fromMenu)
        {
            // Cleared first so the plain back path leaves no selected item behind. The map path
            // sets it again.
            Model.Instance.CurrentItem = null;
            // A screen opened with a map_id extra returns to the weather map for that item instead
            // of the previous activity, but only on back navigation not started from the drawer.
            // The 0 default never applies because HasExtra was checked.
            if (!fromMenu && this.Intent.HasExtra("map_id"))
            {
                Model.Instance.CurrentItem = Model.Instance.GetItem(this.Intent.GetIntExtra("map_id", 0));
                StartActivity(typeof(ProductInfoViewWeatherMap));
                this.Finish();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so the static Model events reach this
            // activity only while it is in the foreground and do not keep a reference to it
            // afterwards.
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
        /// The UI work is posted with RunOnUiThread, so it runs on the UI thread whichever thread
        /// raises the event.
        /// </summary>
        void DataUpdatedEvent(bool result)
        {
            RunOnUiThread(() =>
            {
                // Success only changes the wait dialog's message; failure dismisses it and shows a
                // toast. Both act only while a wait dialog is showing, so an update with no dialog
                // open changes nothing on screen.
                if (result)
                {
                    if (this.WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.SetMessage(this.Resources.GetString(Resource.String.dataLoaded));
                    }
                }
                else
                {
                    if (this.WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.Dismiss();
                        Toast.MakeText(this, Resource.String.noNewDataFromServer, ToastLength.Long).Show();
                    }
                }
            });
        }

        void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Adapter items are ItemWrap wrappers. The navigation item itself is in value.
            var itemWrap = (ItemWrap)((ListView)sender).Adapter.GetItem(e.Position);
            IViewItem item = itemWrap.value;
            // The refresh row calls UpdateData. A Galnoria_CategoriesTM row stores the category,
            // resets both search flags and leaves through the menu back path, so no map redirect
            // happens. Any other item only closes the drawer below.
            if (item.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (item is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentCategory = ((Galnoria_CategoriesTM)item);
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                OnBackPressed(fromMenu: true);
            }

            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
        }

        /// <summary>
        /// Resolves every control after SetContentView and builds the index-ordered lists that
        /// InitEvents and the presenter-facing setters rely on.
        /// </summary>
        public void InitFindView(View view = null)
        {
            mImageButton_Back = FindViewById<ImageView>(Resource.Id.header_imageButton_back);
            mTitleView = FindViewById<TextView>(Resource.Id.headerMiddleText);

            SettingsPush_LinearLayout_GroupOptions = FindViewById<LinearLayout>(Resource.Id.SettingsPush_LinearLayout_GroupOptions);
            SettingsPush_LinearLayout_DaysOptions = FindViewById<LinearLayout>(Resource.Id.SettingsPush_LinearLayout_DaysOptions);

            SettingsPush_LinearLayout_RadioButtonGroup = FindViewById<LinearLayout>(Resource.Id.SettingsPush_LinearLayout_RadioButtonGroup);

            SettingsPush_CheckBox_Map = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Map);
            SettingsPush_CheckBox_MessageSection = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_MessageSection);

            SettingsPush_RadioButton_Disabled = FindViewById<RadioButton>(Resource.Id.SettingsPush_RadioButton_Disabled);
            SettingsPush_TextView_Disabled = FindViewById<TextView>(Resource.Id.SettingsPush_TextView_Disabled);
            SettingsPush_RadioButton_Group = FindViewById<RadioButton>(Resource.Id.SettingsPush_RadioButton_Group);
            SettingsPush_TextView_Group = FindViewById<TextView>(Resource.Id.SettingsPush_TextView_Group);
            SettingsPush_LinearLayout_GroupHideable = FindViewById<LinearLayout>(Resource.Id.SettingsPush_LinearLayout_GroupHideable);

            SettingsPush_Button_Group_Ferial_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_Group_Ferial_Start);
            SettingsPush_Button_Group_Ferial_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_Group_Ferial_End);
            SettingsPush_CheckBox_Group_Ferial = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Group_Ferial);


            SettingsPush_Button_Group_WeekEnd_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_Group_WeekEnd_Start);
            SettingsPush_Button_Group_WeekEnd_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_Group_WeekEnd_End);
            SettingsPush_CheckBox_Group_WeekEnd = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Group_WeekEnd);

            SettingsPush_RadioButton_Days = FindViewById<RadioButton>(Resource.Id.SettingsPush_RadioButton_Days);
            SettingsPush_TextView_Days = FindViewById<TextView>(Resource.Id.SettingsPush_TextView_Days);
            SettingsPush_LinearLayout_DaysHideable = FindViewById<LinearLayout>(Resource.Id.SettingsPush_LinearLayout_DaysHideable);

            SettingsPush_Button_DaysMonday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysMonday_Start);
            SettingsPush_Button_DaysMonday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysMonday_End);
            SettingsPush_CheckBox_DaysMonday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysMonday);

            SettingsPush_Button_DaysTuesday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysTuesday_Start);
            SettingsPush_Button_DaysTuesday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysTuesday_End);
            SettingsPush_CheckBox_DaysTuesday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysTuesday);

            SettingsPush_Button_DaysWednesday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysWednesday_Start);
            SettingsPush_Button_DaysWednesday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysWednesday_End);
            SettingsPush_CheckBox_DaysWednesday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysWednesday);

            SettingsPush_Button_DaysThirsday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysThirsday_Start);
            SettingsPush_Button_DaysThirsday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysThirsday_End);
            SettingsPush_CheckBox_DaysThirsday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysThirsday);

            SettingsPush_Button_DaysFriday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysFriday_Start);
            SettingsPush_Button_DaysFriday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysFriday_End);
            SettingsPush_CheckBox_DaysFriday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysFriday);

            SettingsPush_Button_DaysSaturday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysSaturday_Start);
            SettingsPush_Button_DaysSaturday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysSaturday_End);
            SettingsPush_CheckBox_DaysSaturday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysSaturday);

            SettingsPush_Button_DaysSunday_Start = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysSunday_Start);
            SettingsPush_Button_DaysSunday_End = FindViewById<Button>(Resource.Id.SettingsPush_Button_DaysSunday_End);
            SettingsPush_CheckBox_DaysSunday = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_DaysSunday);

            SettingsPush_CheckBox_Region1 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region1);
            SettingsPush_CheckBox_Region2 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region2);
            SettingsPush_CheckBox_Region3 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region3);
            SettingsPush_CheckBox_Region4 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region4);
            SettingsPush_CheckBox_Region5 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region5);
            SettingsPush_CheckBox_Region6 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region6);
            SettingsPush_CheckBox_Region7 = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_Region7);
            SettingsPush_CheckBox_RegionAll = FindViewById<CheckBox>(Resource.Id.SettingsPush_CheckBox_RegionAll);

            HideableLayouts = new List<LinearLayout>()
            {
                SettingsPush_LinearLayout_GroupHideable,
                SettingsPush_LinearLayout_DaysHideable
            };

            RadioButtons = new List<RadioButton>()
            {
                SettingsPush_RadioButton_Disabled,
                SettingsPush_RadioButton_Group,
                SettingsPush_RadioButton_Days
            };

            TextOnRadioBottons = new List<TextView>()
            {
                SettingsPush_TextView_Disabled,
                SettingsPush_TextView_Group,
                SettingsPush_TextView_Days
            };

            // Positions 0 to 6 hold the Monday to Sunday boxes, and 7 and 8 hold Group_Ferial and
            // Group_WeekEnd. InitEvents and SetIsAffectDay cast the index straight to DayValue.
            AllCheckBoxesOnDays = new List<CheckBox>()
            {
                SettingsPush_CheckBox_DaysMonday,
                SettingsPush_CheckBox_DaysTuesday,
                SettingsPush_CheckBox_DaysWednesday,
                SettingsPush_CheckBox_DaysThirsday,
                SettingsPush_CheckBox_DaysFriday,
                SettingsPush_CheckBox_DaysSaturday,
                SettingsPush_CheckBox_DaysSunday,

                SettingsPush_CheckBox_Group_Ferial,
                SettingsPush_CheckBox_Group_WeekEnd
            };

            // Start/end pairs in the same order as AllCheckBoxesOnDays, so pair k sits at indexes
            // 2k (start) and 2k+1 (end). Example: Group_Ferial is pair 7, so its start is index 14
            // and its end is index 15.
            TimeButtonsCollection = new List<Button>()
            {
                SettingsPush_Button_DaysMonday_Start,
                SettingsPush_Button_DaysMonday_End,
                SettingsPush_Button_DaysTuesday_Start,
                SettingsPush_Button_DaysTuesday_End,
                SettingsPush_Button_DaysWednesday_Start,
                SettingsPush_Button_DaysWednesday_End,
                SettingsPush_Button_DaysThirsday_Start,
                SettingsPush_Button_DaysThirsday_End,
                SettingsPush_Button_DaysFriday_Start,
                SettingsPush_Button_DaysFriday_End,
                SettingsPush_Button_DaysSaturday_Start,
                SettingsPush_Button_DaysSaturday_End,
                SettingsPush_Button_DaysSunday_Start,
                SettingsPush_Button_DaysSunday_End,

                SettingsPush_Button_Group_Ferial_Start,
                SettingsPush_Button_Group_Ferial_End,

                SettingsPush_Button_Group_WeekEnd_Start,
                SettingsPush_Button_Group_WeekEnd_End,
            };

            // RegionAll is left out so per-region indexes stay 0 to 6. It gets its own handler and
            // setter.
            RegionCheckBoxesCollection = new List<CheckBox>()
            {
                SettingsPush_CheckBox_Region1,
                SettingsPush_CheckBox_Region2,
                SettingsPush_CheckBox_Region3,
                SettingsPush_CheckBox_Region4,
                SettingsPush_CheckBox_Region5,
                SettingsPush_CheckBox_Region6,
                SettingsPush_CheckBox_Region7,
            };

        }

        /// <summary>
        /// Presenter calls hang on Click, not CheckedChange, so they fire only on user taps. When
        /// the setters below assign Checked in code, no presenter call is triggered, so there is no
        /// feedback loop.
        /// </summary>
        public void InitEvents()
        {
            SettingsPush_CheckBox_Map.CheckedChange += (sender, args) =>
            {
            };

            SettingsPush_CheckBox_MessageSection.CheckedChange += (sender, args) =>
            {
            };

            mImageButton_Back.Click += (sender, args) =>
            {
                OnBackPressed();
            };

            SettingsPush_CheckBox_Map.Click += (sender, args) =>
            {
                mPresenter.SetIsAffectMap(SettingsPush_CheckBox_Map.Checked);
            };

            SettingsPush_CheckBox_MessageSection.Click += (sender, args) =>
            {
                mPresenter.SetIsAffectMessages(SettingsPush_CheckBox_MessageSection.Checked);
            };

            // Tapping either the whole options row or its radio button selects the same period
            // type.
            SettingsPush_LinearLayout_DaysOptions.Click += (sender, args) =>
            {
                mPresenter.SetPeriodType(DayPeriodType.SINGLE);
            };

            SettingsPush_RadioButton_Days.Click += (sender, args) =>
            {
                mPresenter.SetPeriodType(DayPeriodType.SINGLE);
            };

            SettingsPush_LinearLayout_GroupOptions.Click += (sender, args) =>
            {
                mPresenter.SetPeriodType(DayPeriodType.WEEKDAYS);
            };
            SettingsPush_RadioButton_Group.Click += (sender, args) =>
            {
                mPresenter.SetPeriodType(DayPeriodType.WEEKDAYS);
            };

            // day copies i so each closure keeps its own index. Capturing the for-loop variable
            // itself would leave every handler with the loop's final value.
            for (int i = 0; i < AllCheckBoxesOnDays.Count; i++)
            {
                int day = i;
                AllCheckBoxesOnDays[day].Click += (sender, args) =>
                {
                    mPresenter.SetIsAffectDay((DayValue)day, AllCheckBoxesOnDays[day].Checked);
                };
            }

            for (int i = 0; i < TimeButtonsCollection.Count; i++)
            {
                // Integer division maps each start/end pair to one DayValue, and even indexes are
                // starts. Example: i = 15 gives day 7 with isStart false, which is the
                // Group_Ferial end button.
                int day = i / 2;
                bool isStart = i % 2 == 0 ? true : false;
                TimeButtonsCollection[i].Click += (sender, args) =>
                {
                    mPresenter.CallPicker((DayValue)day, isStart);
                };
            }

            for (int i = 0; i < RegionCheckBoxesCollection.Count; i++)
            {
                int region = i;
                RegionCheckBoxesCollection[region].Click += (sender, args) =>
                {
                    mPresenter.SetRegionInUse(region, RegionCheckBoxesCollection[region].Checked);
                };
            }

            // The all-regions box is reported on its own. Whether the seven region boxes follow is
            // decided by the needUpdateAll argument of SetAllRegionsInUse.
            SettingsPush_CheckBox_RegionAll.Click += (sender, args) =>
            {
                mPresenter.SetAllRegionsInUse(SettingsPush_CheckBox_RegionAll.Checked);
            };
        }

        public void InitViewState()
        {

        }

        /// <summary>
        /// Passes the time, day and start/end flag through Arguments, which Android restores if it
        /// recreates the fragment. The tag identifies the dialog in the fragment manager.
        /// </summary>
        public void CallTimePicker(DayValue dayOfWeek, int hour, int min, bool isStart)
        {
            var frag = new TimePickerDialogFragment()
            {
                Arguments = new Bundle()
            };
            frag.Arguments.PutInt(TimePickerDialogFragment.HOUR_BUNDLE, hour);
            frag.Arguments.PutInt(TimePickerDialogFragment.MIN_BUNDLE, min);
            frag.Arguments.PutInt(TimePickerDialogFragment.DAYOFWEEK_BUNDLE, (int)dayOfWeek);
            frag.Arguments.PutBoolean(TimePickerDialogFragment.IS_START_TIME, isStart);
            frag.Show(base.SupportFragmentManager, TimePickerDialogFragment.TAG);
        }

        /// <summary>
        /// Pads hour and minute to two digits. Example: 7 and 5 give "07:05", while 14 and 30 give
        /// "14:30".
        /// </summary>
        string MakeTimeText(int hour, int min)
        {
            return String.Format("{0}{1}:{2}{3}",
                hour < 10 ? "0" : "",
                hour.ToString(),
                min < 10 ? "0" : "",
                min.ToString());
        }

        /// <summary>
        /// Inverts the InitEvents mapping: day*2 picks the pair and +1 selects its end button.
        /// Example: day value 3 with isStart false writes to index 7.
        /// </summary>
        public void SetTimeViews(DayValue day, int hour, int min, bool isStart)
        {
            TimeButtonsCollection[(int)day * 2 + (isStart ? 0 : 1)].Text = MakeTimeText(hour, min);
        }

        /// <summary>
        /// Changing either target checkbox re-evaluates whether the period choices are shown.
        /// </summary>
        public void SetIsAffectMap(bool isAffect)
        {
            SettingsPush_CheckBox_Map.Checked = isAffect;
            SetRadioButtonGroupVisibility();
        }
        public void SetRegionInUse(int region, bool inUse)
        {
            RegionCheckBoxesCollection[region].Checked = inUse;
        }

        /// <summary>
        /// When needUpdateAll is false, only the all-regions box changes and each region keeps its
        /// state. When it is true, inUse is also copied to all seven region boxes.
        /// </summary>
        public void SetAllRegionsInUse(bool inUse, bool needUpdateAll)
        {
            SettingsPush_CheckBox_RegionAll.Checked = inUse;
            if (needUpdateAll)
            {
                foreach (var checkBox in RegionCheckBoxesCollection)
                {
                    checkBox.Checked = inUse;
                }
            }
        }
        public void SetIsAffectMessage(bool isAffect)
        {
            SettingsPush_CheckBox_MessageSection.Checked = isAffect;
            SetRadioButtonGroupVisibility();
        }

        /// <summary>
        /// The period radio group is hidden once neither map nor message notifications are checked,
        /// and shown while at least one is.
        /// </summary>
        void SetRadioButtonGroupVisibility()
        {
            if (!SettingsPush_CheckBox_MessageSection.Checked && !SettingsPush_CheckBox_Map.Checked)
            {
                SettingsPush_LinearLayout_RadioButtonGroup.Visibility = ViewStates.Gone;
            }
            else
            {
                SettingsPush_LinearLayout_RadioButtonGroup.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Uses the same index mapping as InitEvents, so day values 0 to 8 are valid and anything
        /// else is out of range for the list.
        /// </summary>
        public void SetIsAffectDay(DayValue day, bool isAffect)
        {
            AllCheckBoxesOnDays[(int)day].Checked = isAffect;
        }

        /// <summary>
        /// Unchecks all three radios and hides both detail panels first, then turns on one radio
        /// and panel pair. Any other type leaves every radio unchecked and both panels hidden.
        /// </summary>
        public void SetPeriodType(DayPeriodType type)
        {
            SettingsPush_RadioButton_Days.Checked = false;
            SettingsPush_RadioButton_Disabled.Checked = false;
            SettingsPush_RadioButton_Group.Checked = false;

            SettingsPush_LinearLayout_DaysHideable.Visibility = ViewStates.Gone;
            SettingsPush_LinearLayout_GroupHideable.Visibility = ViewStates.Gone;

            if (type == DayPeriodType.WEEKDAYS)
            {
                SettingsPush_RadioButton_Group.Checked = true;
                SettingsPush_LinearLayout_GroupHideable.Visibility = ViewStates.Visible;
            }
            else if (type == DayPeriodType.SINGLE)
            {
                SettingsPush_RadioButton_Days.Checked = true;
                SettingsPush_LinearLayout_DaysHideable.Visibility = ViewStates.Visible;
            }
        }
        /// <summary>
        /// Returns the presenter set in OnCreate, or null before OnCreate has run.
        /// </summary>
        public ISettingsPushPresenter GetPresenter()
        {
            return mPresenter;
        }
    }
}
