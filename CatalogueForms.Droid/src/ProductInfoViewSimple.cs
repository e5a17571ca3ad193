/*
 * Shows one catalogue item on an Android screen: an image pager, the item's HTML description in a
 * WebView, an optional looping sound, a header, a search entry, share and favourites buttons and a
 * right-hand navigation drawer. OnCreate picks the current item from the "ItemId" extra or from
 * state saved in the shared Model singleton, wires the views, then fills them with SetImageSlider,
 * SetHtmlView and SetSoundsPlaying. Downloaded runs the same three again when the view model
 * reports fresh data. Sound playback is tracked in a private State field that the MediaPlayer
 * callbacks, the play/pause button and OnPause/OnResume move between values. OnBackPressed
 * rewrites Model.Instance.CurrentItem and CurrentCategory before finishing.
 */
namespace CatalogueForms.Droid
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Media;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.Widget;
    using Android.Text;
    using Android.Views;
    using Android.Webkit;
    using Android.Widget;
    using DTO.Models;
    using CatalogueForms.ViewModel;
    using DK.Ostebaronen.Droid.ViewPagerIndicator;
    using Google.Analytics.Tracking;

    /// <summary>
    /// The activity is its own MediaPlayer completion, error and prepared listener and its own
    /// audio focus listener, so `this` is what gets handed to the player and to AudioManager.
    /// </summary>
    [Activity(Label = "Product info", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar", FinishOnTaskLaunch = true, NoHistory = false)]
    public class ProductInfoViewSimple : BaseFragmentActivity, MediaPlayer.IOnCompletionListener, MediaPlayer.IOnErrorListener, MediaPlayer.IOnPreparedListener, AudioManager.IOnAudioFocusChangeListener
    {
        private Scroller _customScroller;
        /// <summary>
        /// Setting this replaces the Scroller that the image ViewPager uses for page animations by
        /// writing the JNI handle straight into the ViewPager's private field. The getter only
        /// returns the last value stored here, not what the pager holds.
        /// </summary>
        public Scroller CustomScroller
        {
            get
            {
                return this._customScroller;
            }
            set
            {
                try
                {
                    // The field is looked up by name and JNI type signature, so both must match
                    // the support-library ViewPager class at runtime.
                    var viewPagerClass = JNIEnv.FindClass("android/support/v4/view/ViewPager");
                    var mScroller = JNIEnv.GetFieldID(viewPagerClass, "mScroller", "Landroid/widget/Scroller;");

                    // A null value is stored in the backing field but is not written into the
                    // pager, which keeps its current scroller.
                    if (value != null)
                    {
                        // ImageGallery must already resolve, so this setter only has an effect
                        // after SetContentView has run.
                        JNIEnv.SetField(ImageGallery.Handle, mScroller, value.Handle);
                    }

                    // When FindClass, GetFieldID or SetField throws, control jumps to the catch
                    // before this line, so the backing field keeps its old value.
                    this._customScroller = value;
                }
                catch (Exception err)
                {
                    var source = err.Source;
                }
            }
        }
        private const string TAG = "Cyrarel";
        private const string stringToRemove = "target=\"\\s*_blank\\s*\"";
        private const string mime = "text/html";
        private const string encoding = "utf-8";
        /// <summary>
        /// Closes the body and html elements opened by the header string in SetHtmlView. The empty
        /// span 'the_end' marks the bottom of the content, and the page's onload script measures it
        /// to report the content height.
        /// </summary>
        private const string postfix = "</br></br></br><span id='the_end'></span></body></html>";
        private const int slideInterval = 10000; //мс
        /// <summary>
        /// Checked in OnResume: when it is true and AppSettings.ReturnToMainActivity is set, the
        /// flag is cleared and the activity goes back at once.
        /// </summary>
        private bool messageOrCallSend;

        /// <summary>
        /// Either created in OnCreate once an item id arrives in the intent, or created lazily by
        /// the VM property on first use.
        /// </summary>
        private ProductInfoViewModel _vm;
        private GalleryAdapter _galleryAdapter;
        private ScrollView _productsScroll;
        private View _rootView;
        private LinearLayout _backButton;
        private LinearLayout _menuButton;
        private Android.Support.V4.View.ViewPager _imageGallery;
        private TextView _headerView;
        private RelativeLayout _imageGalleryBody;
        private WebView _htmlView;
        private ImageButton _playPauseButton;
        private CirclePageIndicator _indicator;
        private RelativeLayout _searchBarLayout;
        private EditText _globalSearchView;
        private Button _globalSearchButton;
        private RelativeLayout _globalSearchBar;
        private ObservableNavigationPanelAdapter _navigationAadapter;
        private ListView _navigationListView;
        private View _rightPanel;
        private DrawerLayout _slidingPanel;
        private View _searchPanel;
        private EditText _searchPanelQuery;
        private CheckBox checkbox;
        private RelativeLayout layout;

        /// <summary>
        /// The order of steps matters. InitCheckState restores the model before the intent is read,
        /// and SetContentView must come before any view property is touched. Event handlers are
        /// attached before the null-item check, so the back, menu and search controls work even
        /// when no item is found. The content setup and InitFindViewById, InitView and InitEvents
        /// only run for a real item.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitCheckState();

            // The extra is read as a string. int.Parse throws if it is not numeric, and
            // FirstOrDefault leaves CurrentItem null when no item has that id.
            string ItemId = Intent.GetStringExtra("ItemId");
            if (!String.IsNullOrEmpty(ItemId))
            {
                Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(x => x.Id == int.Parse(ItemId));

                var state = new CurrentStateHelper(this.ApplicationContext);
                // An item passed in the intent overrides whatever InitCheckState restored, and it
                // is saved at once together with the current category.
                state.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);

                // The view model is rebuilt only after Model.Instance.CurrentItem has been set to
                // the requested item.
                _vm = new ProductInfoViewModel();
            }

            this.SetContentView(Resource.Layout.ProductInfoView);

            // The search field is not used for typing on this screen. Gaining focus or a click
            // opens SearchResultActivity with the current item id and the "inItem" flag set to
            // true.
            this.SearchView.FocusChange += (sender, e) =>
                {
                    if (e.HasFocus)
                    {
                        var searchIntent = new Intent(this, typeof(SearchResultActivity));
                        searchIntent.PutExtra("ItemId", this.VM.CurrentItem.Id);
                        searchIntent.PutExtra("inItem", true);
                        this.StartActivity(searchIntent);
                    }
                };
            this.SearchView.Click += (a, b) =>
            {
                var searchIntent = new Intent(this, typeof(SearchResultActivity));
                searchIntent.PutExtra("inItem", true);
                searchIntent.PutExtra("ItemId", this.VM.CurrentItem.Id);
                searchIntent.PutExtra("inItem", true);
                this.StartActivity(searchIntent);
            };
            this.SetColors();

            PlayPauseButton.Click += (sender, args) => OnPlayPauseButtonPressed();

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };
            // The drawer toggle does nothing until both the license has been accepted and the
            // instruction has been read. OnKeyDown applies the same rule to the Menu key.
            MenuButton.Click += (sender, e) =>
            {
                if (Model.Instance.IsLicenseAccepted && Model.Instance.IsInstructionRead)
                {
                    if (SlidingPanel.IsDrawerOpen(RightPanel))
                    {
                        SlidingPanel.CloseDrawer(RightPanel);
                    }
                    else
                    {
                        SlidingPanel.OpenDrawer(RightPanel);
                    }
                }
            };

            if (NavigationListView != null)
            {
                // Entries whose Id equals AppSettings.RefreshId are filtered out before the
                // adapter is built. Rows are rendered by UpdateNavigationTemplate.
                _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList());
                _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
                NavigationListView.Adapter = _navigationAadapter;
                NavigationListView.ItemClick += navigationList_ItemClick;
            }
            // With no current item the screen stays empty, and the share, favourites, header and
            // sound setup below are all skipped.
            if (VM.CurrentItem == null)
            {
                return;
            }

            SetImageSlider();
            SetHtmlView();
            SetSoundsPlaying();
            // The category may be absent from the model. In that case the title is left unchanged,
            // and IsHeaderVisible skips its name comparison.
            Galnoria_CategoriesTM _currentCategory = Model.Instance.GetCategory(VM.CurrentItem.CatId);
            if (_currentCategory != null)
            {
                SetCustomTitle(_currentCategory.Name);
            }
            if (IsHeaderVisible(_currentCategory))
            {
                HeaderView.Text = VM.CurrentItem.Name.ToUpper();
            }
            else
            {
                HeaderView.Visibility = ViewStates.Gone;
            }

            // Sends an analytics screen view whose "&cd" (screen name) parameter is the item name.
            EasyTracker.GetInstance(this).Send(MapBuilder.CreateAppView().Set("&cd", VM.CurrentItem.Name).Build());
            // Item 127, while the license is not yet accepted, locks the screen. Search,
            // favourites and share are hidden, the drawer is locked closed, back, menu and search
            // are disabled, and the license layout is shown. Its checkbox starts from the item's
            // IsLicensAaccept value, and the click handler is attached only while the box is
            // unchecked.
            if (!Model.Instance.IsLicenseAccepted && VM.CurrentItem.Id == 127)
            {
                GlobalSearchBar.Visibility = ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.favouritesButton).Visibility = ViewStates.Gone;
                FindViewById<View>(Resource.Id.ShareButton).Visibility = ViewStates.Gone;
                SlidingPanel.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
                SearchView.Enabled = false;
                SlidingPanel.Enabled = false;
                BackButton.Enabled = false;
                MenuButton.Enabled = false;
                layout = FindViewById<RelativeLayout>(Resource.Id.License_linearLayout);
                checkbox = layout.FindViewById<CheckBox>(Resource.Id.checkbox);
                layout.Visibility = ViewStates.Visible;
                checkbox.Checked = Model.Instance.CurrentItem.IsLicensAaccept;

                if (!checkbox.Checked)
                {
                    layout.Click += checkbox_Click;
                }
            }
            else if (!Model.Instance.IsInstructionRead && VM.CurrentItem.Id == 73)
            {
                GlobalSearchBar.Visibility = ViewStates.Gone;
                FindViewById<ImageButton>(Resource.Id.Btn_refuse).Visibility = Model.Instance.IsLicenseAccepted ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<ImageView>(Resource.Id.favouritesButton).Visibility = ViewStates.Gone;
                FindViewById<View>(Resource.Id.ShareButton).Visibility = ViewStates.Gone;
                SlidingPanel.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
                SearchView.Enabled = false;
                SlidingPanel.Enabled = false;
                BackButton.Enabled = false;
                MenuButton.Enabled = false;
                FindViewById<RelativeLayout>(Resource.Id.accept_linearLayout).Visibility = ViewStates.Visible;
                FindViewById<Button>(Resource.Id.AcceptLic).Click += (a, b) =>
                {
                    Model.Instance.CurrentItem = null;
                    Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == 0);

                    Model.Instance.IsInstructionRead = true;
                    Model.Instance.SaveToFileAsync(false);
                    StartActivity(typeof(CatalogActivity));
                };
            }
            else
            {
                // The RedButtonHelper setup runs only for items that are not in either locked
                // mode.
                RedButtonHelper.InitRedButton(this);
            }

            // These three need the views created by SetContentView and a non-null VM.CurrentItem,
            // since InitView reads its Share flag.
            InitFindViewById();
            InitView();
            InitEvents();
        }
        #region Доработка логирования
        /// <summary>
        /// Set when the instance is constructed. OnStart appends the milliseconds elapsed since
        /// then, so each start adds one value, e.g. " 350" and then " 350 1200".
        /// </summary>
        DateTime logOpenTime = DateTime.Now;
        string logOpenTimeMessage = "";
        #endregion
        /// <summary>
        /// The base method is not called, so this activity writes nothing into outState. After
        /// recreation the screen is rebuilt from the Model singleton through InitCheckState and the
        /// intent.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            //Что бы фрагменты не пересоздавались.
        }

        protected override void OnStart()
        {
            base.OnStart();
            logOpenTimeMessage = logOpenTimeMessage + " " + (DateTime.Now - this.logOpenTime).TotalMilliseconds.ToString();
        }
        /// <summary>
        /// Makes sure ContextHolder has the application context. If the model lost its current
        /// category or item, for example after the process was restarted, the saved pair is loaded
        /// back. The resulting pair is then saved again on every call.
        /// </summary>
        private void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(this.ApplicationContext);
            }

            var state = new CurrentStateHelper(this.ApplicationContext);
            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                state.LoadCurrentState();
            }
            state.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }

        /// <summary>
        /// Attached only while the license checkbox is unchecked, so the first click checks it.
        /// That click marks the license accepted, points the model at item 73 and its category, and
        /// leaves through base.OnBackPressed. This bypasses this class's OnBackPressed, so its
        /// scroll-position and category rewriting are not applied.
        /// </summary>
        private void checkbox_Click(object sender, EventArgs e)
        {
            checkbox.Checked = !checkbox.Checked;
            Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(t => t.Id == 73);
            Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentItem.CatId);
            Model.Instance.IsLicenseAccepted = true;
            if (checkbox.Checked)
            {
                base.OnBackPressed();
            }
        }

        public ProductInfoViewModel VM
        {
            get
            {
                // Creates the view model on first access if OnCreate did not.
                return _vm ?? (_vm = new ProductInfoViewModel());
            }
        }

        public ScrollView ProductsScroll
        {
            // Each view property looks up its view once and caches it. Before SetContentView,
            // FindViewById returns null, nothing is cached, and the lookup is repeated on the next
            // access.
            get { return _productsScroll ?? (_productsScroll = FindViewById<ScrollView>(Resource.Id.ScrollViewProducts)); }
        }

        public View RootView
        {
            get { return _rootView ?? (_rootView = FindViewById<View>(Resource.Id.RootView)); }
        }

        public LinearLayout BackButton
        {
            get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton)); }
        }

        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton)); }
        }

        public Android.Support.V4.View.ViewPager ImageGallery
        {
            get { return _imageGallery ?? (_imageGallery = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.imageGallery)); }
        }

        public TextView HeaderView
        {
            get { return _headerView ?? (_headerView = FindViewById<TextView>(Resource.Id.headerView)); }
        }

        public RelativeLayout ImageGalleryBody
        {
            get { return _imageGalleryBody ?? (_imageGalleryBody = FindViewById<RelativeLayout>(Resource.Id.imageGalleryBody)); }
        }

        public WebView HtmlView
        {
            get { return _htmlView ?? (_htmlView = FindViewById<WebView>(Resource.Id.htmlView)); }
        }

        public ImageButton PlayPauseButton
        {
            get { return _playPauseButton ?? (_playPauseButton = FindViewById<ImageButton>(Resource.Id.MapSoundController)); }
        }

        public CirclePageIndicator Indicator
        {
            get { return _indicator ?? (_indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator)); }
        }

        private RelativeLayout SearchBar
        {
            get { return _searchBarLayout ?? (_searchBarLayout = FindViewById<RelativeLayout>(Resource.Id.SearchBarLayout)); }
        }

        public EditText SearchView
        {
            get { return _globalSearchView ?? (_globalSearchView = FindViewById<EditText>(Resource.Id.SearchView)); }
        }

        public Button GlobalSearchButton
        {
            get { return _globalSearchButton ?? (_globalSearchButton = FindViewById<Button>(Resource.Id.GlobalSearchButton)); }
        }

        public RelativeLayout GlobalSearchBar
        {
            // Resolves the same layout id as SearchBar but caches it in its own field.
            get { return _globalSearchBar ?? (_globalSearchBar = FindViewById<RelativeLayout>(Resource.Id.SearchBarLayout)); }
        }

        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.NavigationListView)); }
        }

        public View RightPanel
        {
            // Resolves the NavigationListView id, so the drawer is opened and closed by that view.
            get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.NavigationListView)); }
        }

        /// <summary>
        /// The same id as RootView, cast to DrawerLayout, so the root of the layout is the drawer
        /// container.
        /// </summary>
        public DrawerLayout SlidingPanel { get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.RootView)); } }
        public int SearchCountValue = 0;
        public int CurrentValue = 0;

        public View SearchPanel { get { return _searchPanel ?? (_searchPanel = FindViewById<LinearLayout>(Resource.Id.SearchPanel)); } }
        /// <summary>
        /// Looks inside SearchPanel, so SearchPanel must resolve first.
        /// </summary>
        public EditText SearchEditQuery { get { return _searchPanelQuery ?? (_searchPanelQuery = SearchPanel.FindViewById<EditText>(Resource.Id.SearchQueryTitle)); } }

        /// <summary>
        /// ShareItemButton controls whether the share control is visible, and
        /// ShareItemButtonClickable receives the clicks. Both are found in InitFindViewById, which
        /// must run before InitView and InitEvents.
        /// </summary>
        LinearLayout ShareItemButton;
        LinearLayout ShareItemButtonClickable;

        private void InitFindViewById()
        {
            ShareItemButton = FindViewById<LinearLayout>(Resource.Id.ShareButton);
            ShareItemButtonClickable = FindViewById<LinearLayout>(Resource.Id.ShareButtonClickable);
        }

        private void InitView()
        {
            // The item's Share flag decides whether the share control is shown at all.
            if (!VM.CurrentItem.Share)
            {
                ShareItemButton.Visibility = ViewStates.Gone;

                return;
            }

            ShareItemButton.Visibility = ViewStates.Visible;
        }

        private void InitEvents()
        {
            FindViewById<ImageView>(Resource.Id.favouritesButton).Click += OnFavouritesButtonClick;
            // Builds the shared text from the description. The regex captures the double-quoted
            // href of each anchor. Html.FromHtml then flattens the markup to plain text, and each
            // href is appended after a space. For example, `Read <a href="page2.html">more</a>`
            // becomes "Read more page2.html". Hrefs in single quotes are not matched.
            ShareItemButtonClickable.Click += (sender, args) =>
                {
                    List<string> Hrefs = new List<string>();
                    MatchCollection matches = Regex.Matches(VM.CurrentItem.Description, "<a\\s+(?:[^>]*?\\s+)?href=\"([^\"]*)\"");
                    if (matches != null && matches.Count > 0)
                        for (int i = 0; i < matches.Count; i++)
                        {
                            if (matches[i].Groups != null && matches[i].Groups.Count > 1)
                            {
                                string a = matches[i].Groups[1].Value;
                                Hrefs.Add(a);
                            }
                        }
                    string descriptionWithoutHref = Html.FromHtml(VM.CurrentItem.Description).ToString();
                    for (int i = 0; i < Hrefs.Count; i++)
                        descriptionWithoutHref += " " + Hrefs[i];
                    ShareHelper.Share(this, descriptionWithoutHref.ToString());
                };

        }


        private void SetHtmlView()
        {

            // A null description is rendered as an empty body.
            string s = VM.CurrentItem.Description ?? string.Empty;
            // The content is loaded with a null base URL, so this one relative image path is
            // rewritten to point into the app's assets in order to load.
            s = s.Replace("<img src=\"images/textButton112.png\"", "<img src=\"file:///android_asset/images/textButton112.png\"");

            // Item 71 gets the installed package's VersionName appended as a centred paragraph.
            if (VM.CurrentItem.Id == 71) s += "<p align=\"center\">версия " + this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName + "</p>";

            // The page head sets the base font size from FontUtils.GetInfoTextSize. The body's
            // onload waits 1000 ms and then passes the bottom edge of the 'the_end' span from
            // postfix to SearchJSInterface.ResizeAfterTimeout.
            string css = @"<html><head><meta name=""viewport"" content=""target-densityDpi=device-dpi, width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no"" /><style>html {
					background: #fff;
					font-family: Droid Sans,sans-serif;
					font-size: " + FontUtils.GetInfoTextSize() + @"px;
					color: #333;
				}

				h1 {
					font-family: Droid Sans,sans-serif;
					font-size: 1.25em;
					font-weight: bold;
					color: #1c3585;
					text-align: center;
                    padding: 2em 2em 2em 2em;
				}

				h2 {
					font-family: Droid Sans,sans-serif;
					font-size: 1.12em;
					font-weight: bold;
					color: #091c5e;
                    padding: 2em 2em 2em 2em;
				}

				h3 {
				  font-weight: bold;
				  font-family: Droid Sans, sans-serif;
				  font-size: 1.12em;
			      line-height= 1.5em;
				  color: #333;
				  background: #cfddff;
				  padding: 0.25em 0.75em;
				}

				h4 {
					font-weight: bold;
					font-family: Droid Sans, sans-serif;
					color: #333;
				}

				a:link, a:visited {
					color: #1B57B1; text-decoration: none;
					font-weight: normal;
				}

				a:hover {
					color: #00c;	text-decoration: underline;
					font-weight: normal;
				}
				div.caption       { padding: 0 2em 0 2em; }
				div.caption img   { border: 1px solid #CCC; }
				div.caption p     { font-size: .90em; color: #666; text-align: center; }</style></head><body onload=""setTimeout('SearchJSInterface.ResizeAfterTimeout(document.getElementById(\'the_end\').offsetTop+document.getElementById(\'the_end\').offsetHeight)',1000)"">";

            HtmlView.SetWebViewClient(new ChromeWebClient());
            HtmlView.Settings.SetAppCacheEnabled(false);
            HtmlView.Settings.SetPluginState(WebSettings.PluginState.Off);
            HtmlView.Settings.SetSupportMultipleWindows(false);
            HtmlView.Settings.SetSupportZoom(false);
            HtmlView.Settings.SetGeolocationEnabled(false);
            // JavaScript must stay enabled because the onload callback in the page calls into
            // SearchJSInterface.
            HtmlView.Settings.JavaScriptEnabled = true;
            HtmlView.Settings.DomStorageEnabled = false;
            HtmlView.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            HtmlView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
            HtmlView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            SearchJSInterface sjs = new SearchJSInterface(this);

            // Heights reported through this event are kept in bodyHeight for the comparison in the
            // timeout handler.
            sjs.webViewHeightHandler += delegate (object sender, float f)
            {
                bodyHeight = f;
            };
            // f is the bottom of the content in CSS pixels. The WebView is shrunk only when the
            // content plus a margin, scaled by 1.5, is still below bodyHeight. For example, with
            // density 2 and f = 800, (800 + 54) * 1.5 = 1281, so it resizes only if bodyHeight >
            // 1281, and then to (800 + 55) * 2 = 1710 px high.
            sjs.webViewTimeoutHandler += delegate (object sender, float f)
            {
                if ((f + 27 * Resources.DisplayMetrics.Density) * 1.5f < bodyHeight)
                {
                    // JavaScript interface callbacks arrive off the UI thread, so the layout
                    // change is posted to the UI thread.
                    this.RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        var lp = HtmlView.LayoutParameters;

                        lp.Width = Resources.DisplayMetrics.WidthPixels;
                        lp.Height = (int)((f + 55) * Resources.DisplayMetrics.Density);
                        HtmlView.LayoutParameters = lp;

                        ProductsScroll.ComputeScroll();
                    }));

                }
            };

            // The name registered here must match the object name used in the page's onload
            // script.
            HtmlView.AddJavascriptInterface(sjs, "SearchJSInterface");
            HtmlView.LoadDataWithBaseURL(null, css + s + postfix, mime, encoding, null);
        }

        /// <summary>
        /// Starts at 0, so until a height is reported the resize test in the timeout handler cannot
        /// pass.
        /// </summary>
        float bodyHeight = 0;

        /// <summary>
        /// Besides drawing the button, this sets _mediaPlayerStopped to the opposite of playing.
        /// Any call with playing false therefore marks the sound as stopped, and SetSoundsPlaying
        /// then returns early until the play button clears the flag.
        /// </summary>
        private void SetPlayPauseButtonState(bool visible, bool playing)
        {
            FindViewById<View>(Resource.Id.SoundButton).BringToFront();
            PlayPauseButton.BringToFront();

            PlayPauseButton.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            PlayPauseButton.SetImageResource(playing ? Resource.Drawable.pause_btn : Resource.Drawable.play_btn);
            _mediaPlayerStopped = !playing;
        }

        MediaPlayer _mediaPlayer = null;

        /// <summary>
        /// NOFILE means the item has no sound. NONACTIVE is set by OnPause and read by OnResume and
        /// the prepare path. STOPPED is the state from which the play button restarts playback.
        /// </summary>
        enum State
        {
            UNKNOWN, INITING, WAITING, PREPARING, PLAYING, PAUSED, COMPLETED, STOPPED, NONACTIVE, NOFILE
        }


        State _mediaPlayerState = State.UNKNOWN;
        bool _mediaPlayerStopped = false;
        /// <summary>
        /// When true, caught playback errors are rethrown after logging instead of only being
        /// logged.
        /// </summary>
        bool _mediaPlayerTesting = false;

        /// <summary>
        /// Starts or restarts the item's sound after a delay given in milliseconds. OnCreate and
        /// Downloaded use the default of 2000, OnCompletion uses 3000 to loop, and the play button
        /// uses 10. A new MediaPlayer is created here, the asset is opened on a background task,
        /// and preparation is started back on the UI thread. OnPrepared does the actual start.
        /// </summary>
        private void SetSoundsPlaying(int pause = 2000)
        {
            int soundSource = GetSoundSource();
            // Items without a sound hide the button. The NOFILE state also makes OnPause skip its
            // player handling.
            if (soundSource == -1)
            {
                SetPlayPauseButtonState(false, false);
                _mediaPlayerState = State.NOFILE;
                return;
            }

            // The sound was stopped through the button state, so no new player is created.
            if (_mediaPlayerStopped)
            {
                _mediaPlayerState = State.STOPPED;
                return;
            }

            try
            {
                _mediaPlayerState = State.INITING;
                // StopPlayer sets the state to STOPPED, and the WAITING assignment below
                // overwrites it.
                StopPlayer();

                _mediaPlayer = new MediaPlayer();

                // The button shows the pause icon before playback has begun and clears
                // _mediaPlayerStopped.
                SetPlayPauseButtonState(true, true);
                _mediaPlayerState = State.WAITING;

                // The delay and the asset open run on a pool thread, so Thread.Sleep does not
                // block the UI.
                Task playTask = new Task(() =>
                {
                    try
                    {
                        //Поскольку страница повешивает главный поток, пришлось сделать задержку перед проигрыванием звука
                        System.Threading.Thread.Sleep(pause);

                        var isValidFile = false;

                        if (soundSource == 0)
                        {
                            // Sounds are bundled assets named after the item id, e.g.
                            // "map/sounds/42.mp3" for item 42.
                            var assets = this.Assets.OpenFd("map/sounds/" + VM.CurrentItem.Id + ".mp3");
                            _mediaPlayer.SetDataSource(assets.FileDescriptor, assets.StartOffset, assets.Length);
                            // SetDataSource has already taken the offset and length from the
                            // descriptor, so it is closed straight after.
                            assets.Close();

                            isValidFile = true;
                        }

                        if (isValidFile)
                        {

                            RunOnUiThread(() =>
                            {
                                try
                                {
                                    // This state is checked again on the UI thread because OnPause
                                    // may have run during the delay. In that case nothing is
                                    // prepared, and the state stays NONACTIVE so that OnResume
                                    // starts playback again.
                                    if (_mediaPlayerState != State.NONACTIVE)
                                    {
                                        if (!this.IsFinishing && !_mediaPlayerStopped)
                                        {
                                            _mediaPlayer.SetOnCompletionListener(this);
                                            _mediaPlayer.SetOnErrorListener(this);
                                            _mediaPlayer.SetOnPreparedListener(this);
                                            _mediaPlayerState = State.PREPARING;
                                            _mediaPlayer.PrepareAsync();
                                        }
                                        else
                                        {
                                            _mediaPlayerState = State.STOPPED;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Android.Util.Log.Warn(TAG, "", e);
                                    _mediaPlayerState = State.STOPPED;
                                    SetPlayPauseButtonState(true, false);
                                    if (_mediaPlayerTesting)
                                        throw e;
                                }
                            });
                        }
                        else
                        {
                            _mediaPlayerState = State.STOPPED;
                        }
                    }
                    catch (Exception e)
                    {
                        Android.Util.Log.Warn(TAG, "", e);
                        _mediaPlayerState = State.STOPPED;
                        SetPlayPauseButtonState(true, false);
                        if (_mediaPlayerTesting)
                            throw e;
                    }
                });
                playTask.Start();
            }
            catch (Exception e)
            {
                Android.Util.Log.Warn(TAG, "", e);
                _mediaPlayerState = State.STOPPED;
                SetPlayPauseButtonState(true, false);
                if (_mediaPlayerTesting)
                    throw e;
            }
        }

        /// <summary>
        /// Called by the player once PrepareAsync finishes. It runs the same NONACTIVE, finishing
        /// and stopped checks as the prepare step, because the user or the lifecycle may have acted
        /// while the player was preparing.
        /// </summary>
        public void OnPrepared(MediaPlayer mp)
        {
            if (_mediaPlayerState != State.NONACTIVE)
            {
                if (!this.IsFinishing && !_mediaPlayerStopped)
                {
                    // Requests audio focus before playback begins.
                    StopPlayers();
                    AudioManager audioManager = (AudioManager)GetSystemService(Context.AudioService);
                    int volume = audioManager.GetStreamVolume(Android.Media.Stream.Music);
                    int volumeMax = audioManager.GetStreamMaxVolume(Android.Media.Stream.Music);
                    Android.Util.Log.Debug(TAG, "volume " + volume + "/" + volumeMax);
                    // A music volume below half its maximum is raised to 75% of the maximum. For
                    // example, with a maximum of 15 and a volume of 5, 5/15 = 0.33, so the volume
                    // is set to (int)11.25 = 11. Passing 0 as the flags shows no volume UI.
                    if ((float)volume / (float)volumeMax < 0.5f)
                    {
                        float v = 0.75F;
                        audioManager.SetStreamVolume(Android.Media.Stream.Music, (int)(volumeMax * v), 0);
                        _mediaPlayer.SetVolume(1f, 1f);
                    }
                    _mediaPlayer.Start();
                    _mediaPlayerState = State.PLAYING;
                }
                else
                {
                    _mediaPlayerState = State.STOPPED;
                }
            }
        }

        /// <summary>
        /// Loops the sound: each completion schedules a new player after 3000 ms, unless
        /// _mediaPlayerStopped has been set in the meantime.
        /// </summary>
        public void OnCompletion(MediaPlayer mp)
        {
            _mediaPlayerState = State.COMPLETED;
            SetSoundsPlaying(3000);
        }

        /// <summary>
        /// Returning true marks the error as handled by this listener. Drawing the play icon also
        /// sets _mediaPlayerStopped, so the sound does not restart on its own.
        /// </summary>
        public bool OnError(MediaPlayer mp, MediaError what, int extra)
        {
            Android.Util.Log.Warn(TAG, what.ToString());
            _mediaPlayerState = State.STOPPED;
            SetPlayPauseButtonState(true, false);
            if (_mediaPlayerTesting)
                throw new Java.Lang.IllegalStateException(string.Format("Error ({0} {1})", what, extra));
            return true;
        }

        /// <summary>
        /// Requests lasting focus on the music stream with this activity as the focus listener.
        /// </summary>
        void StopPlayers()
        {
            AudioManager audioManager = ((AudioManager)this.GetSystemService(Context.AudioService));
            audioManager.RequestAudioFocus(this, Android.Media.Stream.Music, AudioFocus.Gain);
        }

        /// <summary>
        /// Ducks to 20% volume, pauses on a transient loss, stops and unregisters the media button
        /// receiver on a full loss, and restores full volume on gain. _mediaPlayerState is not
        /// changed by the first three cases, only by the exception path.
        /// </summary>
        public void OnAudioFocusChange(AudioFocus focusChange)
        {
            if (_mediaPlayer != null)
            {
                try
                {
                    switch (focusChange)
                    {
                        case AudioFocus.LossTransientCanDuck:
                            _mediaPlayer.SetVolume(0.2f, 0.2f);
                            break;
                        case AudioFocus.LossTransient:
                            _mediaPlayer.Pause();
                            break;
                        case AudioFocus.Loss:
                            _mediaPlayer.Stop();
                            ComponentName myEventReceiver = new ComponentName(this.PackageName, this.Class.Name);
                            ((AudioManager)this.GetSystemService(Context.AudioService)).UnregisterMediaButtonEventReceiver(myEventReceiver);
                            break;
                        case AudioFocus.Gain:
                            _mediaPlayer.SetVolume(1f, 1f);
                            break;
                    }
                }
                catch (Exception err)
                {
                    Android.Util.Log.Warn(TAG, "", err);
                    _mediaPlayerState = State.STOPPED;
                    SetPlayPauseButtonState(true, false);
                }
            }
        }

        /// <summary>
        /// Each press maps the current state to an action. PLAYING and PAUSED toggle the running
        /// player. STOPPED clears the stopped flag and restarts with a 10 ms delay. NOFILE keeps
        /// the button hidden.
        /// </summary>
        void OnPlayPauseButtonPressed()
        {
            switch (_mediaPlayerState)
            {
                case State.INITING:
                case State.WAITING:
                case State.PREPARING:
                case State.COMPLETED:
                    // Passing _mediaPlayerStopped as playing flips the flag. Pressed during
                    // WAITING with the flag false, it draws the play icon and sets the flag, so
                    // the UI-thread check in SetSoundsPlaying skips PrepareAsync and ends in
                    // STOPPED. A second press before that point flips it back.
                    SetPlayPauseButtonState(true, this._mediaPlayerStopped);
                    break;
                case State.PLAYING:
                    _mediaPlayer.Pause();
                    _mediaPlayerState = State.PAUSED;
                    SetPlayPauseButtonState(true, false);
                    break;
                case State.PAUSED:
                    _mediaPlayer.Start();
                    _mediaPlayerState = State.PLAYING;
                    SetPlayPauseButtonState(true, true);
                    break;
                case State.STOPPED:
                    _mediaPlayerStopped = false;
                    SetSoundsPlaying(10);
                    break;
                case State.NOFILE:
                    SetPlayPauseButtonState(false, false);
                    break;
                case State.UNKNOWN:
                case State.NONACTIVE:
                    Android.Util.Log.Warn(TAG, "play/pause pressed with state " + _mediaPlayerState);
                    break;
            }
        }

        /// <summary>
        /// Returns 0 (a bundled asset) when the item id is in AppSettings.ItemsWithSounds and -1
        /// otherwise. SetSoundsPlaying handles only these two values.
        /// </summary>
        int GetSoundSource()
        {
            if (AppSettings.ItemsWithSounds.Contains(VM.CurrentItem.Id))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Always records STOPPED. The player is stopped, released and dropped only while it is
        /// actually playing; otherwise _mediaPlayer is left as it is.
        /// </summary>
        void StopPlayer()
        {
            _mediaPlayerState = State.STOPPED;
            if (_mediaPlayer != null && _mediaPlayer.IsPlaying)
            {
                _mediaPlayer.Stop();
                _mediaPlayer.Release();
                _mediaPlayer = null;
            }
        }

        private void SetImageSlider()
        {

            // Entries whose third tuple element contains "icon" are never shown in the pager. In
            // the tuples built by Downloaded that element is the image caption. An empty list, or
            // a single icon entry, hides both the pager and the indicator.
            if (VM.Images.Count == 0 || (VM.Images.Count == 1 && VM.Images[0].Item3.Contains("icon")))
            {
                ImageGallery.Visibility = ViewStates.Gone;
                Indicator.Visibility = ViewStates.Gone;
                return;
            }

            // For example, [photo, icon] gives an adapter with one page, so the pager stays
            // visible and the indicator is hidden below.
            _galleryAdapter = new GalleryAdapter(this, VM.Images.Where(t => !t.Item3.Contains("icon")).ToList());
            // Tapping a page opens the full-screen viewer on the current pager index.
            _galleryAdapter.ClickEventHandler += ShowFullScreenImage;

            ImageGallery.Adapter = _galleryAdapter;

            if (_galleryAdapter.Count <= 1)
            {
                Indicator.Visibility = ViewStates.Gone;
                return;
            }

            Indicator.Visibility = ViewStates.Visible;
            // The indicator needs the adapter already set on the pager, so it is bound only after
            // the adapter assignment.
            Indicator.SetViewPager(ImageGallery);
        }

        private void SetColors()
        {
            // Colours come partly from numbered ColorFactory entries and partly from fixed hex
            // strings.
            RootView.SetBackgroundColor(ColorFactory.GetColor(2));

            if (GlobalSearchBar != null)
            {
                GlobalSearchBar.SetBackgroundColor(Android.Graphics.Color.ParseColor("#001661"));
            }

            HeaderView.SetTextColor(Android.Graphics.Color.ParseColor("#1C3585"));

            if (Indicator != null)
            {
                Indicator.PageColor = ColorFactory.GetColor(1);
            }
        }

        private void OnShareButtonClick(object sender, EventArgs args)
        {
            if (VM.CurrentItem != null)
            {
                Intent sendIntent = new Intent("android.intent.action.SEND");
                string text = "";

                text = VM.CurrentItem.Name + "\n" + AppSettings.ShareLink + "/";

                text += VM.CurrentItem.Id.ToString();

                sendIntent.PutExtra("android.intent.extra.TEXT", text);
                sendIntent.SetType("text/plain");
                string title = Resources.GetString(Resource.String.ShareDialogTitle);
                Intent chooserIntent = Intent.CreateChooser(sendIntent, title);

                if (sendIntent.ResolveActivity(this.ApplicationContext.PackageManager) != null)
                {
                    EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent
                                           ("Share button",
                                            VM.CurrentItem == null ? String.Empty : VM.CurrentItem.Name,
                                            null,
                                            null).Build());

                    StartActivity(chooserIntent);
                }
            }
        }

        /// <summary>
        /// Toggles the current item in favourites when favourites are enabled. The navigation
        /// hierarchy is rebuilt only when the favourites count moves between 0 and 1, for example
        /// after removing the last favourite or adding the first. Other additions and removals
        /// leave the drawer list unchanged.
        /// </summary>
        private void OnFavouritesButtonClick(object sender, EventArgs e)
        {
            if (AppSettings.FavouritesEnabled)
            {
                if (FavouritesController.Instance.isAddedToFavourites(this.VM.CurrentItem.CatId, this.VM.CurrentItem.Id))
                {
                    FavouritesController.Instance.Remove(this.VM.CurrentItem.CatId, this.VM.CurrentItem.Id);
                    if (FavouritesController.Instance.Count == 0)
                    {
                        try
                        {
                            VM.HierarhyUpdate();
                            this.RunOnUiThread(_navigationAadapter.NotifyDataSetChanged);
                        }
                        catch (Exception)
                        { }
                    }
                }
                else
                {
                    FavouritesController.Instance.Add(this.VM.CurrentItem.CatId, this.VM.CurrentItem.Id);
                    EasyTracker.GetInstance(this).Send(MapBuilder.CreateEvent
                        ("Favourite button",
                            VM.CurrentItem == null ? String.Empty : VM.CurrentItem.Name,
                            null,
                            null).Build());

                    if (FavouritesController.Instance.Count == 1)
                    {
                        try
                        {
                            VM.HierarhyUpdate();
                            // Failures in the rebuild or the adapter refresh are caught and
                            // ignored.
                            this.RunOnUiThread(_navigationAadapter.NotifyDataSetChanged);
                        }
                        catch (Exception)
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// The link navigation history is reset before the tapped entry is handled. A category
        /// entry becomes the model's current category, its TimesOpened is incremented, the search
        /// flags are cleared, and the screen leaves through base.OnBackPressed, bypassing this
        /// class's back handling. The drawer is closed afterwards in every case.
        /// </summary>
        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();

            var wrap = (ItemWrap)((ListView)sender).Adapter.GetItem(e.Position);
            if (wrap.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (wrap.value is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentItem = null;
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)wrap.value;
                Model.Instance.CurrentCategory.TimesOpened++;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                base.OnBackPressed();
            }

            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
        }

        /// <summary>
        /// Model.Instance.CurrentItem is set to the view model's item before the viewer opens. The
        /// pager index is passed so that the viewer opens on the same picture.
        /// </summary>
        public void ShowFullScreenImage()
        {
            if (VM.CurrentItem != null)
            {
                Intent intent = new Intent(this.ApplicationContext, typeof(FullScreenImageActivity));
                Model.Instance.CurrentItem = VM.CurrentItem;
                intent.PutExtra("CurrentImage", ImageGallery.CurrentItem);
                intent.PutExtra("PageTitle", VM.CurrentItem.Name);

                this.StartActivity(intent);
            }
        }

        /// <summary>
        /// Handles the view model's data-downloaded event on the UI thread and does nothing once
        /// the activity is finishing. On success the item is looked up again by id in the refreshed
        /// model. If it is gone, the screen goes back. If its CatId changed, the model is pointed
        /// at it with no category and the screen leaves. Otherwise images, HTML and sound are
        /// rebuilt.
        /// </summary>
        void Downloaded(bool result)
        {
            this.RunOnUiThread(() =>
            {
                if (this.IsFinishing)
                {
                    return;
                }
                if (result)
                {
                    this._navigationAadapter.NotifyDataSetChanged();

                    HideWaitDialog();
                    Galnoria_ItemsTM _currentItem = Model.Instance.Items.FirstOrDefault(t => t.Id == VM.CurrentItem.Id);

                    if (_currentItem == null)
                    {
                        OnBackPressed();
                        return;
                    }

                    // _currentItem was found by Id, so in practice only a CatId change makes this
                    // branch run.
                    if (_currentItem.Id != VM.CurrentItem.Id || _currentItem.CatId != VM.CurrentItem.CatId)
                    {
                        Model.Instance.CurrentItem = _currentItem;
                        Model.Instance.CurrentCategory = null;
                        base.OnBackPressed();
                        return;
                    }

                    VM.CurrentItem = _currentItem;
                    VM.Images = new System.Collections.ObjectModel.ObservableCollection<Tuple<int, string, string>>();

                    // Only images of Type "item" belonging to this item are used, in Ordering
                    // order. A negative image id makes GetImageUrl get true as its second
                    // argument, and a non-negative id gets false.
                    foreach (Galnoria_ImagesTM image in (Model.Instance.Images.Where(t => t.ItemId == VM.CurrentItem.Id && t.Type == "item")).OrderBy(t => t.Ordering))
                    {
                        if (image.Id >= 0)
                        {
                            VM.Images.Add(new Tuple<int, string, string>(image.Id, CatalogueForms.ImageUtils.GetImageUrl(image, false), image.Caption));
                        }
                        else
                        {
                            VM.Images.Add(new Tuple<int, string, string>(image.Id, CatalogueForms.ImageUtils.GetImageUrl(image, true), image.Caption));
                        }
                    }

                    SetHtmlView();
                    SetImageSlider();
                    SetSoundsPlaying();
                }
                else
                {
                    HideWaitDialog();
                    Toast.MakeText(this, Resource.String.NoConnection, ToastLength.Long).Show();
                }
            });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Subscribed here and removed in OnPause, so the handlers are attached only while the
            // screen is in the foreground and never stack up across resumes.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;
            VM.Resume();

            if (messageOrCallSend && AppSettings.ReturnToMainActivity)
            {
                messageOrCallSend = false;
                this.OnBackPressed();
            }

            // Coming back after back was pressed from a search reopens the search results instead
            // of resuming the item.
            if (Model.Instance.SearchController.WasInSearch && Model.Instance.SearchController.SearchBackPressed)
            {
                this.LoadSearchList();
            }
            else
            {
                // Only a player paused by OnPause is restarted. NOFILE and user-stopped states are
                // left alone.
                if (this._mediaPlayerState == State.NONACTIVE)
                {
                    SetSoundsPlaying();
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            HideWaitDialog();
            // The model is saved asynchronously on every pause without waiting for it to finish.
            Model.Instance.SaveToFileAsync(true);

            if (_mediaPlayerState != State.NOFILE)
            {
                try
                {
                    StopPlayer();
                }
                catch (Exception)
                {
                }
                // NONACTIVE makes a pending background prepare skip its work and tells OnResume to
                // start the sound again.
                _mediaPlayerState = State.NONACTIVE;
            }

            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;

            VM.Pause();
        }

        /// <summary>
        /// Without an accepted license, back moves the whole task to the background instead of
        /// leaving the screen. Otherwise it records search and scroll state, resets the model's
        /// current item and category to where the previous screen expects them, and then finishes.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!Model.Instance.IsLicenseAccepted)
            {
                this.MoveTaskToBack(true);
                return;
            }

            if (Model.Instance.SearchController.WasInSearch)
            {
                if (VM.CurrentItem == null || VM.CurrentItem.Id == Model.Instance.SearchController.SearchItemId)
                {
                    Model.Instance.SearchController.SearchBackPressed = true;
                }
            }

            if (Model.Instance.WebViewPositions == null)
            {
                Model.Instance.WebViewPositions = new Dictionary<int, int>();
            }

            // For items with IsLastPositionRemembered equal to 1, the scroll offset is stored per
            // item id, and an earlier value for the same id is overwritten.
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

            // CurrentItem.ParentId must be read before CurrentItem is cleared on the next line.
            // With no current category, the item's ParentId picks the category to return to.
            if (Model.Instance.CurrentCategory == null)
            {
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentItem.ParentId);
                Model.Instance.CurrentItem = null;
            }
            else
            {
                Model.Instance.CurrentItem = null;
            }

            // If the resulting category is one that CatalogueViewModel.ItemToGoThroughtCategory
            // returns an item for, the screen steps up one more level to its parent, so that
            // category is not shown again.
            if (CatalogueViewModel.ItemToGoThroughtCategory(Model.Instance.CurrentCategory) != null)
            {
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
            }

            if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
            {
                Model.Instance.LinkNavigationContoller.SetLastView();
            }

            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            // Forces a managed collection before the base teardown.
            GC.Collect();

            base.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();

            GC.Collect();
        }

        private void SlideViewPager()
        {
            int nextItem = ImageGallery.CurrentItem + 1;

            if (nextItem >= ImageGallery.Adapter.Count)
            {
                nextItem = 0;
            }

            ImageGallery.SetCurrentItem(nextItem, true);
        }

        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            // Reuses the recycled row when the list provides one and inflates a new row otherwise.
            // Each branch sets every property it touches, so a reused row carries nothing over
            // from its previous position.
            if (convertView == null)
            {
                convertView = this.LayoutInflater.Inflate(Resource.Layout.NavigationPanelItem, null);
            }
            TextView titleView = convertView.FindViewById<TextView>(Resource.Id.NavigationItemName);
            ImageView _btncatalog = convertView.FindViewById<ImageView>(Resource.Id.NavigationBtnCatalog);
            ImageView toFavouritesButtonView = convertView.FindViewById<ImageView>(Resource.Id.ToFavouritesButtonImageView);
            toFavouritesButtonView.Visibility = ViewStates.Gone;
            titleView.Visibility = ViewStates.Visible;

            // Row 0 gets the catalogue icon only when the full navigation list has more than one
            // entry. The refresh row gets the refresh icon, and other rows keep the icon's space
            // but hide it. The colour list maps the not-pressed state to colour 8 and the pressed
            // state to colour 9.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                titleView.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }));
                _btncatalog.Visibility = ViewStates.Visible;
                _btncatalog.SetImageResource(Resource.Drawable.BtnCatalog);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                titleView.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }));
                _btncatalog.Visibility = ViewStates.Visible;
                _btncatalog.SetImageResource(Resource.Drawable.icon_refresh);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                titleView.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } }, new int[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }));
                _btncatalog.Visibility = ViewStates.Invisible;
            }

            // A null name shows the emptyString resource instead of blank text.
            if (item.Name == null)
            {
                titleView.Text = this.Resources.GetString(Resource.String.emptyString);
            }
            else
            {
                titleView.Text = item.Name;
            }

            return convertView;
        }

        /// <summary>
        /// Reopens the results for the stored search query after clearing the model's current
        /// category and item. When SearchController.IsEmpty reports the query empty, a toast is
        /// shown instead.
        /// </summary>
        void LoadSearchList()
        {
            if (!Model.Instance.SearchController.IsEmpty(Model.Instance.SearchController.SearchQuery))
            {
                Intent searchIntent = new Intent(this, typeof(SearchResultActivity));
                searchIntent.PutExtra("query", Model.Instance.SearchController.SearchQuery);
                Model.Instance.CurrentCategory = null;
                Model.Instance.CurrentItem = null;
                this.StartActivity(searchIntent);
            }
            else
            {
                Toast.MakeText(this, "No results", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// The header is hidden when the item is missing, its name is blank, or its name matches
        /// the category name ignoring case. For example, category "Maps" and item "MAPS" give
        /// false.
        /// </summary>
        bool IsHeaderVisible(Galnoria_CategoriesTM currentCategory)
        {
            bool result = true;

            if (VM.CurrentItem == null)
            {
                result = false;
            }
            if (String.IsNullOrWhiteSpace(VM.CurrentItem.Name))
            {
                result = false;
            }
            if (currentCategory != null && currentCategory.Name.ToLower().Equals(VM.CurrentItem.Name.ToLower()))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The Menu key toggles the drawer once the license is accepted and the instruction read.
        /// It returns false after closing and true after opening; any other key, or a locked
        /// screen, falls through to the base handler.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.KeyCode == Keycode.Menu && Model.Instance.IsLicenseAccepted && Model.Instance.IsInstructionRead)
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

        void RemoveClickEvent(ImageButton b)
        {
            object eventClick = typeof(ImageButton).GetField("Click", System.Reflection.BindingFlags.NonPublic |
            System.Reflection.BindingFlags.Static).GetValue(b);
            System.ComponentModel.EventHandlerList list = (System.ComponentModel.EventHandlerList)b.GetType().GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(b, null);

            list.RemoveHandler(eventClick, list[eventClick]);
        }
    }
}
