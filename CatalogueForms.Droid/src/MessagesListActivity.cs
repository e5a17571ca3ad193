/*
 * An Android screen that lists the messages of the current channel and lets the user open, filter
 * and search them. A lazily built MessagesViewModel supplies both the message rows and the side
 * navigation entries, and two observable adapters turn those items into views through the template
 * callbacks near the end. OnCreate wires every control once; OnResume subscribes to the view
 * model's download and save events and asks for fresh data, and OnPause unsubscribes them, so the
 * two must stay paired. Navigation state such as the current category, item, message and search
 * flags lives in shared singleton models that this screen reads and rewrites before starting other
 * activities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.Utils;
using CatalogueForms.ViewModel;
using DTO.Models;
using Android.Locations;
using Android.Provider;
using CatalogueForms.Droid.Views;
using Android.Media;
using Android.Support.V4.View;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using CatalogueForms.Droid.AsuncLoadImage;
using Android.Text.Style;
using Android.Views.InputMethods;
using CatalogueForms.ViewModel.Messages;
using Google.Analytics.Tracking;

namespace CatalogueForms.Droid
{
	/// <summary>
	/// SingleTop means a launch aimed at an instance already on top reuses it instead of stacking a
	/// second copy; the screen is locked to portrait.
	/// </summary>
	[Activity (Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop, FinishOnTaskLaunch = true)]
	public class MessagesListActivity : BaseFragmentActivity
	{
        #region Variables

        /// <summary>
        /// Log tag used by every timing message below.
        /// </summary>
        private const string TAG = "Cyrarel";
        /// <summary>
        /// Reset to false in OnCreate; nothing else here reads it.
        /// </summary>
        private bool _accessToUnpublished = false;
        /// <summary>
        /// Reset to zero in OnCreate and again when the favourites list is loaded.
        /// </summary>
        private int _accessToUnpublishedCounter = 0;
        /// <summary>
        /// Static, so it is set once when the class is first used; the T+ timings logged in
        /// OnCreate and OnResume measure from that moment, not from the current OnCreate.
        /// </summary>
        private static DateTime logOpenTime = DateTime.Now;

		/// <summary>
		/// Backing field for VM; created on first access only.
		/// </summary>
		private MessagesViewModel _vm;
		public MessagesViewModel VM 
        {
            get
            {
                if (_vm == null)
                {
                    // Built from the channel that is current at first access; a later change of
                    // MessagesModel.Instance.CurrentChannel does not reach an existing view model
                    // of this activity.
                    _vm = new MessagesViewModel(MessagesModel.Instance.CurrentChannel);
                }
                return _vm;
            }
        }

        /// <summary>
        /// Each view property below looks its view up once with FindViewById and caches it, so it
        /// must not be read before SetContentView has run in OnCreate.
        /// </summary>
        private ListView _itemsListView;
        public ListView ItemsListView { get { return _itemsListView ?? (_itemsListView = FindViewById<ListView> (Resource.Id.messagesList)); } }

        private RelativeLayout _bottomPanel;
        public RelativeLayout BottomPanel
        {
            get
            {
                return _bottomPanel ?? (_bottomPanel = FindViewById<RelativeLayout>(Resource.Id.bottomPanel));
            }
        }

        private ImageView _favourites;
        public ImageView Favourites
        {
            get
            {
                return _favourites ?? (_favourites = FindViewById<ImageView>(Resource.Id.favourites));
            }
        }

        private ImageView _shareButton;
        public ImageView ShareButton
        {
            get
            {
                return _shareButton ?? (_shareButton = FindViewById<ImageView>(Resource.Id.ShareButton));
            }
        }

        private ImageView _headerLogo;
        public ImageView HeaderLogo
        {
            get
            {
                return _headerLogo ?? (_headerLogo = FindViewById<ImageView>(Resource.Id.header_logo));
            }
        }

        private LinearLayout _divider;
        public LinearLayout Divider
        {
            get
            {
                return _divider ?? (_divider = FindViewById<LinearLayout>(Resource.Id.topDivider));
            }
        }

        private RelativeLayout _searchBar;
        public RelativeLayout SearchBar
        {
            get
            {
                return _searchBar ?? (_searchBar = FindViewById<RelativeLayout>(Resource.Id.headerSearchBar));
            }
        }

        private RelativeLayout _rootView;
        public RelativeLayout RootView
        {
            get
            {
                return _rootView ?? (_rootView = FindViewById<RelativeLayout>(Resource.Id.RootView));
            }
        }
        
        private LinearLayout _backButton;
        public LinearLayout BackButton
        {
            get
            {
                return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton));
            }
        }

        private LinearLayout _menuButton;
        public LinearLayout MenuButton
        {
            get
            {
                return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.showMenuButton));
            }
        }

        private LinearLayout _imageTitleView;
        public LinearLayout ImageTitleView
        {
            get
            {
                return _imageTitleView ?? (_imageTitleView = FindViewById<LinearLayout>(Resource.Id.linearLayout2));
            }
        }

        private EditText _searchView;
        public EditText SearchView
        {
            get
            {
                return _searchView ?? (_searchView = FindViewById<EditText>(Resource.Id.editText1));
            }
        }

        private Button _searchButton;
        public Button SearchButton
        {
            get
            {
                return _searchButton ?? (_searchButton = FindViewById<Button>(Resource.Id.imageView2));
            }
        }

        private LinearLayout _filters;
        public LinearLayout Filters
        {
            get { return _filters ?? (_filters = FindViewById<LinearLayout>(Resource.Id.filterButtons)); }
        }

        private CenteredButton _filterByTimeButton;
        public CenteredButton FilterByTimeButton
        {
            get { return _filterByTimeButton ?? (_filterByTimeButton = FindViewById<CenteredButton>(Resource.Id.filterByTimeButton)); }
        }

        private CenteredButton _filterByLocationButton;
        public CenteredButton FilterByLocationButton
        {
            get { return _filterByLocationButton ?? (_filterByLocationButton = FindViewById<CenteredButton>(Resource.Id.filterByLocationButton)); }
        }

        private ListView _navigationListView;
        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.listView2)); }
        }

        private View _rightPanel;
        public View RightPanel
        {
            get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel)); }
        }

        private TextView _footerTextView;
        /// <summary>
        /// Themed contexts for item name and value text, created in OnCreate.
        /// </summary>
        private Android.Views.ContextThemeWrapper newContextName;
        private Android.Views.ContextThemeWrapper newContextValue;

        private DrawerLayout _slidingPanel;
        public DrawerLayout SlidingPanel
        {
            get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout)); }
        }

        /// <summary>
        /// Adapter for the message rows; its views come from UpdateTemplate.
        /// </summary>
        private ObservableCategoriesAdapter _adapter;
        /// <summary>
        /// Adapter for the drawer's navigation rows; its views come from UpdateNavigationTemplate.
        /// </summary>
        private ObservableNavigationPanelAdapter _navigationAadapter;

        /// <summary>
        /// Maps a category id to the first visible list position, written in OnPause.
        /// </summary>
        private Dictionary<int, int> mListViewPositions;

        /// <summary>
        /// Disabled footer view appended under the message list.
        /// </summary>
        private View footerView;
        private LinearLayout footerRedirect;
        private TextView footerRedirectText;

        #endregion

        #region Actions

        /// <summary>
        /// Builds the whole screen once: layout, header and footer, filter buttons, drawer, both
        /// adapters and the analytics tracker id. Data is not loaded here; OnResume does that.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            Log.Debug(TAG, "Catalog OnCreate 1 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);

            _accessToUnpublished = false;
            _accessToUnpublishedCounter = 0;

            // The counters are reset before base.OnCreate so they start clean even when the
            // activity is recreated.
            base.OnCreate (bundle);

            // Stores the application context in the shared holder only if nothing has set one yet.
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }
			
            mListViewPositions = new Dictionary<int, int>();

            // Must come before any view property is read, since those properties cache the result
            // of FindViewById.
            SetContentView(Resource.Layout.MessagesList);
            Log.Debug(TAG, "Catalog OnCreate 2 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);
            footerRedirect = FindViewById<LinearLayout>(Resource.Id.FooterRedirect);
            footerRedirectText = FindViewById<TextView>(Resource.Id.FooterRedirectText);
            footerRedirectText.TextFormatted = Html.FromHtml("<a href=\"http://www.help.example\">www.help.example</a>");
			RedButtonHelper.InitRedButton(this);
			// Sets the red button to its initial state; the drawer's slide handler applies the
			// same call when the drawer closes.
			redButtonHelper.SetRedButton(false, 46);


            

            Favourites.Click += OnFavouritesButtonClick;
			ShareButton.Visibility = ViewStates.Invisible;
			ShareButton.Click += OnShareButtonClick;

            // The header back button behaves exactly like the hardware back key, including the
            // navigation state rewrites in OnBackPressed.
            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // Toggles the right-hand drawer: closes it if open, opens it otherwise.
            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);
            };

			// _footerTextView is still null at this point, so this call changes nothing; the later
			// call after the footer text view is found is the one that takes effect.
			HideBottomLayout();
            HideBottomPanel();

            if (AppSettings.FavouritesEnabled)
            {
                SetFavouritesButtonState();
            }

            // The adapter binds to the view model's filtered items, so changing FilterByTime or
            // FilterByLocation changes what the list shows.
            _adapter = new ObservableCategoriesAdapter(VM.FilteredViewItems) { GetTemplate = UpdateTemplate };
            _adapter.NotifyDataSetChanged();
            _footerTextView = FindViewById<TextView> (Resource.Id.footerTextView);
            // The footer link text is built from a localized string plus a fixed suffix;
            // LinkMovementMethod on the next line makes the link tappable.
            _footerTextView.TextFormatted = Html.FromHtml ("<a href=\"http://directory.example/?utm_source=android-travel&utm_medium=cyrarel-channel&utm_campaign=cyrarel\">" + Resources.GetString(Resource.String.poweredByText) + " Cyrarel</a>");
			_footerTextView.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
			
			// Now that _footerTextView is set, this hides the footer text, shows the bottom panel
			// and anchors the list between the filter buttons and the bottom panel.
			HideBottomLayout();
            SetColors();
			// ShowBackButton also calls HideBottomLayout, so that layout is applied a second time.
			ShowBackButton();
			SetCustomTitle(MessagesModel.Instance.CurrentChannel?.Name);

            Log.Debug(TAG, "Catalog OnCreate 3 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);

            // The footer is added before the adapter is set, which older Android versions require,
            // and is passed as not selectable so taps on it produce no item click.
            footerView = LayoutInflater.Inflate(Resource.Layout.MessagesListFooter, null);
            footerView.Enabled = false;
            ItemsListView.AddFooterView(footerView, null, false);

            ItemsListView.Adapter = _adapter;
            // Subscribed once here; SetListClickable relies on this subscription existing while
            // isListClickable starts out true.
            ItemsListView.ItemClick += messagesList_ItemClick;
            ItemsListView.Divider = new ColorDrawable(Resources.GetColor(Android.Resource.Color.White));
            ItemsListView.DividerHeight = 2;

            // Theme wrappers for item name and value styles.
            newContextName = new ContextThemeWrapper(this, Resource.Style.ItemNameTextStyle);
            newContextValue = new ContextThemeWrapper(this, Resource.Style.ItemValueTextStyle);

			SearchButton.Click += SearchClick;
            // Pressing the keyboard action key only hides the keyboard; the search itself starts
            // from focus change.
            SearchView.EditorAction += HandleEditorAction;
            SearchView.FocusChange += SearchView_FocusChange;
            SearchBar.Visibility = ViewStates.Gone;



            // Filter buttons are shown and raised above siblings so the list does not draw over
            // them.
            Filters.Visibility = ViewStates.Visible;
            Filters.BringToFront();

            FilterByTimeButton.SetBackgroundResource(Resource.Drawable.time_filter_off);
            FilterByLocationButton.SetBackgroundResource(Resource.Drawable.time_filter_off);
            // The location button label includes the nearby radius from the server options,
            // formatted into HTML and set as spannable text.
            FilterByLocationButton.SetText(Html.FromHtml(String.Format("рядом со мной<br><small>(в радиусе {0} м)</small>",
                MessagesModel.ServerOptions.NearbyMessageRadius)), TextView.BufferType.Spannable);

            // flag holds the state before the tap. If the time filter was on, it turns off and the
            // plain background with no icon is restored; if it was off, it turns on and gains the
            // on background and clock icon.
            FilterByTimeButton.Click += (sender, args) =>
            {
                bool flag = VM.FilterByTime;
                VM.FilterByTime = !flag;
                FilterByTimeButton.SetBackgroundResource((flag) ? Resource.Drawable.time_filter_off : Resource.Drawable.time_filter_on);
                FilterByTimeButton.SetCompoundDrawable(flag ? null : Resources.GetDrawable(Resource.Drawable.time_icon));
            };

            // Turning the location filter off is immediate. Turning it on first needs location
            // permission, and the filter only becomes active inside UpdateLocationButton once
            // coordinates are known.
            FilterByLocationButton.Click += (sender, args) =>
            {
                if (VM.FilterByLocation)
                {
                    VM.FilterByLocation = false;
                    FilterByLocationButton.SetBackgroundResource(Resource.Drawable.time_filter_off);
                    FilterByLocationButton.SetCompoundDrawable(null);
                }
                else
                {
                    PermissionHelper.Instance.GetPermission(this, new string[] { "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION" },
                        () =>
                        {
                            // Cached view model coordinates are used when valid; otherwise a toast
                            // is shown and a fresh location is requested, and a null result leaves
                            // the filter off with another toast.
                            if (LocationUtils.IsValidLocation(VM.CurrentLatitude, VM.CurrentLongitude))
                            {
                                UpdateLocationButton(VM.CurrentLatitude.Value, VM.CurrentLongitude.Value);
                            }
                            else
                            {
                                ToastUtils.ShowToastOnMainThread("Получение текущего местоположения");
                                LocationUtils.GetCurrentLocationCallback(location =>
                                {
                                    if (location != null)
                                    {
                                        UpdateLocationButton(location.Latitude, location.Longitude);
                                    }
                                    else
                                    {
                                        ToastUtils.ShowToastOnMainThread("Невозможно определить текущее местоположение");
                                    }
                                });
                            }
                        },
                        () =>
                        {
                        });
                }
            };


            Log.Debug(TAG, "Catalog OnCreate 4 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);

            // On API 12 and later the drawer is raised above other views as soon as it starts
            // opening, and when it slides fully closed (offset 0) the red button is reset if the
            // helper exists.
            SlidingPanel.DrawerSlide += (sender, e) =>
            {
                if ((int)Build.VERSION.SdkInt >= 12)
                {
                    if (e.SlideOffset > 0)
                    {
                        SlidingPanel.BringToFront();
                    }
                    else
                    {
                        if(redButtonHelper!=null)
						    redButtonHelper.SetRedButton(false, 46);
                    }
                }
            };

            // Navigation rows come from the view model's NavigationList and are drawn by
            // UpdateNavigationTemplate.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList)
            {
                GetTemplate = UpdateNavigationTemplate
            };
						NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;

            // Sets the analytics tracking id for this activity's tracker.
            EasyTracker.GetInstance(this).Set("&tid", AppSettings.TrackingId);

            Log.Debug(TAG, "Catalog OnCreate 5 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);
        }

        /// <summary>
        /// Stores the coordinates in the view model before switching the filter on, so the filtered
        /// list is computed from that location, then shows the on background and geotag icon.
        /// </summary>
        private void UpdateLocationButton(double latitude, double longitude)
        {
            VM.SetCurrentLocation(latitude, longitude);
            VM.FilterByLocation = true;
            FilterByLocationButton.SetBackgroundResource(Resource.Drawable.time_filter_on);
            FilterByLocationButton.SetCompoundDrawable(Resources.GetDrawable(Resource.Drawable.geotag_icon));
		}

        /// <summary>
        /// The hardware menu key toggles the drawer; it returns true only when the drawer is
        /// opened, and every other key goes to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if(e.KeyCode == Keycode.Menu)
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
            else
            {
                return base.OnKeyDown(keyCode, e);
            }
        }

        /// <summary>
        /// Focusing the search field does not allow typing here: it opens SearchResultActivity with
        /// the field's current text and the root category id. Losing focus only redraws the search
        /// bar.
        /// </summary>
        void SearchView_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if(e.HasFocus) {
                Intent intent = new Intent (this, typeof (SearchResultActivity));
                intent.PutExtra ("query", SearchView.Text);
                intent.PutExtra("categoryId", AppSettings.RootCategoryId);
                StartActivity (intent);
            } else {
                SearchBar.Invalidate();
            }
        }

        /// <summary>
        /// Click handler attached to the favourites button; its body is empty.
        /// </summary>
        private void OnFavouritesButtonClick (object sender, EventArgs e)
        {
            
        }

        private void SetFavouritesButtonState()
        {
        }

        private void OnShareButtonClick(object sender, EventArgs args)
        {

        }

        /// <summary>
        /// Hides the keyboard for the view that raised the editor action.
        /// </summary>
        void HandleEditorAction (object sender, TextView.EditorActionEventArgs e)
        {
            HideKeyboard(sender as View);
        }

        /// <summary>
        /// Only clears the field and hides the keyboard when it holds non-blank text; a blank field
        /// is left as is.
        /// </summary>
        void SearchClick (object sender, EventArgs e) {
            if (!string.IsNullOrWhiteSpace (SearchView.Text)) {
                SearchView.Text = "";
                HideKeyboard (SearchView);
            }
        }

        /// <summary>
        /// Refreshes the search field's look, keeps the keyboard hidden, then either returns to
        /// search results or subscribes to the view model and requests data.
        /// </summary>
        protected override void OnResume ()
        {
            Log.Debug(TAG, "Catalog OnResume 1 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);

            base.OnResume ();

            // Clearing focus here keeps the focus-change handler from treating the field as
            // focused when the screen returns.
            SearchView.ClearFocus();
            // Mutate gives this field its own background drawable, so the white tint does not
            // spread to other views sharing that drawable.
            SearchView.Background.Mutate().SetColorFilter(Resources.GetColor(Android.Resource.Color.White), PorterDuff.Mode.Multiply);
            SearchBar.Invalidate ();

            Window.SetSoftInputMode (SoftInput.StateAlwaysHidden);

			// When the user came back from search via back, the search results are reopened and
			// the method returns before subscribing to the view model; OnPause still unsubscribes,
			// which is harmless when nothing was added.
			if (Model.Instance.SearchController.WasInSearch && Model.Instance.SearchController.SearchBackPressed)
			{
				LoadSearchList();
                return;
			}
            Model.WasInFavourites = false;

            Log.Debug(TAG, "Catalog OnResume 2 T+" + (DateTime.Now - logOpenTime).TotalMilliseconds);

            // These subscriptions are removed in OnPause; without that pairing every resume would
            // add another copy of each handler.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;
            VM.Resume ();
            // Starts a data refresh whose result arrives through Downloaded.
            VM.UpdateData();
        }

        /// <summary>
        /// Dismisses any wait dialog, records the list scroll position for the current category,
        /// then detaches from the view model.
        /// </summary>
        protected override void OnPause ()
        {
            base.OnPause ();

            HideWaitDialog ();

            // The first visible row is stored under the current category id, replacing any earlier
            // value; with no current category nothing is stored.
            if (Model.Instance.CurrentCategory != null && mListViewPositions != null)
            {
                if (!mListViewPositions.ContainsKey(Model.Instance.CurrentCategory.Id))
                {
                    mListViewPositions.Add(Model.Instance.CurrentCategory.Id, ItemsListView.FirstVisiblePosition);
                }
                else
                {
                    mListViewPositions[Model.Instance.CurrentCategory.Id] = ItemsListView.FirstVisiblePosition;
                }
            }

            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;
            VM.Pause ();
        }

		/// <summary>
		/// Rewrites shared navigation state before leaving: clears the current item, may move the
		/// current category up to its parent, resets one specific category id to the root category,
		/// restores the last view of a link transition, and marks messages read.
		/// </summary>
		public override void OnBackPressed(){
			Model.Instance.CurrentItem = null;
            
			// When the helper returns an item for the current category, the current category
			// becomes its parent, found by ParentId in the category list; FirstOrDefault gives
			// null if no parent matches.
			if (CatalogueViewModel.ItemToGoThroughtCategory(Model.Instance.CurrentCategory) != null)
			{
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
            }

            // The null-conditional access makes a null current category skip this check.
            if(Model.Instance.CurrentCategory?.Id == 118)
            {
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == AppSettings.RootCategoryId);
            }

			if (Model.Instance.LinkNavigationContoller.WasLinkTransaction) {

				Model.Instance.LinkNavigationContoller.SetLastView ();

			}

			// Messages are marked read before base.OnBackPressed finishes the screen.
			VM.ReadMessages();
			base.OnBackPressed ();

		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

		}


		/// <summary>
		/// Any drawer tap ends a link transition and clears its list first. The refresh entry
		/// reloads data; a category entry becomes the current category, has its open count raised,
		/// clears both search flags and opens CatalogActivity. The drawer is closed in every case.
		/// </summary>
		private void navigationList_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{

			Model.Instance.LinkNavigationContoller.WasLinkTransaction= false;
			Model.Instance.LinkNavigationContoller.ClearList ();
			// The adapter item is cast straight to ItemWrap; its value decides which branch runs.
			var item = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);

            if (item.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (item.value is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentItem = null;
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)item.value;
                Model.Instance.CurrentCategory.TimesOpened++;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                StartActivity(typeof(CatalogActivity));   
            }
            
            if (SlidingPanel.IsDrawerOpen(RightPanel))
                SlidingPanel.CloseDrawer(RightPanel);

        }

		/// <summary>
		/// Only message items react. The message is marked read in the view model and locally, the
		/// adapter is refreshed so its unread marker disappears, and it becomes the current message
		/// before MessageInfoView opens.
		/// </summary>
		private void messagesList_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			var item = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);
			if (item.value is DTO.Models.Message)
			{
                DTO.Models.Message message = (DTO.Models.Message)item.value;
                VM.ReadMessage(message.Id);
                message.IsViewed = true;
                _adapter.NotifyDataSetChanged();
                MessagesModel.Instance.CurrentMessage = message;
                StartActivity(typeof(MessageInfoView));   
			}
		}
			

		/// <summary>
		/// Resets the list for the bookmarks view: refreshes the adapter, scrolls to the top when
		/// there are rows, clears the search text and counter, sets the bookmarks title and lit
		/// star, and refreshes the drawer.
		/// </summary>
		void LoadFavouritesList()
		{
			ShareButton.Visibility = ViewStates.Invisible;
			_adapter.NotifyDataSetChanged ();

			if(ItemsListView.Count > 0) {
				ItemsListView.SetSelection(0);
			}

			SearchView.Text = "";
			_accessToUnpublishedCounter = 0;
			SetCustomTitle(Resources.GetString(Resource.String.bookmarks));
			ShowBackButton();
			Favourites.SetImageResource (Resource.Drawable.star_on);

            _navigationAadapter.NotifyDataSetChanged();
        }

		/// <summary>
		/// Tracks whether messagesList_ItemClick is attached, so SetListClickable adds or removes
		/// it at most once; asking for the state already in effect does nothing.
		/// </summary>
		bool isListClickable = true;
		void SetListClickable(bool clickable)
		{
			if (clickable && !isListClickable)
			{
				isListClickable = true;
				ItemsListView.ItemClick += messagesList_ItemClick;
			}
			else if (!clickable && isListClickable)
			{
				isListClickable = false;
				ItemsListView.ItemClick -= messagesList_ItemClick;
			}
		}

        /// <summary>
        /// Requests location, storage, camera and phone-state permissions; once granted,
        /// EmergencySituation opens with the current channel id and a messages flag set to true. A
        /// denial does nothing.
        /// </summary>
        public override void OnRedButtonClick()
        {
			PermissionHelper.Instance.GetPermission(this, new string[] { "android.permission.ACCESS_COARSE_LOCATION", "android.permission.ACCESS_FINE_LOCATION", "android.permission.READ_EXTERNAL_STORAGE", "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.CAMERA", "android.permission.READ_PHONE_STATE" },
				async () =>
				{

            Intent intent = new Intent(this, typeof(EmergencySituation));
                    intent.PutExtra("channel_id", VM.CurrentChannelId);
            intent.PutExtra("messages", true);
            StartActivity(intent);

				},
				() =>
				{

				});

        }


        /* Search methods*/

		void LoadSearchList()
		{
			// Reached from OnResume after returning from search. A non-empty saved query reopens
			// the results and clears the current category and item; an empty one only shows a
			// toast.
			SearchView.ClearFocus ();
			if (!Model.Instance.SearchController.IsEmpty (Model.Instance.SearchController.SearchQuery)) {
				Intent intent = new Intent (this, typeof(SearchResultActivity));
				intent.PutExtra ("query", Model.Instance.SearchController.SearchQuery);
                Model.Instance.CurrentCategory = null;
				Model.Instance.CurrentItem = null;
				StartActivity (intent);
			} else {
				Toast.MakeText (this, "No results", ToastLength.Long).Show ();
			}
		}

        #endregion

        #region TemplateUpdate

        /// <summary>
        /// Binds one drawer row, reusing convertView when given. The first row is styled as a back
        /// entry with a dark label and back arrow only when the list has more than one entry; the
        /// refresh entry gets the sync icon; all others hide the icon.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.NavigationListItemLayout, null);
            }
            var label = convertView.FindViewById<TextView>(Resource.Id.label);
            var image = convertView.FindViewById<ImageView>(Resource.Id.image);

            var plusImage = convertView.FindViewById<ImageView>(Resource.Id.NewMessagesIndicator);
            plusImage.Visibility = ViewStates.Gone;

			label.Visibility = ViewStates.Visible;

            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				// Pressed and unpressed states use the same dark colour here, so the back row does
				// not change colour when pressed.
				label.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { Color.ParseColor("#3b3b3b"), Color.ParseColor("#3b3b3b") } ));
				image.Visibility = ViewStates.Visible;
                image.SetImageResource(Resource.Drawable.back_black);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                label.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { ColorFactory.GetColor(8), ColorFactory.GetColor(9) }));
				image.Visibility = ViewStates.Visible;
				image.SetImageResource(Resource.Drawable.sync_border);
            }
			else
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				label.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { ColorFactory.GetColor(8), ColorFactory.GetColor(9) } ));
				image.Visibility = ViewStates.Invisible;
			}
            
            // An entry with no name shows the offline catalogue root text.
            if (item.Name ==null) {
				label.Text = Resources.GetString(Resource.String.offline_catalog_tree_root);
			} else {
				label.Text = item.Name;
            }


            // These run on every row bind, so the bottom panel is hidden again and the list layout
            // reapplied each time the drawer list draws a row.
            HideBottomLayout();
            HideBottomPanel();

            return convertView;
        }

        /// <summary>
        /// The message adapter's template; it casts each item to Message, so the filtered list must
        /// contain only messages.
        /// </summary>
        private View UpdateTemplate(int position, IViewItem item, View convertView)
        {
            return GetMessageView(position, (DTO.Models.Message)item, convertView);
        }

		/// <summary>
		/// Binds one message row. The tag holds the view type, and a recycled view is reused only
		/// when its tag matches 102, otherwise a new row is inflated and tagged.
		/// </summary>
		private View GetMessageView(int position, DTO.Models.Message item, View convertView)
		{
		    int viewType = 102;

        	if (convertView == null || (int)convertView.Tag != viewType)
			{
				convertView = LayoutInflater.Inflate(Resource.Layout.MessageViewListItem, null);
                convertView.Tag = viewType;
			}

            var categoryName = convertView.FindViewById<TextView>(Resource.Id.categoryName);
			var color = ColorManager.GetCategoryTextColor(viewType);
			categoryName.SetTextColor(color);

            // Pinned messages get a pushpin image sized to the text line height in front of the
            // text.
            var fullTextBuilder = new SpannableStringBuilder();
            if (item.IsPinned)
            {
                ImageUtils.AppendDrawable(fullTextBuilder, Resource.Drawable.pushpin, categoryName.LineHeight);
            }
            fullTextBuilder.Append(ItemNameBuilder.GetCategoryName(item.Text, 0));
            categoryName.TextFormatted = fullTextBuilder;

            // The category image, when the layout has one, is given a drawable but kept hidden.
            var icon = convertView.FindViewById<ImageView>(Resource.Id.categoryImage);
            if (icon != null)
            {
                icon.Visibility = ViewStates.Gone;
                var drawable = ColorManager.GetCategoryImageDrawable(viewType, Resources.GetDrawable(Resource.Drawable.no_image_category));
				icon.SetImageDrawable (drawable);
            }
            var conversationIcon = convertView.FindViewById<ImageView>(Resource.Id.imageIconRelativeLayout);

            Emergency emergency = MessagesModel.Instance.GetEmergencyForMessage(item);

			// With an emergency icon, the blue placeholder is shown only if the cache has no image
			// under the negated emergency id, then the image is loaded from its URL under that
			// same key. Without an icon the placeholder is used.
			if (emergency?.Icon != null)
			{
				if (!UrlImageCache.Instance.Contains(-emergency.Id))
				{
					conversationIcon.SetImageDrawable(ImageUtils.Color(Resources.GetDrawable(Resource.Drawable.ic_callinfo), Color.ParseColor("#355ba9")));
				}
                conversationIcon.SetUrlDrawable(CatalogueForms.ImageUtils.GetMessagesIconUrl(emergency.Icon), -emergency.Id);
            }
            else
			{
				conversationIcon.SetImageDrawable(ImageUtils.Color(Resources.GetDrawable(Resource.Drawable.ic_callinfo), Color.ParseColor("#355ba9")));
			}

			// Rows written by the current user get one background colour, all others a different
			// one, applied to both the row and its icon.
			var isMyMessage = MessagesModel.Instance.User.UserId == item.AuthorId; 
		    convertView.SetBackgroundColor(Color.ParseColor(isMyMessage ? "#f2ffcf" : "#cfddff"));
            conversationIcon.SetBackgroundColor(Color.ParseColor(isMyMessage ? "#f2ffcf" : "#cfddff"));

            var redCircleLayout = convertView.FindViewById<LinearLayout>(Resource.Id.redCircleLayout);
            var counterText = convertView.FindViewById<TextView>(Resource.Id.counterText);

            // The red marker is sized from a dimension resource and shown in red only for messages
            // not yet viewed; viewed ones keep their space but are invisible.
            if (redCircleLayout != null && counterText != null)
            {
                redCircleLayout.LayoutParameters.Height = Resources.GetDimensionPixelSize(Resource.Dimension.conversation_notification_red_circle_size);
                redCircleLayout.LayoutParameters.Width = Resources.GetDimensionPixelSize(Resource.Dimension.conversation_notification_red_circle_size);

                if (!item.IsViewed)
				{
                    redCircleLayout.SetBackgroundColor(Color.Argb(255, 255, 0, 0));
                    redCircleLayout.Visibility = ViewStates.Visible;
				}
                else
                {
                    redCircleLayout.Visibility = ViewStates.Invisible;
                }
            }
				
            var viewed = convertView.FindViewById<ImageView>(Resource.Id.imageIconRelativeLayoutLeftView);
            // Gone rather than invisible, so the indicator takes no space when the dispatcher has
            // not viewed the message.
            viewed.Visibility = item.IsViewedByDispatcher ? ViewStates.Visible : ViewStates.Gone;

			var conversationTime = convertView.FindViewById<TextView>(Resource.Id.conversationTime);
            conversationTime.Text = item.RealSentDate.ToShortRelativeString(false);
			var conversationDetails = convertView.FindViewById<TextView>(Resource.Id.conversationDetails);
            // ?? binds looser than +, so a missing author shows as # followed by the author id,
            // for example #42.
            conversationDetails.Text = item.Author ?? "#" + item.AuthorId;

            return convertView;
        }

        #endregion

		/* Actions Bar */

        public override bool OnOptionsItemSelected (IMenuItem item)
        {
            // Any options menu selection toggles the drawer and reports the event as handled.
            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
            else
            {
                SlidingPanel.OpenDrawer(RightPanel);
            }
			return true;
        }

        /// <summary>
        /// Switches the header to its logo form: back button gone, logo shown, search bar placed
        /// under the logo and the divider under the search bar.
        /// </summary>
        private void HideBackButton()
        {
            BackButton.Visibility = ViewStates.Gone;
            BackButton.SetBackgroundColor(Color.ParseColor("#1C3585"));
            ((RelativeLayout.LayoutParams)Divider.LayoutParameters).AddRule(LayoutRules.Below, Resource.Id.headerSearchBar);
            ((RelativeLayout.LayoutParams)SearchBar.LayoutParameters).AddRule(LayoutRules.Below, Resource.Id.header_logo);

			HeaderLogo.Visibility = ViewStates.Visible;
            ImageTitleView.SetBackgroundColor(Color.ParseColor("#1C3585"));
            MenuButton.Visibility = ViewStates.Visible;
        }

		/// <summary>
		/// Switches the header to its back-button form: back button shown, logo gone, search bar
		/// placed under the title bar, then the bottom layout is reapplied.
		/// </summary>
		private void ShowBackButton()
        {
            BackButton.Visibility = ViewStates.Visible;
			((RelativeLayout.LayoutParams)SearchBar.LayoutParameters).AddRule(LayoutRules.Below, Resource.Id.imageTitleBar);
			((RelativeLayout.LayoutParams)Divider.LayoutParameters).AddRule(LayoutRules.Below, Resource.Id.headerSearchBar);
			HeaderLogo.Visibility = ViewStates.Gone;
			ImageTitleView.SetBackgroundColor(Color.ParseColor("#1C3585"));
            MenuButton.Visibility = ViewStates.Visible;
			HideBottomLayout ();
        }

        /// <summary>
        /// Does nothing until _footerTextView is assigned in OnCreate. Afterwards it hides the
        /// footer text, shows the bottom panel and gives the list new layout params that place it
        /// below the filter buttons and above the bottom panel.
        /// </summary>
        private void HideBottomLayout()
        {
			if (_footerTextView != null) {
				_footerTextView.Visibility = ViewStates.Gone;
				BottomPanel.Visibility = ViewStates.Visible;

				RelativeLayout.LayoutParams params1 = new RelativeLayout.LayoutParams (RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
				params1.AddRule (LayoutRules.Above, BottomPanel.Id);
				params1.AddRule (LayoutRules.Below, Filters.Id);
				ItemsListView.LayoutParameters = params1;
			}
		}

        private void HideBottomPanel()
        {
			// Only hides the panel; the list keeps whatever anchors were last set.
			if (BottomPanel != null) {
				BottomPanel.Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Shows the bottom panel and anchors the list below the divider, not the filters, and
		/// above the panel.
		/// </summary>
		private void ShowBottomPanel()
		{
			if (BottomPanel != null) {
				BottomPanel.Visibility = ViewStates.Visible;

				RelativeLayout.LayoutParams params1 = new RelativeLayout.LayoutParams (RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
				params1.AddRule (LayoutRules.Above, BottomPanel.Id);
				params1.AddRule (LayoutRules.Below, Divider.Id);
				ItemsListView.LayoutParameters = params1;
			}
		}

		/// <summary>
		/// The reverse of HideBottomLayout: footer text shown, bottom panel gone, list anchored
		/// below the divider and above the footer text.
		/// </summary>
		private void ShowBottomLayout()
		{
			if (_footerTextView != null) {
				_footerTextView.Visibility = ViewStates.Visible;
				BottomPanel.Visibility = ViewStates.Gone;

				RelativeLayout.LayoutParams params1 = new RelativeLayout.LayoutParams (RelativeLayout.LayoutParams.MatchParent, RelativeLayout.LayoutParams.MatchParent);
				params1.AddRule (LayoutRules.Above, _footerTextView.Id);
				params1.AddRule (LayoutRules.Below, Divider.Id);
				ItemsListView.LayoutParameters = params1;
			}
		}

        /// <summary>
        /// Applies the screen colours; the menu and back buttons get state lists whose pressed and
        /// normal states use the same colour.
        /// </summary>
        private void SetColors()
        {
            RootView.SetBackgroundColor (ColorFactory.GetColor (2));
            SearchBar.SetBackgroundColor(Color.ParseColor("#001661"));
            Divider.SetBackgroundColor (ColorFactory.GetColor (4));

            var menuStates = new StateListDrawable();
			menuStates.AddState(new [] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
			menuStates.AddState(new [] { -Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));
			MenuButton.SetBackgroundDrawable (menuStates);

			var backStates = new StateListDrawable();
			backStates.AddState(new [] { Android.Resource.Attribute.StatePressed }, new ColorDrawable(Color.ParseColor("#1C3585")));
			backStates.AddState(new [] { -Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));
			BackButton.SetBackgroundDrawable (backStates);
        }

        /// <summary>
        /// Used for refreshes requested through the base class. The optional event is set when the
        /// update callback fires, whatever its result, so a waiting caller is released after
        /// success or failure.
        /// </summary>
        public override void DoUpdateData (ManualResetEvent mre = null)
        {
            VM.UpdateData ((result) =>
            {
                mre?.Set();
            });

        }

        /// <summary>
        /// The view model may raise this off the UI thread, so the work is posted with
        /// RunOnUiThread and dropped if the activity is finishing. Success refreshes both adapters;
        /// failure shows an error toast. The wait dialog is hidden either way.
        /// </summary>
        private void Downloaded (bool result) {
            
            RunOnUiThread (() => {
                if (IsFinishing) {
                    return;
                }
                SearchBar.Invalidate ();

                if (result) {
                    _adapter.NotifyDataSetChanged ();

                    _navigationAadapter.NotifyDataSetChanged();

                    HideWaitDialog ();
                } else {
                    HideWaitDialog ();

                    Toast.MakeText (this, Resource.String.catalog_update_error, ToastLength.Long).Show ();

                }
            });
        }

        /// <summary>
        /// 0 hides the search bar; 1 and every other value show it.
        /// </summary>
        private void SetSearchBarVisibility (int show) {
			switch (show) {
			case 0:
				SearchBar.Visibility = ViewStates.Gone;
				break;
			case 1:
				SearchBar.Visibility = ViewStates.Visible;
				break;
			default:
				SearchBar.Visibility = ViewStates.Visible;
				break;
			}
        }




    }
}
