/*
 * Shows one catalogue product: its header, image slider, HTML description, extra-field rows,
 * location map, related items and a navigation drawer, plus share, favourite and feedback actions.
 * The product comes either from an ItemId intent extra or from the shared Model.Instance state,
 * which InitCheckState restores through CurrentStateHelper before OnCreate reads it. OnCreate
 * builds the screen once. The map is set up in two passes: SetMap first requests the map
 * asynchronously, and OnMapReady stores it and calls SetMap again to place the marker. OnResume
 * and OnPause attach and detach the view-model event handlers. OnBackPressed saves the scroll
 * position into Model.Instance and clears the current item before the activity closes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using DTO;
using DTO.Models;
using Android.Content;

using CatalogueForms.ViewModel;
using System.Linq;
using System.Collections.Generic;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Java.Lang;
using Android.Graphics;

using Google.Analytics.Tracking;
using Android.Webkit;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Media;

using System.Linq.Expressions;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

using Android.Gms.Common;
 
using System.Timers;
using System.Threading.Tasks;
using System.Net;
using System.Reflection;
using Android.Runtime;
using Android.Text;
using Android.Views.InputMethods;

namespace CatalogueForms.Droid
{
    [Activity(Label = "Product info", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar", FinishOnTaskLaunch = true, NoHistory = true)]
    public partial class ProductInfoView : BaseFragmentActivity, View.IOnKeyListener, ITextWatcher, IOnMapReadyCallback
    {
        System.Timers.Timer ImageSliderTimer;
        Scroller _customScroller;

        const string quote = "\"";
        const string stringToRemove = "target=\"\\s*_blank\\s*\"";
        /// <summary>
        /// MIME type and character set passed to both LoadDataWithBaseURL calls in this class, the
        /// product description in SetHtmlView and the dialog page in ShowAdMessage.
        /// </summary>
        const string mime = "text/html";
        const string encoding = "utf-8";
        const string prefix = "<html><script src=\"file:///android_asset/SearchHelper2.js\" type=\"text/javascript\"></script><script src=\"https://code.jquery.com/jquery-1.10.2.js\"></script><body id=\"playground\">";
        const string script = "<script src=\"file:///android_asset/searchjs.js\" type=\"text/javascript\"></script><script src=\"file:///android_asset/mapHelper.js\" type=\"text/javascript\"></script";
        /// <summary>
        /// Closes the html and body tags that the header string in SetHtmlView opens; the product
        /// description is placed between the two.
        /// </summary>
        const string postfix = "</body></html>";
        const int slideInterval = 10000;
   
        /// <summary>
        /// Set to true whenever the feedback dialog is dismissed, including when it is cancelled;
        /// OnResume reads it and clears it when AppSettings.ReturnToMainActivity is on.
        /// </summary>
        private bool messageOrCallSend = false;
        
        /// <summary>
        /// Row indexes of the feedback dialog built by SendMailButtonClick, which reassigns them
        /// each time it opens the dialog. With phone numbers the rows are call 0, request 1, e-mail
        /// 2; without them the phone index is -1, which no row index can match.
        /// </summary>
        int mSelectRequestCall = 1;
        int mSelectSendEmail = 2;
        /// <summary>
        /// Starts true; ChangeMapState sets it from the category's IsMapOpened flag, and the map
        /// image click handler reads it to choose between RestoreMap and CollapseMap.
        /// </summary>
        bool mIsMapRestored = true;

        /// <summary>
        /// Created lazily by VM, but OnCreate replaces it when an ItemId extra selects a new item.
        /// </summary>
        CatalogueForms.ViewModel.ProductInfoViewModel _vm;
        TextView _headerView;
        Button _sendMail;
        CirclePageIndicator _indicator;
        ViewPager _imageGallery;
        LinearLayout _propertyContainer;
        WebView _htmlView;
        LinearLayout _mapFragmentContainer;
        LinearLayout _backButton;
        LinearLayout _menuButton;
        ImageView _shareButton;
        RelativeLayout _rootView;
        GalleryAdapter _galleryAdapter;
        ImageView _favourites;
        ListView _relatedItemsList;
        ImageView _clickableMapFragment;
        ImageView _searchButton;
        ScrollView _productsScroll;
        RelativeLayout _bottomPanel;
        RelativeLayout _imageGalleryBody;

        /// <summary>
        /// Swaps the ViewPager's private Java scroller through JNI, looking up the mScroller field
        /// by name and type descriptor on the ViewPager class, so page changes animate with the
        /// supplied Scroller.
        /// </summary>
        public Scroller CustomScroller
        {
            get
            {
                return _customScroller;
            }
            set
            {
                // Any exception from the JNI lookup or write is caught and ignored; because
                // _customScroller is assigned after SetField, a failed write leaves the old value
                // in place. A null value skips the JNI write but is still stored.
                try
                {

                    // Get the private ScrollerField
                    var JavaViewPagerClass = JNIEnv.FindClass("android/support/v4/view/ViewPager");
                    // The descriptor names android.widget.Scroller in JNI form, so the field found
                    // must have exactly that type.
                    var JavaScrollerField = JNIEnv.GetFieldID(JavaViewPagerClass, "mScroller", "Landroid/widget/Scroller;");

                    // Set the value of the ScrollerField
                    if (value != null)
                        JNIEnv.SetField(ImageGallery.Handle, JavaScrollerField, value.Handle);

                    _customScroller = value;
                }
                catch (System.Exception e)
                {
                    var err = e.Source;
                }
            }
        }
        /// <summary>
        /// Each view property here finds its view on first read and caches it in the backing field.
        /// A read before SetContentView returns null, and because ?? does not cache null, the next
        /// read looks the view up again.
        /// </summary>
        public ScrollView ProductsScroll
        {
            get
            {
                return _productsScroll ?? (_productsScroll = FindViewById<ScrollView>(Resource.Id.scrollView1));
            }
        }


        public ImageView ClickableMapFragment
        {
            get
            {
                return _clickableMapFragment ?? (_clickableMapFragment = FindViewById<ImageView>(Resource.Id.imageView8));
            }
        }

        public ListView RelatedItemsList
        {
            get { return _relatedItemsList ?? (_relatedItemsList = FindViewById<ListView>(Resource.Id.relatedItemsList)); }
        }
        public RelativeLayout RootView
        {
            get
            { return _rootView ?? (_rootView = FindViewById<RelativeLayout>(Resource.Id.container)); }
        }
        public LinearLayout BackButton
        {
            get
            { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButtonContainer)); }
        }
        public LinearLayout MenuButton
        {
            get
            { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.MenuButtonContainer)); }
        }
        public ImageView ShareButton
        {
            get
            { return _shareButton ?? (_shareButton = FindViewById<ImageView>(Resource.Id.ShareButton)); }
        }
        public WebView HtmlView
        {
            get
            { return _htmlView ?? (_htmlView = FindViewById<WebView>(Resource.Id.webView1)); }
        }
        public LinearLayout PropertyContainer
        {
            get
            { return _propertyContainer ?? (_propertyContainer = FindViewById<LinearLayout>(Resource.Id.productPropList)); }
        }
        public ViewPager ImageGallery
        {
            get
            { return _imageGallery ?? (_imageGallery = FindViewById<ViewPager>(Resource.Id.pager)); }
        }
        public CirclePageIndicator Indicator
        {
            get
            { return _indicator ?? (_indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator)); }
        }
        public ImageView Favourites
        {
            get
            { return _favourites ?? (_favourites = FindViewById<ImageView>(Resource.Id.imageView3)); }
        }
        public Button SendMail
        {
            get
            { return _sendMail ?? (_sendMail = FindViewById<Button>(Resource.Id.Button02)); }
        }
        /// <summary>
        /// Creates the view model on first use when OnCreate has not already supplied one.
        /// </summary>
        public CatalogueForms.ViewModel.ProductInfoViewModel VM
        {
            get
            {
                return (_vm) ?? (_vm = new CatalogueForms.ViewModel.ProductInfoViewModel());
            }
        }
        public TextView HeaderView
        {
            get
            { return _headerView ?? (_headerView = FindViewById<TextView>(Resource.Id.mainText)); }
        }
        public LinearLayout MapFragmentContainer
        {
            get
            { return _mapFragmentContainer ?? (_mapFragmentContainer = FindViewById<LinearLayout>(Resource.Id.mapLayout)); }
        }
        public ImageView SearchButton
        {
            get
            {
                return _searchButton ?? (_searchButton = FindViewById<ImageView>(Resource.Id.imageButtonMain));
            }
        }
        public RelativeLayout BottomPanel
        {
            get
            {
                return _bottomPanel ?? (_bottomPanel = FindViewById<RelativeLayout>(Resource.Id.bottomPanel));
            }
        }
        public RelativeLayout ImageGalleryBody
        {
            get { return _imageGalleryBody ?? (_imageGalleryBody = FindViewById<RelativeLayout>(Resource.Id.imageGalleryBody)); }
        }
        GoogleMap _googleMap;
        RelativeLayout _globalSearchBar;
        public RelativeLayout GlobalSearchBar
        {
            get
            { return _globalSearchBar ?? (_globalSearchBar = FindViewById<RelativeLayout>(Resource.Id.searchResultBar)); }
        }
        private Button _globalSearchButton;
        public Button GlobalSearchButton
        {
            get { return _globalSearchButton ?? (_globalSearchButton = FindViewById<Button>(Resource.Id.buttonSearch)); }
        }

        private EditText _globalSearchView;
        public EditText SearchView
        {
            get
            {
                return _globalSearchView ?? (_globalSearchView = FindViewById<EditText>(Resource.Id.editTextSearch));
            }
        }

        /// <summary>
        /// Hides the soft keyboard for the window that holds the given view; the using block
        /// disposes the InputMethodManager wrapper afterwards.
        /// </summary>
        public void HideKeyboard(View view)
        {
            using (var imm = (InputMethodManager)GetSystemService(Context.InputMethodService))
            {
                imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
        }

        SearchJSInterface jsInterface;
        ElrarioMapJsInterface mapJsInterface;

        /// <summary>
        /// Filled in OnCreate as the sum of several view heights; OnKey adds it to the scroll
        /// offset of a search hit.
        /// </summary>
        int ScrollViewElementsHeight;
        /// <summary>
        /// Stays 0 until SendMailButtonClick sets it to 0 or -1 depending on whether phone numbers
        /// exist.
        /// </summary>
        int mSelectPhoneCall;


        ListView _navigationListView;
        public Android.Views.View RightPanel
        {
            get
            {
                return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel));
            }
        }
        Android.Views.View _rightPanel;

        public ListView NavigationListView
        {
            get
            {
                return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.productsList));
            }
        }

        DrawerLayout _slidingPanel;
        public DrawerLayout SlidingPanel
        {
            get
            {
                return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout));
            }
        }


        ObservableNavigationPanelAdapter _navigationAadapter;

        public int SearchCountValue = 0;
        public int CurrentValue = 0;

        /// <summary>
        /// SearchEditQuery, SearchItemCount and the three search buttons are looked up inside this
        /// panel, so the panel must be present in the layout before any of them is read.
        /// </summary>
        public Android.Views.View SearchPanel
        {
            get
            {
                return _searchPanel ?? (_searchPanel = FindViewById<LinearLayout>(Resource.Id.SearchPanel));
            }
        }

        public EditText SearchEditQuery
        {
            get { return _searchPanelQuery ?? (_searchPanelQuery = SearchPanel.FindViewById<EditText>(Resource.Id.item_search_Bar)); }
        }


        public TextView SearchItemCount
        {
            get { return _searchCount ?? (_searchCount = SearchPanel.FindViewById<TextView>(Resource.Id.item_search_text_count)); }
        }

        public ImageButton SearchNext
        {
            get { return _searchPanelNext ?? (_searchPanelNext = SearchPanel.FindViewById<ImageButton>(Resource.Id.nextButton)); }
        }

        public ImageButton SearchPrevious
        {
            get { return _searchPanelPervious ?? (_searchPanelPervious = SearchPanel.FindViewById<ImageButton>(Resource.Id.prevButton)); }
        }

        public ImageButton SearchClose
        {
            get { return _searchPanelClose ?? (_searchPanelClose = SearchPanel.FindViewById<ImageButton>(Resource.Id.closeButton)); }
        }

        View _searchPanel;
        EditText _searchPanelQuery;
        TextView _searchCount;
        ImageButton _searchPanelNext, _searchPanelPervious, _searchPanelClose;
        #region Events

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // The base call runs before InitCheckState, so the base activity is set up before any
            // shared state is restored.
            base.OnCreate(bundle);

            // Must run before the ItemId extra is read: it stores the application context if none
            // is held, and restores the saved category and item when either is missing from
            // Model.Instance.
            InitCheckState();

            // The extra is a string. int.Parse runs for each item compared and throws on text that
            // is not an integer; when no item matches, CurrentItem becomes null.
            string ItemId = Intent.GetStringExtra("ItemId") ?? string.Empty;

            if (!string.IsNullOrEmpty(ItemId))
            {
                Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(x => x.Id == int.Parse(ItemId));

                // Persists the newly selected item so a later restore finds it; the view model is
                // replaced only after Model.Instance.CurrentItem has been updated.
                var currentCutosmizationHelper = new CurrentStateHelper(ApplicationContext);
                currentCutosmizationHelper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
                _vm = new ViewModel.ProductInfoViewModel();
            }

            // Every view property read must come after this call, or its FindViewById lookup
            // returns null.
            SetContentView(Resource.Layout.ProductInfo);

            //Initialize elements StaticHeight
            ScrollViewElementsHeight = ImageGalleryBody.Height + ImageGallery.Height + Indicator.Height + PropertyContainer.Height + RelatedItemsList.Height; ;

            SearchButton.Visibility = ViewStates.Visible;
            // The search box does not take input here: gaining focus and clicking each start
            // SearchResultActivity.
            SearchView.FocusChange += (sender, e) =>
                                  {
                                      if (e.HasFocus)
                                      {
                                          var search = new Intent(this, typeof(SearchResultActivity));
                                          StartActivity(search);
                                      }
                                  };

            SearchView.Click += (a, b) =>
                                    {
                                        var search = new Intent(this, typeof(SearchResultActivity));
                                        StartActivity(search);
                                    };

            SetColors();


            // Goes through OnBackPressed so the scroll position and search flags are saved exactly
            // as with the hardware back key.
            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // Toggles the right-hand drawer depending on whether it is open.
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


            // Set up before the null-item return below, so the drawer works even when no product
            // could be resolved; rows are drawn by UpdateNavigationTemplate.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;

            NavigationListView.ItemClick += navigationList_ItemClick;

            // Everything after this point reads VM.CurrentItem, so without an item the screen
            // keeps only the top bar, the search box and the drawer.
            if (VM.CurrentItem == null)
                return;

            // The button is hidden when favourites are off; OnFavouritesButtonClick also returns
            // early in that case.
            if(!AppSettings.FavouritesEnabled)
                Favourites.Visibility = ViewStates.Gone;

            Favourites.Click += OnFavouritesButtonClick;
            ShareButton.Click += OnShareButtonClick;

            SetImageSlider();

            if(AppSettings.FavouritesEnabled)
                SetFavouritesButtonState();
            
            // The feedback button is shown and wired only when ContactMe is positive; otherwise it
            // keeps the visibility set in the layout.
            if (VM.CurrentItem.ContactMe > 0)
            {
                SendMail.Click += SendMailButtonClick;
                SendMail.Visibility = ViewStates.Visible;
            }

            SetHtmlView();

            // The title comes from the item's category. When no category matches and CatId is 54,
            // the name of category 46 is used; in any other unmatched case the title is left
            // unchanged.
            var category = Model.Instance.Categories.FirstOrDefault(t => t.Id == VM.CurrentItem.CatId);

            if (category != null)
            {
                SetCustomTitle(category.Name);
            }
            else if (VM.CurrentItem.CatId == 54)
            {
                var firstCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == 46);
                SetCustomTitle(firstCategory.Name);
            }

            // IsHeaderVisible hides the header when the item name is blank or repeats the category
            // name.
            if (IsHeaderVisible(category))
            {
                HeaderView.Text = VM.CurrentItem.Name.ToUpper();
            }
            else
            {
                HeaderView.Visibility = ViewStates.Gone;
            }

            // AddProperties is called here for its side effect of adding the property rows. It
            // returns true, so this branch is taken only when the description is null or empty.
            if (!AddProperties() || string.IsNullOrEmpty(VM.CurrentItem.Description))
            {
                PropertyContainer.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
                HeaderView.SetBackgroundColor(Color.ParseColor("#445ba5"));
                Indicator.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
            }


            // On the first call this only requests the map; the marker and camera are set when
            // OnMapReady calls SetMap again.
            SetMap();
            AddRelatedItems();

            // Reports an analytics screen view whose screen name is the item name.
            EasyTracker.GetInstance(this).Send(MapBuilder.CreateAppView().Set("&cd", VM.CurrentItem.Name).Build());

            // Next and previous stay disabled until OnKey runs a search.
            SearchNext.Enabled = false;
            SearchPrevious.Enabled = false;

            if (AppSettings.SearchInItem)
            {
                SearchButton.Visibility = ViewStates.Visible;
            }
            else
            {
                SearchButton.Visibility = ViewStates.Gone;
            }

            // The bottom panel is always hidden once a product is shown.
            BottomPanel.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Restores Model.Instance from saved state when either the current category or the current
        /// item is missing, then always saves what is present, so the stored state follows the
        /// latest values.
        /// </summary>
        private void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(this.ApplicationContext);
            }

            var currentCutosmizationHelper = new CurrentStateHelper(ApplicationContext);
            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                currentCutosmizationHelper.LoadCurrentState();
            }
            currentCutosmizationHelper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }

        /// <summary>
        /// Marks the map as restored, shows its container and switches the map toggle image to
        /// level 1.
        /// </summary>
        private void RestoreMap(GoogleMap map)
        {
            mIsMapRestored = true;
            MapFragmentContainer.Visibility = ViewStates.Visible;
            ClickableMapFragment.SetImageLevel(1);
        }
        /// <summary>
        /// Sets the same flag, container visibility and image level as RestoreMap.
        /// </summary>
        private void CollapseMap(GoogleMap map)
        {
            mIsMapRestored = true;
            MapFragmentContainer.Visibility = ViewStates.Visible;
            ClickableMapFragment.SetImageLevel(1);
        }
        /// <summary>
        /// Looks up the item's category again; when there is no category or its IsMapOpened is
        /// false, the flag becomes false and CollapseMap runs.
        /// </summary>
        private void ChangeMapState(GoogleMap map)
        {
            var category = Model.Instance.Categories.FirstOrDefault(t => t.Id == VM.CurrentItem.CatId);

            mIsMapRestored = category != null && category.IsMapOpened;

            if (!mIsMapRestored)
                CollapseMap(map);

        }

        /// <summary>
        /// Builds a complete HTML page from a styled head, the item description and postfix, and
        /// loads it with JavaScript and zoom turned off.
        /// </summary>
        private void SetHtmlView()
        {
            // A null description becomes empty. One relative image path is rewritten to the
            // android_asset folder, because the page is loaded with a null base URL and a relative
            // path would have nothing to resolve against.
            string desc = (VM.CurrentItem.Description ?? string.Empty).Replace("<img src=\"images/textButton112.png\"", "<img src=\"file:///android_asset/images/textButton112.png\"");


            // The CSS braces are doubled because string.Format treats single braces as
            // placeholders; {0} is the only placeholder and receives the font size in pixels from
            // FontUtils.GetInfoTextSize.
            string htmlToLoad = string.Format("<html><head><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no\" />" +
                                              "<style>html {{ background: #fff;	font-family: Droid Sans,sans-serif;	font-size: {0}px;	color: #333; }}" +
                                              "h1 {{ font-family: Droid Sans,sans-serif;	font-size: 1.25em; font-weight: bold; color: #1c3585; text-align: center; padding: 2em 2em 2em 2em; }}" +
                                              "h2 {{ font-family: Droid Sans,sans-serif; font-size: 1.12em;	font-weight: bold; color: #091c5e; padding: 2em 2em 2em 2em; }}" +
                                              "h3 {{ font-weight: bold; font-family: Droid Sans, sans-serif; font-size: 1.12em; line-height= 1.5em; color: #333; background: #cfddff; padding: 0.25em 0.75em; }}" +
                                              "h4 {{ font-weight: bold; font-family: Droid Sans, sans-serif; color: #333; }}" +
                                              "a:link, a:visited {{ color: #1B57B1; text-decoration: none; font-weight: normal; }}" +
                                              "a:hover {{ color: #00c;	text-decoration: underline; font-weight: normal; }}" +
                                              "div.caption       {{ padding: 0 2em 0 2em; }}" +
                                              "div.caption img   {{ border: 1px solid #CCC; }}" +
                                              "div.caption p     {{ font-size: .90em; color: #666; text-align: center; }}</style></head><body>",
                                              FontUtils.GetInfoTextSize());

            // The WebViewClient is installed before the page loads, so it handles links from the
            // first navigation on.
            var webClient = new ChromeWebClient();

            HtmlView.SetWebViewClient(webClient);

            HtmlView.Settings.SetAppCacheEnabled(false);
            HtmlView.Settings.SetPluginState(WebSettings.PluginState.Off);
            HtmlView.Settings.SetSupportMultipleWindows(false);
            HtmlView.Settings.SetSupportZoom(false);
            HtmlView.Settings.SetGeolocationEnabled(false);
            // With JavaScript off, any script inside the description is not run.
            HtmlView.Settings.JavaScriptEnabled = false;
            HtmlView.Settings.DomStorageEnabled = false;
            HtmlView.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            HtmlView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
            HtmlView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            // Every occurrence of this text is removed wherever it appears in the description, not
            // only inside tags.
            desc = desc.Replace("download=", "");

            HtmlView.LoadDataWithBaseURL(null, htmlToLoad + desc + postfix, mime, encoding, null);
        }

        /// <summary>
        /// Shows the images whose third tuple value does not contain "icon". For example, three
        /// images with one icon give a two-page slider with the indicator visible.
        /// </summary>
        private void SetImageSlider()
        {
            // With no images the gallery is hidden and the indicator keeps its layout visibility.
            if (VM.Images.Count == 0)
            {
                ImageGallery.Visibility = ViewStates.Gone;
            }
            else
            {
                // A single icon image hides both views, but the next line shows the indicator
                // again, and the final check below hides it once more because the count is 1.
                if (VM.Images.Count == 1 && VM.Images[0].Item3.Contains("icon"))
                {
                    ImageGallery.Visibility = ViewStates.Gone;
                    Indicator.Visibility = ViewStates.Gone;
                }

                Indicator.Visibility = ViewStates.Visible;

                _galleryAdapter = new GalleryAdapter(this, VM.Images.Where(t => !t.Item3.Contains("icon")).ToList());
                // Tapping a page opens it full screen through ShowFullScreenImage.
                _galleryAdapter.ClickEventHandler += ShowFullScreenImage;

                ImageGallery.Adapter = _galleryAdapter;

                // The indicator is bound after the adapter is set, so it can read the page count.
                Indicator.SetViewPager(ImageGallery);
            }
            // The check uses the unfiltered count, so a single image never shows the page
            // indicator.
            if (VM.Images.Count == 1)
            {
                Indicator.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Runs in two passes. With no map yet it asks the map fragment for one, and OnMapReady
        /// stores the map and calls back here. With a map it applies the collapse state, wires the
        /// toggle image, and either places a marker at the item coordinates or hides the map views.
        /// </summary>
        private void SetMap()
        {
            if (_googleMap == null)
            {
                var mapFragment = FragmentManager.FindFragmentById<MapFragment>(Resource.Id.map);
                // The activity is the IOnMapReadyCallback, so the result arrives in OnMapReady.
                mapFragment.GetMapAsync(this);
            }
            else
            {
                var mapElement = _googleMap;

                if (mapElement != null)
                    mapElement.UiSettings.ZoomControlsEnabled = false;
                ChangeMapState(mapElement);
                // Each pass through this branch attaches another click handler to the toggle
                // image.
                ClickableMapFragment.Click += (sender, e) =>
                {
                    if (!mIsMapRestored) RestoreMap(mapElement);
                    else CollapseMap(mapElement);
                };

                // Both coordinates must be non-zero. An item whose latitude or longitude is
                // exactly 0 hides the map instead of showing a marker.
                if (VM.CurrentItem.Latitude != 0 && VM.CurrentItem.Longitude != 0)
                {
                    LatLng position = new LatLng(VM.CurrentItem.Latitude, VM.CurrentItem.Longitude);

                    // Earlier markers are cleared only when Google Play services reports
                    // ConnectionResult.Success; otherwise the new marker is added on top of any
                    // existing ones.
                    int showResult = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);

                    if(showResult == ConnectionResult.Success)
                        {System.GC.Collect();
                          _googleMap.Clear();}
                    
                    var mapFragment = FragmentManager.FindFragmentById<MapFragment>(Resource.Id.map);

                    MarkerOptions marker = new MarkerOptions();
                    marker.SetPosition(position);

                    if (_googleMap != null)
                    {
                        _googleMap.AddMarker(marker);
                    }

                    // The camera move is posted to the main looper with a 500 ms delay and reads
                    // _googleMap again when it runs, so it is skipped if the map is gone by then.
                    new Handler(Looper.MainLooper).PostDelayed(() =>
                    {
                        var googleMap = _googleMap;

                        if (googleMap != null)
                        {
                            googleMap.MyLocationEnabled = false;
                            // Centres the camera on the item at zoom level 12.
                            googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(position, 12));
                        }
                    }, 500);
                }
                else
                {
                    ClickableMapFragment.Visibility = ViewStates.Gone;
                    MapFragmentContainer.Visibility = ViewStates.Gone;
                }
            }

        }

        /// <summary>
        /// Called by the map fragment once the map exists. Storing the map first makes the SetMap
        /// call take its second branch.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;

            SetMap();
        }

        /// <summary>
        /// Adds one view per field group to PropertyContainer. Groups with several entries are
        /// shown only for the checkbox type, as one line of option labels. Single-entry email,
        /// phone and url fields are merged into FieldsContainer views keyed by type and name. Any
        /// other single field becomes a bold "name: value" row.
        /// </summary>
        private bool AddProperties()
        {
            var addedExtraFieldContainers = new List<FieldsContainer>();

            // GroupBy keeps the order in which each fieldId first appears after sorting by order,
            // so the rows follow the smallest order value of each group.
            var groupedFields = VM.Fields.OrderBy(t => t.order).GroupBy(t => t.fieldId);
            var extraFieldView = this.LayoutInflater.Inflate(Resource.Layout.extraFieldTest, null, false);
            extraFieldView.SetBackgroundResource(Resource.Drawable.product_informations_background);
            var extraFieldViewFieldContainer = extraFieldView.FindViewById<LinearLayout>(Resource.Id.FieldContainer);
            foreach (var item in groupedFields)
            {
                if (item.Count() > 1)
                {
                    var first = item.FirstOrDefault();

                    switch (first.type)
                    {
                        case "checkbox":

                            // Each value must convert to an integer that is an option id in
                            // ExtraFieldsOptions. If the id is not there, FirstOrDefault returns
                            // null and reading Value throws.
                            var val = System.String.Join("   ", item.Select(t => Model.Instance.ExtraFieldsOptions
                                                                                  .FirstOrDefault(tt => tt.Id == System.Convert.ToInt32(t.value)).Value));

                            var fieldVew = this.LayoutInflater.Inflate(Resource.Layout.ProductPropertyTest, null, false);

                            // For example, a field named Colour with options Red and Blue gives
                            // "Colour: Red   Blue", with the name in bold.
                            string formattedVal = "<b>" + first.name + ": </b>" + val;

                            // When a main text colour is configured, the whole row is wrapped in a
                            // font tag of that colour before Html.FromHtml parses it.
                            if (Model.Instance.Colors != null && !string.IsNullOrWhiteSpace(Model.Instance.Colors.MainTextColor))
                            {
                                formattedVal = string.Format("<font color=\"{0}\">{1}</font>", Model.Instance.Colors.MainTextColor, formattedVal);
                            }

                            fieldVew.FindViewById<TextView>(Resource.Id.textView1).TextFormatted = Html.FromHtml(formattedVal);

                            PropertyContainer.AddView(fieldVew);

                            break;
                        default:
                            // Multi-entry groups of any other type add nothing to the screen.
                            break;
                    }
                }
                else
                {
                    var field = item.FirstOrDefault();

                    switch (field.type)
                    {
                        case "email":
                        {
                            // Merges by type and name across groups. For example, two separate
                            // fieldIds, both phone fields named Phone, end up as two numbers in
                            // one container rather than two containers.
                            var existsField = (from f in addedExtraFieldContainers where f.FieldType == "email" && f.Name == field.name select f).FirstOrDefault();

                            if (existsField == null)
                            {
                                FieldsContainer extraField = new FieldsContainer(this);
                                extraField.FieldType = "email";
                                extraField.FieldName = field.name;
                                extraField.Name = field.name;
                                extraField.AddField(field.name, field.value);
                                addedExtraFieldContainers.Add(extraField);
                                PropertyContainer.AddView(extraField);
                            }
                            else
                            {
                                existsField.AddField(field.name, field.value);
                            }
                        }
                            break;
                        case "phone":
                        {
                            var existsField = (from f in addedExtraFieldContainers where f.FieldType == "phone" && f.Name == field.name select f).FirstOrDefault();

                            if (existsField == null)
                            {
                                FieldsContainer extraField = new FieldsContainer(this);
                                extraField.FieldType = "phone";
                                extraField.FieldName = field.name;
                                extraField.Name = field.name;
                                extraField.AddField(field.name, field.value);
                                addedExtraFieldContainers.Add(extraField);
                                PropertyContainer.AddView(extraField);
                            }
                            else
                            {
                                existsField.AddField(field.name, field.value);
                            }
                        }
                            break;
                        case "url":
                        {
                            var existsField = (from f in addedExtraFieldContainers where f.FieldType == "url" && f.Name == field.name select f).FirstOrDefault();

                            if (existsField == null)
                            {
                                FieldsContainer extraField = new FieldsContainer(this);
                                extraField.FieldType = "url";
                                extraField.FieldName = field.name;
                                extraField.Name = field.name;
                                extraField.AddField(field.name, field.value);
                                addedExtraFieldContainers.Add(extraField);
                                PropertyContainer.AddView(extraField);
                            }
                            else
                            {
                                existsField.AddField(field.name, field.value);
                            }
                        }
                            break;
                        // Any other type, such as plain text, is rendered like the checkbox line
                        // but with the raw value.
                        default:
                        {
                            var fieldVew = this.LayoutInflater.Inflate(Resource.Layout.ProductPropertyTest, null, false);

                            string formattedVal = "<b>" + field.name + ": </b>" + field.value;

                            if (Model.Instance.Colors != null && !string.IsNullOrWhiteSpace(Model.Instance.Colors.MainTextColor))
                            {
                                formattedVal = string.Format("<font color=\"{0}\">{1}</font>", Model.Instance.Colors.MainTextColor, formattedVal);
                            }

                            fieldVew.FindViewById<TextView>(Resource.Id.textView1).TextFormatted = Html.FromHtml(formattedVal);
                            PropertyContainer.AddView(fieldVew);
                        }
                            break;
                    }
                }
            }
            // The result is always true, whatever fields were added.
            return true;
        }

        /// <summary>
        /// Applies fixed colours and ColorFactory colours to the root, search bar, header,
        /// indicator and feedback button. The menu and back buttons get the same colour for the
        /// pressed and normal states, so pressing them does not change their background.
        /// </summary>
        private void SetColors()
        {
            RootView.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
            GlobalSearchBar.SetBackgroundColor(Color.ParseColor("#001661"));
            HeaderView.SetTextColor(Color.ParseColor("#1C3585"));
            Indicator.PageColor = Droid.ColorFactory.GetColor(1);

            SendMail.SetBackgroundColor(Droid.ColorFactory.GetColor(1));

            // The feedback button text uses one colour when not pressed and another while pressed.
            SendMail.SetTextColor(new Android.Content.Res.ColorStateList(
                new int[][] {
                            new int[]{-Android.Resource.Attribute.StatePressed},
                            new int[]{Android.Resource.Attribute.StatePressed},
                }, new int[]{
                        Droid.ColorFactory.GetColor(6),
                        Droid.ColorFactory.GetColor(7)
                }));

            StateListDrawable menuButtonDrawable = new StateListDrawable();
            menuButtonDrawable.AddState(new int[] { Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));
            menuButtonDrawable.AddState(new int[] { -Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));

            MenuButton.SetBackgroundDrawable(menuButtonDrawable);

            StateListDrawable backButtonDrawable = new StateListDrawable();
            backButtonDrawable.AddState(new int[] { Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));
            backButtonDrawable.AddState(new int[] { -Android.Resource.Attribute.StatePressed}, new ColorDrawable(Color.ParseColor("#1C3585")));

            BackButton.SetBackgroundDrawable(backButtonDrawable);

        }

        /// <summary>
        /// Shares plain text built as the item name, a new line, AppSettings.ShareLink, a slash and
        /// the item id; for example, item 42 named Brie gives "Brie", then the link followed by
        /// "/42".
        /// </summary>
        private void OnShareButtonClick(object sender, EventArgs args)
        {
            if (VM.CurrentItem != null)
            {
                Android.Content.Intent sharingIntent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
                string shareBody = "";

                shareBody = VM.CurrentItem.Name + "\n" + AppSettings.ShareLink + "/";
                shareBody += VM.CurrentItem.Id.ToString();
                sharingIntent.PutExtra(Android.Content.Intent.ExtraText, shareBody);
                sharingIntent.SetType("text/plain");
                Intent chooserIntent = Intent.CreateChooser(sharingIntent, this.Resources.GetString(Resource.String.shareTitle));

                // The analytics event and chooser run only when some installed activity can handle
                // the send intent; otherwise the tap does nothing.
                if (sharingIntent.ResolveActivity(ApplicationContext.PackageManager) != null)
                {
                    EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                               "Share button",
                                                               VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                               null,
                                                               null).Build());
                    StartActivity(chooserIntent);
                }
            }
        }

        /// <summary>
        /// Toggles the item in FavouritesController and then updates the button image. The
        /// navigation hierarchy is rebuilt only when the count crosses between zero and one: after
        /// the last favourite is removed (count 0) or the first is added (count 1).
        /// </summary>
        private void OnFavouritesButtonClick(object sender, EventArgs e)
        {
            if (!AppSettings.FavouritesEnabled)
                return;

            if (FavouritesController.Instance.isAddedToFavourites(VM.CurrentItem.CatId, VM.CurrentItem.Id))
            {
                FavouritesController.Instance.Remove(VM.CurrentItem.CatId, VM.CurrentItem.Id);

                if (FavouritesController.Instance.Count == 0)
                {
                    try
                    {
                        // Exceptions from the hierarchy update or the adapter refresh are caught
                        // and dropped, so the toggle itself still completes.
                        VM.HierarhyUpdate();
                        RunOnUiThread(_navigationAadapter.NotifyDataSetChanged);
                    }
                    catch (System.Exception)
                    {

                    }
                }


            }
            else
            {
                FavouritesController.Instance.Add(VM.CurrentItem.CatId, VM.CurrentItem.Id);

                // Only additions are reported to analytics; removals are not.
                EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                              "Favourite button",
                                                              VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                              null,
                                                              null).Build());

                if (FavouritesController.Instance.Count == 1)
                {
                    try
                    {
                        VM.HierarhyUpdate();
                        RunOnUiThread(_navigationAadapter.NotifyDataSetChanged);
                    }
                    catch (System.Exception)
                    {

                    }
                }
            }


            SetFavouritesButtonState();
        }

        /// <summary>
        /// The refresh entry reloads data, while a category entry becomes the current category,
        /// counts as opened, clears both search flags and closes this screen through OnBackPressed.
        /// In every case an open drawer is then closed.
        /// </summary>
        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Casting to ItemWrap assumes the adapter holds only ItemWrap entries; any other type
            // throws here.
            var value = (ItemWrap)((ListView)sender).Adapter.GetItem(e.Position);

            if (value.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (value.value is DTO.Models.Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentCategory = (DTO.Models.Galnoria_CategoriesTM)value.value;
                Model.Instance.CurrentCategory.TimesOpened++;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                OnBackPressed();
            }

            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
        }

        /// <summary>
        /// Passes the current slider page index and the item name to the full-screen viewer, and
        /// writes VM.CurrentItem back to the shared model before starting it.
        /// </summary>
        public void ShowFullScreenImage()
        {
            if (VM.CurrentItem != null)
            {
                var intent = new Intent(ApplicationContext, typeof(FullScreenImageActivity));

                Model.Instance.CurrentItem = VM.CurrentItem;

                intent.PutExtra("CurrentImage", ImageGallery.CurrentItem);
                intent.PutExtra("PageTitle", VM.CurrentItem.Name);

                StartActivity(intent);
            }
        }

        /// <summary>
        /// Opens a list dialog of contact options. The call option appears first only when the item
        /// has phone numbers, and the index fields are shifted to match. The button stays disabled
        /// while the dialog is open, and any dismissal enables it again and sets messageOrCallSend.
        /// </summary>
        private void SendMailButtonClick(object sender, EventArgs e)
        {
            EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                   "Feedback button",
                                                   VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                   null,
                                                   null).Build());
            SendMail.Enabled = false;
            var builder = new AlertDialog.Builder(this);

            List<string> items = new List<string>();

            if (VM.Phones != null && VM.Phones.Count > 0)
            {
                items.Add(this.Resources.GetString(Resource.String.callMe));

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

            items.Add(this.Resources.GetString(Resource.String.requestCall));
            items.Add(this.Resources.GetString(Resource.String.sendMessage));

            builder.SetItems(items.ToArray(), ListClicked);
            builder.SetNegativeButton(Resource.String.cancelButton, CancelClicked);

            AlertDialog alertDialog = builder.Create();

            alertDialog.DismissEvent += (senderDialog, eventArgsDialog) =>
            {
                SendMail.Enabled = true;
                messageOrCallSend = true;
            };
            alertDialog.Show();
        }

        /// <summary>
        /// Matches the tapped row against the three index fields. They always hold distinct values,
        /// so at most one branch runs; with no phones, -1 never matches a row.
        /// </summary>
        private void ListClicked(object sender, DialogClickEventArgs e)
        {
            ((AlertDialog)sender).Dismiss();
            if (e.Which == mSelectPhoneCall)
            {
                EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                            "Feedback button",
                                                            VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                            "Phone call",
                                                            null).Build());

                ChooseNumber();
            }
            if (e.Which == mSelectRequestCall)
            {
                EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                            "Feedback button",
                                                            VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                            "Request call",
                                                            null).Build());

                var mailIntent = new Intent(this, typeof(FeedBackActivity));
                // FeedBackActivity receives Type 1 for a call request and Type 2 for an e-mail
                // message.
                mailIntent.PutExtra("Type", 1);
                StartActivity(mailIntent);
            }
            if (e.Which == mSelectSendEmail)
            {
                EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent(
                                                            "Feedback button",
                                                            VM.CurrentItem == null ? string.Empty : VM.CurrentItem.Name,
                                                            "Send e-mail",
                                                            null).Build());

                var feedBackIntent = new Intent(this, typeof(FeedBackActivity));
                feedBackIntent.PutExtra("Type", 2);
                StartActivity(feedBackIntent);
            }
        }

        private void CancelClicked(object sender, DialogClickEventArgs e)
        {
            
        }

        /// <summary>
        /// Reached only from the call row, which exists only when there is at least one phone
        /// number. One number is dialled at once; several are offered in a second dialog.
        /// </summary>
        private void ChooseNumber()
        {
            if (VM.Phones.Count == 1)
            {
                var phone = VM.Phones.FirstOrDefault();
                CallClicked(phone);
                return;
            }

            var builder = new AlertDialog.Builder(this);
            builder.SetIconAttribute(Android.Resource.Attribute.AlertDialogIcon);
            // The dialog rows follow the order of VM.Phones, which lets ListNumberClicked use the
            // row index directly.
            builder.SetItems(VM.Phones.ToArray(),ListNumberClicked);
            builder.SetNegativeButton(Resource.String.cancelButton, CancelClicked);

            AlertDialog alertDialog = builder.Create();

            alertDialog.Show();
        }

        /// <summary>
        /// Maps the tapped row index back to the same position in VM.Phones and dials that number.
        /// </summary>
        private void ListNumberClicked(object sender, DialogClickEventArgs e)
        {
            var array = this.Resources.GetStringArray(Resource.Array.ListNumbers);

            var phone = VM.Phones.ElementAt(e.Which);
            CallClicked(phone);

            ((AlertDialog)sender).Dismiss();
        }

        /// <summary>
        /// ActionView with a tel URI opens the dialer with the number filled in; the user still
        /// starts the call.
        /// </summary>
        private void CallClicked(string number)
        {
            var uri = Android.Net.Uri.Parse("tel:" + number);
            var intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        /// <summary>
        /// Called after the view model finishes a download. On success it points
        /// Model.Instance.CurrentItem at the freshly loaded item with the same id, on the UI
        /// thread; on failure the old reference is kept.
        /// </summary>
        void Downloaded(bool result)
        {
            RunOnUiThread(() =>
            {
                if (result)
                {
                    Model.Instance.CurrentItem =
                    Model.Instance.Items.FirstOrDefault(t => t.Id == VM.CurrentItem.Id);
                }
            });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Handlers are attached before VM.Resume, so any event raised while resuming is
            // received. OnPause removes the same method groups, and they compare equal, so no
            // duplicate handlers build up across pauses.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;

            VM.Resume();

            // After the feedback dialog has been closed, returning to this screen leaves it at
            // once when AppSettings.ReturnToMainActivity is set.
            if (messageOrCallSend && AppSettings.ReturnToMainActivity)
            {
                messageOrCallSend = false;
                OnBackPressed();
            }

            // When the user came here from search and pressed back on the searched item, the
            // search results are opened again.
            if (Model.Instance.SearchController.WasInSearch && Model.Instance.SearchController.SearchBackPressed)
            {
                LoadSearchList();
            }
        }

        /// <summary>
        /// Detaches exactly the handlers added in OnResume before the view model pauses.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;
            VM.Pause();
        }

        

        /// <summary>
        /// Marks the search as backed out of when the current item is null or is the item the
        /// search opened. For items that remember their position it saves the scroll offset; for
        /// example, item 42 scrolled to 300 stores WebViewPositions[42] = 300. It then clears the
        /// shared current item.
        /// </summary>
        public override void OnBackPressed()
        {
            if (Model.Instance.SearchController.WasInSearch)
            {
                if (VM.CurrentItem == null || VM.CurrentItem.Id == Model.Instance.SearchController.SearchItemId)
                {
                    Model.Instance.SearchController.SearchBackPressed = true;
                }
            }

            if (Model.Instance.WebViewPositions == null)
                Model.Instance.WebViewPositions = new Dictionary<Int32, Int32>();

            // The flag is read from the shared model item, while the dictionary key comes from
            // VM.CurrentItem.
            if (Model.Instance.CurrentItem != null && Model.Instance.CurrentItem.IsLastPositionRemembered == 1)
            {
                if (Model.Instance.WebViewPositions.ContainsKey(VM.CurrentItem.Id))
                {
                    Model.Instance.WebViewPositions[VM.CurrentItem.Id] = ProductsScroll.ScrollY;
                }
                else
                {
                    Model.Instance.WebViewPositions.Add(VM.CurrentItem.Id, ProductsScroll.ScrollY);
                }
            }

            Model.Instance.CurrentItem = null;
            
            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            // Requests a managed garbage collection before the activity is torn down.
            System.GC.Collect();
            base.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Runs a managed collection after the base handler whenever the system reports low
            // memory.
            System.GC.Collect();
        }

        /// <summary>
        /// Shows an HTML message in a dialog. Unlike the description view, this WebView runs
        /// JavaScript. The Cancel handler is empty, and the dialog closes through the default
        /// button behaviour.
        /// </summary>
        private void ShowAdMessage(string message)
        {
            AlertDialog adContainer = new AlertDialog.Builder(this).Create();
            View adView = this.LayoutInflater.Inflate(Resource.Layout.ADCustomView, null);

            WebView webView = adView.FindViewById<WebView>(Resource.Id.webView1);
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadDataWithBaseURL(null, message, mime, encoding, null);

            adContainer.SetView(adView);
            adContainer.SetButton("Cancel", cancelADButtonHandller);

            adContainer.Show();
        }

        void cancelADButtonHandller(object sender, DialogClickEventArgs e)
        {
            
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // The action bar home button behaves exactly like the back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        #endregion Events

        #region Additional methods

        /// <summary>
        /// The list is shown only when at least one related item is not null, with one row per such
        /// item showing its name. Tapping a row opens another product screen for that item.
        /// </summary>
        private void AddRelatedItems()
        {
            if (VM.RelatedItems != null)
            {
                if (VM.RelatedItems.Any(t => t != null))
                {
                    RelatedItemsList.Visibility = ViewStates.Visible;

                    var adapter = new ArrayAdapter<string>(this,
                                                    Resource.Layout.RelatedItemTemplate,
                                                    VM.RelatedItems.Where(t => t != null)
                                                           .Select(t => t.Name).ToArray());
                    RelatedItemsList.Adapter = adapter;
                    RelatedItemsList.DividerHeight = 0;
                    // The position indexes the non-null RelatedItems, matching the entries the
                    // adapter shows.
                    RelatedItemsList.ItemClick += (sender, e) =>
                                                      {
                                                          Model.Instance.CurrentItem = VM.RelatedItems.Where(t => t != null).ElementAt(e.Position);
                                                          // No ItemId extra is passed, so the new instance
                                                          // skips the intent lookup and works from the current
                                                          // item set just above.
                                                          StartActivity(typeof(ProductInfoView));
                                                      };
                }
            }
        }

        class JsonResult
        {
            public string A { get; set; }
            public string B { get; set; }
            public string C { get; set; }
        }

        /// <summary>
        /// Downloads the page synchronously as UTF-8, so the calling thread blocks until the whole
        /// body arrives. The text is stored in Model.WebViewContent and also returned.
        /// </summary>
        private string LoadFile()
        {
            var client = new WebClient();
            var uri = new Uri("http://catalog.example:197/media/nio_trud_7_rus.html");

            client.Encoding = System.Text.Encoding.UTF8;

            Model.WebViewContent = client.DownloadString(uri);

            return Model.WebViewContent;
        }

        /// <summary>
        /// Advances the slider by one page with animation and wraps to the first page; for example,
        /// with 3 pages, page 2 goes to page 0.
        /// </summary>
        void SlideViewPager()
        {
            int i = ImageGallery.CurrentItem + 1;
            if (i >= ImageGallery.Adapter.Count)
            {
                i = 0;
            }
            ImageGallery.SetCurrentItem(i, true);
        }

        /// <summary>
        /// Draws one drawer row and reuses convertView when one is given. Every branch sets the
        /// icon visibility and text colour explicitly, because a recycled row may carry the
        /// previous row's settings.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = this.LayoutInflater.Inflate(Resource.Layout.NavigationTemplateFavouriteLied, null);
            }

            var tView = convertView.FindViewById<TextView>(Resource.Id.textView1);
            var back = convertView.FindViewById<ImageView>(Resource.Id.bitmapView);
            var ft_back = convertView.FindViewById<ImageView>(Resource.Id.ft_back_view);
            ft_back.Visibility = ViewStates.Gone;
            tView.Visibility = ViewStates.Visible;
            // The first row gets the products icon only when the list has more than one entry; a
            // single-entry list falls through to the other checks.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
                tView.SetTextColor(new Android.Content.Res.ColorStateList(
                    new int[][] {
                            new int[]{-Android.Resource.Attribute.StatePressed},
                            new int[]{Android.Resource.Attribute.StatePressed},
                }, new int[]{
                        Droid.ColorFactory.GetColor(8),
                        Droid.ColorFactory.GetColor(9)
                }));
                back.Visibility = ViewStates.Visible;
                back.SetImageResource(Resource.Drawable.slider_bar_products);
            }

            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
                tView.SetTextColor(new Android.Content.Res.ColorStateList(
                    new int[][] {
                            new int[]{-Android.Resource.Attribute.StatePressed},
                            new int[]{Android.Resource.Attribute.StatePressed},
                }, new int[]{
                        Droid.ColorFactory.GetColor(8),
                        Droid.ColorFactory.GetColor(9)
                }));
                back.Visibility = ViewStates.Visible;
                back.SetImageResource(Resource.Drawable.LC_userinterface_refresh);
            }
            else
            {
                convertView.SetBackgroundColor(Droid.ColorFactory.GetColor(2));
                tView.SetTextColor(new Android.Content.Res.ColorStateList(
                                new int[][] {
                            new int[]{-Android.Resource.Attribute.StatePressed},
                            new int[]{Android.Resource.Attribute.StatePressed},
                        }, new int[]{
                        Droid.ColorFactory.GetColor(8), Droid.ColorFactory.GetColor(9)}));
                // Invisible rather than Gone, so plain rows keep the icon space and their text
                // lines up with the rows that have an icon.
                back.Visibility = ViewStates.Invisible;
            }

            // A missing name shows a fixed resource string instead of an empty row.
            if (item.Name == null)
            {
                tView.Text = this.Resources.GetString(Resource.String.unreachableCategoryName);
            }
            else
            {
                tView.Text = item.Name;
            }

            return convertView;
        }

        /// <summary>
        /// Restarts the search results screen with the saved query and clears the shared current
        /// category and item; an empty query only shows a toast.
        /// </summary>
        private void LoadSearchList()
        {
            if (!Model.Instance.SearchController.IsEmpty(Model.Instance.SearchController.SearchQuery))
            {

                Intent i = new Intent(this, typeof(SearchResultActivity));
                i.PutExtra("query", Model.Instance.SearchController.SearchQuery);

                Model.Instance.CurrentCategory = null;
                Model.Instance.CurrentItem = null;
                StartActivity(i);

            }
            else
            {
                Toast.MakeText(this, "No results", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// The header is hidden when the item name is blank or matches the category name ignoring
        /// case; for example, category "Cheese" and item "CHEESE" hide it.
        /// </summary>
        private bool IsHeaderVisible(DTO.Models.Galnoria_CategoriesTM currentCategory)
        {
            bool isVisible = true;
            if (VM.CurrentItem == null)
                isVisible = false;

            if (string.IsNullOrWhiteSpace(VM.CurrentItem.Name))
                isVisible = false;

            if (currentCategory != null)
                if (currentCategory.Name.ToLower().Equals(VM.CurrentItem.Name.ToLower()))
                    isVisible = false;

            return isVisible;
        }

        /// <summary>
        /// Image level 1 shows the item as a favourite and level 0 as not a favourite; the drawable
        /// picks the look for each level.
        /// </summary>
        private void SetFavouritesButtonState()
        {
            if (FavouritesController.Instance.isAddedToFavourites(VM.CurrentItem.CatId, VM.CurrentItem.Id))
            {
                Favourites.SetImageLevel(1);
            }
            else
            {
                Favourites.SetImageLevel(0);
            }
        }

        #endregion Additional methods
        /// <summary>
        /// On the key-down of Enter with a non-empty query, it hands the text to the page script,
        /// starts the search and moves to the first hit, scrolls by the reported hit position plus
        /// ScrollViewElementsHeight, enables next and previous, and hides the keyboard.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down)
            {
                if (keyCode == Keycode.Enter)
                {
                    if (!string.IsNullOrEmpty(SearchEditQuery.Text))
                    {
                        jsInterface.value = SearchEditQuery.Text;
                        HtmlView.LoadUrl("javascript:SearchStart()");
                        HtmlView.LoadUrl("javascript:doNav(1)");

                        ProductsScroll.ScrollBy(0, jsInterface.elementAbsolutePos + ScrollViewElementsHeight);

                        SearchNext.Enabled = true;
                        SearchPrevious.Enabled = true;

                        using (InputMethodManager imm = (InputMethodManager)Application.Context.GetSystemService(Context.InputMethodService))
                        {
                            imm.HideSoftInputFromWindow(SearchEditQuery.WindowToken, HideSoftInputFlags.None);
                        }
                    }
                }
            }

            // Returns false in every case, so the key event also goes on to default handling.
            return false;
        }
        /// <summary>
        /// Uses reflection to read a non-public static Click key from ImageButton and the
        /// non-public Events list of the button, then removes the handler stored under that key.
        /// </summary>
        void RemoveClickEvent(ImageButton b)
        {
            object click = typeof(ImageButton).GetField("Click",
                BindingFlags.Static | BindingFlags.NonPublic).GetValue(b);
            System.ComponentModel.EventHandlerList events = (System.ComponentModel.EventHandlerList)b.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b, null);
            events.RemoveHandler(click, events[click]);
        }
        #region implemented abstract members of TextWatcher

        /// <summary>
        /// Part of ITextWatcher; this handler does nothing.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
            
        }

        /// <summary>
        /// Part of ITextWatcher; this handler does nothing.
        /// </summary>
        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
            
        }

        /// <summary>
        /// Returns true when the search box text is not empty according to
        /// SearchController.IsEmpty; the check runs on a thread-pool thread.
        /// </summary>
        async Task<bool> searchTask()
        {
            return await Task.Run(() => !Model.Instance.SearchController.IsEmpty(SearchView.Text));
        }
        #endregion

        /// <summary>
        /// Does not call the base method, so nothing is written to the bundle, not even view state;
        /// after a restart, InitCheckState restores the item through CurrentStateHelper instead.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}
