/*
 * Shows one message on its own screen: its text, an image pager, a list of property rows, a
 * location map and the replies below it, with a side drawer for navigation. OnCreate puts the
 * shared model into a fixed state and saves it, inflates the layout and wires up the buttons and
 * the drawer. If the view model has no current message, it stops there; otherwise it fills every
 * section from the view model. The map is set up in two passes: SetMap first asks for the map
 * asynchronously, and OnMapReady stores the map and calls SetMap again to draw it. Replies move
 * through MessagesModel.Instance.CurrentMessage: opening a reply sets it and starts a new instance
 * of this screen, and going back sets it to the parent message.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Gms.Maps;
using Android.Net;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using CatalogueForms.ViewModel.Messages;

using DTO.Models;
using Android.Gms.Maps.Model;
using Android.Gms.Common;
using Model = CatalogueForms.Model;


using Google.Analytics.Tracking;
using Android.Support.V4.View;
using CatalogueForms.Droid.AsuncLoadImage;
using Android.Support.V4.Widget;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Android.Support.V4.Content;
using Android.Text.Style;
using Exception = Java.Lang.Exception;
using Orientation = Android.Widget.Orientation;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Locked to portrait with no title bar; implementing IOnMapReadyCallback lets the map fragment
    /// hand the GoogleMap back through OnMapReady.
    /// </summary>
    [Activity(Label = "Message info", ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class MessageInfoView : BaseFragmentActivity, IOnMapReadyCallback
    {
        #region Variables

        /// <summary>
        /// Backing field for VM; OnCreate assigns a new view model on every creation, so the lazy
        /// fallback in VM only matters for reads made before that.
        /// </summary>
        private MessageInfoViewModel _vm;

        private TextView _headerView;

        private Button _sendMail;
        private DK.Ostebaronen.Droid.ViewPagerIndicator.CirclePageIndicator _indicator;
        private ViewPager _imageGallery;
        private LinearLayout _propertyContainer;
        private TextView _htmlView;
        private LinearLayout _mapFragmentContainer;
        private LinearLayout _backButton;
        private LinearLayout _menuButton;
        private RelativeLayout _rootView;
        private GalleryAdapter _galleryAdapter;
        private LinearLayout _relatedItemsList;
        private ImageView _searchButton;
        private ScrollView _productsScroll;
        private RelativeLayout _imageGalleryBody;
        private RelativeLayout _globalSearchBar;
        private RelativeLayout _bottomPanel;
        /// <summary>
        /// Stays null until OnMapReady runs; SetMap uses this null check to choose between asking
        /// for the map and drawing on it.
        /// </summary>
        private GoogleMap _googleMap;
        private View _rightPanel;
        private ListView _navigationListView;
        private DrawerLayout _slidingPanel;
        private ObservableNavigationPanelAdapter _navigationAadapter;
        public int SearchCountValue;
        public int CurrentValue;
        private View _searchPanel;
        private EditText _searchPanelQuery;
        private TextView _searchCount;
        private ImageButton _searchPanelNext;
        private ImageButton _searchPanelPervious;
        private ImageButton _searchPanelClose;
        /// <summary>
        /// Request code shared by the reply launch in OnCreate and the check in OnActivityResult;
        /// both must use the same value.
        /// </summary>
        private const int REQUEST_CODE = 1;

        #endregion


        #region Fields

        /// <summary>
        /// Each view property looks its view up once and caches it in its field. Read before
        /// SetContentView, it returns null, and because null is not cached the lookup runs again on
        /// the next read.
        /// </summary>
        public ScrollView ProductsScroll
        {
            get { return _productsScroll ?? (_productsScroll = FindViewById<ScrollView>(Resource.Id.productsScroll)); }
        }

        public LinearLayout RelatedItemsList
        {
            get { return _relatedItemsList ?? (_relatedItemsList = FindViewById<LinearLayout>(Resource.Id.relatedItemsList)); }
        }

        public RelativeLayout RootView
        {
            get { return _rootView ?? (_rootView = FindViewById<RelativeLayout>(Resource.Id.RootView)); }
        }

        public LinearLayout BackButton
        {
            get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.back)); }
        }

        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menu)); }
        }

        public TextView HtmlView
        {
            get { return _htmlView ?? (_htmlView = FindViewById<TextView>(Resource.Id.html_text)); }
        }
        public LinearLayout PropertyContainer
        {
            get { return _propertyContainer ?? (_propertyContainer = FindViewById<LinearLayout>(Resource.Id.propertyContainer)); }
        }
        public ViewPager ImageGallery
        {
            get { return _imageGallery ?? (_imageGallery = FindViewById<ViewPager>(Resource.Id.imageGallery)); }
        }
        public DK.Ostebaronen.Droid.ViewPagerIndicator.CirclePageIndicator Indicator
        {
            get { return _indicator ?? (_indicator = FindViewById<DK.Ostebaronen.Droid.ViewPagerIndicator.CirclePageIndicator>(Resource.Id.indicator)); }
        }
        public Button SendMail
        {
            get { return _sendMail ?? (_sendMail = FindViewById<Button>(Resource.Id.sendMail)); }
        }

        /// <summary>
        /// Makes a view model on demand only if _vm is still null; after OnCreate this returns the
        /// instance made there.
        /// </summary>
        public MessageInfoViewModel VM
        {
            get { return _vm ?? (_vm = new MessageInfoViewModel()); }
        }

        public TextView HeaderView
        {
            get { return _headerView ?? (_headerView = FindViewById<TextView>(Resource.Id.header_text)); }
        }

        public LinearLayout MapFragmentContainer
        {
            get { return _mapFragmentContainer ?? (_mapFragmentContainer = FindViewById<LinearLayout>(Resource.Id.mapLayout)); }
        }

        public ImageView SearchButton
        {
            get { return _searchButton ?? (_searchButton = FindViewById<ImageView>(Resource.Id.search_button)); }
        }

        public RelativeLayout ImageGalleryBody
        {
            get { return _imageGalleryBody ?? (_imageGalleryBody = FindViewById<RelativeLayout>(Resource.Id.imageGalleryBody)); }
        }

        public RelativeLayout GlobalSearchBar
        {
            get { return _globalSearchBar ?? (_globalSearchBar = FindViewById<RelativeLayout>(Resource.Id.global_search_bar)); }
        }

        public RelativeLayout BottomPanel
        {
            get { return _bottomPanel ?? (_bottomPanel = FindViewById<RelativeLayout>(Resource.Id.bottomPanel)); }
        }

        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.itemsList)); }
        }

        public View RightPanel
        {
            get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel)); }
        }

        public DrawerLayout SlidingPanel
        {
            get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.SlidingPanel)); }
        }
       
        /// Search Panel

        public View SearchPanel
        {
            // Looked up as a LinearLayout but exposed as a View. The search controls below are
            // found inside this panel, so each of them needs the panel to be present in the
            // layout.
            get { return _searchPanel ?? (_searchPanel = FindViewById<LinearLayout>(Resource.Id.SearchPanel)); }
        }

        public EditText SearchEditQuery
        {
            get { return _searchPanelQuery ?? (_searchPanelQuery = SearchPanel.FindViewById<EditText>(Resource.Id.html_search_query)); }
        }

        public TextView SearchItemCount
        {
            get { return _searchCount ?? (_searchCount = SearchPanel.FindViewById<TextView>(Resource.Id.html_search_search_count)); }
        }

        public ImageButton SearchNext
        {
            get { return _searchPanelNext ?? (_searchPanelNext = SearchPanel.FindViewById<ImageButton>(Resource.Id.html_search_next)); }
        }

        public ImageButton SearchPrevious
        {
            get { return _searchPanelPervious ?? (_searchPanelPervious = SearchPanel.FindViewById<ImageButton>(Resource.Id.html_search_prev)); }
        }

        public ImageButton SearchClose
        {
            get { return _searchPanelClose ?? (_searchPanelClose = SearchPanel.FindViewById<ImageButton>(Resource.Id.html_search_close)); }
        }

        #endregion

        #region General implementation
        // Прячем клаву
        public void HideKeyboard(View view)
        {
            // The manager wrapper is disposed by the using block; the view passed in must be
            // attached to a window so that its WindowToken is valid.
            using (var inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService))
            {
                inputManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
        }
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Must run before the model is changed below, so that state lost while the app was
            // away is loaded first.
            InitCheckState();

            string messageId = Intent.GetStringExtra("ItemId");
            // Clears the current item and picks the category whose Id is 0 (null if there is
            // none), then saves that pair so a later restore comes back to this same state.
            Model.Instance.CurrentItem = null;
            Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault((t) => t.Id == 0);
            new CurrentStateHelper(ApplicationContext).SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);

            // Each creation gets a fresh view model and does not reuse the one from an earlier
            // instance.
            _vm = new MessageInfoViewModel();

            // The layout must be set before any lazy view property is read, because they all
            // search this activity's view tree.
            SetContentView(Resource.Layout.MessageInfoViewLayout);
            // The global search bar is hidden. Search button visibility is set again at the end of
            // OnCreate once a message is known.
            SearchButton.Visibility = ViewStates.Visible;
            GlobalSearchBar.Visibility = ViewStates.Gone;
            SetColors();
            // Routing the back button through OnBackPressed makes it restore the parent message
            // just as the hardware back key does.
            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // Toggles the right drawer: it closes if open and opens if closed.
            MenuButton.Click += (object sender, EventArgs e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);

            };

            // The drawer list leaves out the refresh entry. ToList builds a separate list, so
            // later changes to VM.NavigationList do not reach the adapter.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList());
            // The adapter calls this delegate to make or reuse each row view.
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;

            // With no current message the screen keeps only its header bar and drawer; content,
            // analytics and search setup below are all skipped.
            if (VM.CurrentMessage == null)
                return;

            SetImageSlider();
            if (AppSettings.FavouritesEnabled)
                SetFavouritesButtonState();
            SetHtmlView();

            // A message with no ParentId is top-level and gets the plain message title; one with a
            // ParentId gets the reply title.
            SetCustomTitle(!VM.CurrentMessage.ParentId.HasValue ? "Сообщение" : "Ответ на сообщение");

            HeaderView.Visibility = ViewStates.Visible;
            HeaderView.Text = VM.CurrentMessage.Author;

            // The reply panel is shown only for top-level messages, so a reply cannot be answered
            // from this screen.
            BottomPanel.Visibility = !VM.CurrentMessage.ParentId.HasValue ? ViewStates.Visible : ViewStates.Gone;
            BottomPanel.Click += (sender, args) =>
            {
                // Asks for location, storage, camera and phone-state permissions together. Only
                // when they are granted does it open the reply screen with the channel, this
                // message's Id as parent and the messages flag; the denial callback does nothing.
                PermissionHelper.Instance.GetPermission(this, new string[] { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.Camera, Android.Manifest.Permission.ReadPhoneState }, async () =>
                {
                    var ev = new Intent(this, typeof(global::CatalogueForms.Droid.Views.EmergencySituation));
                    ev.PutExtra("channel_id", VM.CurrentMessage.ChannelId);
                    ev.PutExtra("parent_id", VM.CurrentMessage.Id);
                    ev.PutExtra("messages", true);
                    // The new reply comes back through OnActivityResult, which adds it to the
                    // list.
                    StartActivityForResult(ev, REQUEST_CODE);
                }, () => { });
            };

            // Property rows, map and comments are built after the text and gallery; each fills its
            // own container.
            AddProperties();
            SetMap();

            SetComments();

            // Sends an app-view hit whose screen name includes the message Id, so each message is
            // tracked separately.
            EasyTracker.GetInstance(this).Send(MapBuilder.CreateAppView().Set("&cd", "Сообщение #" + VM.CurrentMessage.Id).Build());

            // Both search step buttons start disabled.
            SearchNext.Enabled = false;
            SearchPrevious.Enabled = false;

            // AppSettings.SearchInItem decides whether searching inside this message is offered.
            if (AppSettings.SearchInItem)
                SearchButton.Visibility = ViewStates.Visible;
            else
                SearchButton.Visibility = ViewStates.Gone;
        }

        private void InitCheckState()
        {
            // Sets the shared context holder only if it is empty, so an existing context is kept.
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }

            var helper = new CurrentStateHelper(ApplicationContext);

            // Loads the saved state only when the category or the item is missing, then saves
            // whatever is current back, so the stored pair matches the model.
            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
                helper.LoadCurrentState();

            helper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }

        private void ChangeMapState(GoogleMap map)
        {
        }

        /// <summary>
        /// The message text is assigned as plain text, with the size taken from FontUtils; no
        /// markup conversion is done here.
        /// </summary>
        private void SetHtmlView()
        {
            var styledDescription = VM.CurrentMessage.Text;
            HtmlView.TextSize = FontUtils.GetInfoTextSize();
            HtmlView.Text = styledDescription;
        }

        private void SetImageSlider()
        {
            // With no images the pager is hidden and nothing else in the gallery is set up.
            if (VM.Images.Count == 0)
            {
                ImageGallery.Visibility = ViewStates.Gone;
                return;
            }

            Indicator.Visibility = ViewStates.Visible;
            _galleryAdapter = new GalleryAdapter(this, VM.Images);
            // Tapping a gallery image opens the full-screen viewer at the current page.
            _galleryAdapter.ClickEventHandler += ShowFullScreenImage;
            ImageGallery.Adapter = _galleryAdapter;
            // The indicator is bound only after the pager has its adapter, so it can read the page
            // count.
            Indicator.SetViewPager(ImageGallery);

            // На один элемент при показе индикатора жуткий баг
            if (VM.Images.Count == 1)
                Indicator.Visibility = ViewStates.Gone;
        }

        private void SetMap()
        {   
            // First pass: ask the map fragment for the map and return. OnMapReady then stores the
            // map and calls SetMap again, which goes on past this block.
            if (_googleMap == null)
            {
                var mapFragment = FragmentManager.FindFragmentById<MapFragment>(Resource.Id.mapFragment);
                mapFragment.GetMapAsync(this);
                return;
            }

            var map = _googleMap;
            if (map != null)
            {
                // Turns off the toolbar, zoom controls, my-location button, rotation and tilt,
                // leaving a plain preview map.
                map.UiSettings.MapToolbarEnabled = false;
                map.UiSettings.ZoomControlsEnabled = false;
                map.UiSettings.MyLocationButtonEnabled = false;
                map.UiSettings.RotateGesturesEnabled = false;
                map.UiSettings.TiltGesturesEnabled = false;
            }
            ChangeMapState(map);
            //places locations

            double? lat = VM.CurrentMessage.Latitude2;
            // Prefers Latitude2/Longitude2 and falls back to Latitude/Longitude when the first
            // pair fails LocationUtils.IsValidLocation.
            double? lon = VM.CurrentMessage.Longitude2;
            if (!LocationUtils.IsValidLocation(lat, lon))
            {
                lat = VM.CurrentMessage.Latitude;
                lon = VM.CurrentMessage.Longitude;
            }

            if (LocationUtils.IsValidLocation(lat, lon))
            {
                // Earlier markers are cleared only when Google Play services reports Success.
                if (GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this) == ConnectionResult.Success)
                {
                    GC.Collect();
                    _googleMap.Clear();
                }
                var mapFragment = FragmentManager.FindFragmentById<MapFragment>(Resource.Id.mapFragment);
                var position = new LatLng(lat.Value, lon.Value);
                var marker = new MarkerOptions();
                marker.SetPosition(position);

                // Puts a single marker at the chosen coordinates.
                if (_googleMap != null)
                    _googleMap.AddMarker(marker);

                // The camera move runs on the main looper after 500 ms and reads _googleMap again
                // at that point. It centres on the marker at zoom 12, and a tap on the map opens
                // the full map screen with the same coordinates.
                new Handler(global::Android.OS.Looper.MainLooper).PostDelayed(() =>
                {
                    var map1 = _googleMap;
                    if (map1 != null)
                    {
                        map1.MyLocationEnabled = false;

                        map1.MoveCamera(CameraUpdateFactory.NewLatLngZoom(position, 12));
                        map1.MapClick += (sender, args) =>
                        {
                            var intent = new Intent(this, typeof(global::CatalogueForms.Droid.Views.MapView));
                            intent.PutExtra("Latitude", lat.Value);
                            intent.PutExtra("Longitude", lon.Value);
                            StartActivity(intent);
                        };
                    }
                }, 500);
            }
            else
            {
                // If neither coordinate pair is valid, the whole map section is hidden.
                MapFragmentContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Called by the map fragment once the map is ready; it stores the map and runs SetMap's
        /// drawing pass.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _googleMap = googleMap;
            SetMap();
        }

        /// <summary>
        /// Adds one row to PropertyContainer for each VM.Fields entry, in order. It returns true in
        /// every case, and OnCreate ignores the result.
        /// </summary>
        private bool AddProperties()
        {           
            foreach (var item in VM.Fields)
            {
                var row = LayoutInflater.Inflate(Resource.Layout.CatalogueListItem, null, false);
                var itemTitle = row.FindViewById<TextView>(Resource.Id.item_name_label);
                itemTitle.Text = item.value;
                itemTitle.Typeface = item.bold ? Typeface.DefaultBold : Typeface.Default;
                // Left padding is 5 dp turned into pixels: at density 2.0 that gives 10 px. The
                // other paddings are kept.
                itemTitle.SetPadding((int)(5 * Resources.DisplayMetrics.Density), itemTitle.PaddingTop, itemTitle.PaddingRight, itemTitle.PaddingBottom);

                var itemIcon = row.FindViewById<ImageView>(Resource.Id.item_icon);
                // Icons are two thirds of ListItemIconSize, cut to an int: a 48 px dimension gives
                // 32 px.
                var iconSize = (int)(Resources.GetDimension(Resource.Dimension.ListItemIconSize) / 1.5f);
                itemIcon.LayoutParameters = new LinearLayout.LayoutParams(iconSize, iconSize);

                // Icon source order: a drawable found by resource name first, then an image loaded
                // from the URL and keyed by the field id, and otherwise a transparent color so the
                // row keeps its spacing.
                if (!string.IsNullOrEmpty(item.iconResName))
                {
                    var resId = Resources.GetIdentifier(item.iconResName, "drawable", PackageName);
                    itemIcon.SetImageResource(resId);
                }
                else if (!string.IsNullOrEmpty(item.iconUrl))
                {
                    itemIcon.SetUrlDrawable(item.iconUrl, item.id);
                }
                else
                {
                    itemIcon.SetImageResource(Android.Resource.Color.Transparent);
                }

                PropertyContainer.AddView(row);
            }

            return true;
        }

        private void SetComments()
        {
            // Comments are added in view-model order. With none, the list keeps the visibility set
            // in the layout.
            if (VM.Comments != null && VM.Comments.Any())
            {
                RelatedItemsList.Visibility = ViewStates.Visible;
                foreach (var message in VM.Comments)
                {
                    RelatedItemsList.AddView(GetCommentView(message));
                }
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            // Handles only a successful result for this screen's request code that carries data.
            // The new message is looked up by msg_id, which defaults to 0 when missing, and is
            // inserted at index 0 so it appears at the top.
            if (requestCode == REQUEST_CODE && resultCode == Result.Ok && intent != null)
            {
                var commentId = intent.GetIntExtra("msg_id", 0);
                var comment = MessagesModel.Instance.Messages.FirstOrDefault(x => x.Id == commentId);
                if (comment != null)
                {
                    RelatedItemsList.Visibility = ViewStates.Visible;
                    RelatedItemsList.AddView(GetCommentView(comment), 0);
                }
            }

            // The base class is called for every result, including ones handled above.
            base.OnActivityResult(requestCode, resultCode, intent);
        }

        /// <summary>
        /// Builds one reply block with the author as name and header and the send time as an extra
        /// header. The time shows no year for the current year (dd.MM HH:mm) and a two-digit year
        /// otherwise (dd.MM.yy HH:mm).
        /// </summary>
        private FieldsContainer GetCommentView(global::DTO.Models.Message message)
        {
            var item = new FieldsContainer(this)
            {
                FieldType = "reply",
                FieldNameFormatted = message.Author,
                Name = message.Author
            };
            item.AddAdditionalHeader(message.RealSentDate.ToString(message.RealSentDate.Year == DateTime.Now.Year ? "dd.MM HH:mm" : "dd.MM.yy HH:mm"));
            item.AddField(message.Author, message.Text);

            // Tag takes a Java object, so the Id is wrapped in Java.Lang.Integer; CommentClick
            // reads it back with the matching cast.
            item.Tag = new Java.Lang.Integer(message.Id);
            item.Click += CommentClick;

            return item;
        }

        private void CommentClick(object sender, EventArgs e)
        {
            // If the sender is not a FieldsContainer, the tag is missing, or no message has that
            // Id, the code falls through to the not-found toast.
            var tag = (sender as FieldsContainer)?.Tag as Java.Lang.Integer;
            if (tag != null)
            {
                int commentId = (int)tag;
                var message = MessagesModel.Instance.Messages.FirstOrDefault(x => x.Id == commentId);
                if (message != null)
                {
                    // The current message is switched before the new instance of this screen
                    // starts, so the reply is current when that screen builds its view model.
                    MessagesModel.Instance.CurrentMessage = message;
                    StartActivity(typeof(MessageInfoView));
                    return;
                }
            }

            Toast.MakeText(this, "Сообщение не найдено", ToastLength.Short).Show();
        }

        private void SetColors()
        {
            // Background colors come from ColorFactory slots; the search bar uses a fixed hex
            // color.
            RootView.SetBackgroundColor(ColorFactory.GetColor(2));
            GlobalSearchBar.SetBackgroundColor(Color.ParseColor("#001661"));
            Indicator.PageColor = ColorFactory.GetColor(1);
            SendMail.SetBackgroundColor(ColorFactory.GetColor(1));

            // The first state set that matches is the one used: not pressed gives slot 6 and
            // pressed gives slot 7, so the order of the two lists must stay aligned.
            SendMail.SetTextColor(new ColorStateList(
                new[]
                {
                    new[]
                    {
                        -Android.Resource.Attribute.StatePressed
                    },
                    new[]
                    {
                        Android.Resource.Attribute.StatePressed
                    }
                },
                new[]
                {
                    (int) ColorFactory.GetColor(6),
                    (int) ColorFactory.GetColor(7)
                }));

            // Both states use the same color, so the menu button looks the same pressed or not;
            // the back button below is set up the same way.
            var states = new StateListDrawable();
            states.AddState(new[] { Android.Resource.Attribute.StatePressed },
                new ColorDrawable(Android.Graphics.Color.ParseColor("#1C3585")));
            states.AddState(new[] { -Android.Resource.Attribute.StatePressed },
                new ColorDrawable(Android.Graphics.Color.ParseColor("#1C3585")));
            MenuButton.SetBackgroundDrawable(states);

            var sstates = new StateListDrawable();
            sstates.AddState(new[] { Android.Resource.Attribute.StatePressed },
                new ColorDrawable(Android.Graphics.Color.ParseColor("#1C3585")));
            sstates.AddState(new[] { -Android.Resource.Attribute.StatePressed },
                new ColorDrawable(Android.Graphics.Color.ParseColor("#1C3585")));
            BackButton.SetBackgroundDrawable(sstates);
        }

        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The clicked entry is read from the adapter at the clicked position and must be an
            // ItemWrap, or the cast throws.
            ItemWrap itemWrap = (ItemWrap)((AdapterView)sender).Adapter.GetItem(e.Position);

            if (itemWrap.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (itemWrap.value is Galnoria_CategoriesTM)
            {
                // Choosing a category makes it current, raises its open count, clears both search
                // flags and leaves through OnBackPressed, so the screen below shows that category.
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)itemWrap.value;
                Model.Instance.CurrentCategory.TimesOpened++;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                OnBackPressed();
            }

            // After any click, the drawer closes if it is open.
            if (SlidingPanel.IsDrawerOpen(RightPanel))
                SlidingPanel.CloseDrawer(RightPanel);

        }

        public void ShowFullScreenImage()
        {
            if (VM.CurrentMessage != null)
            {
                // The viewer gets the messages flag, the pager's current page index and the title;
                // it does nothing while no message is current.
                var fullScreenIntent = new Intent(ApplicationContext, typeof(global::CatalogueForms.Droid.FullScreenImageActivity));
                fullScreenIntent.PutExtra("messages", true);
                fullScreenIntent.PutExtra("CurrentImage", ImageGallery.CurrentItem);
                fullScreenIntent.PutExtra("PageTitle", "Сообщение");
                StartActivity(fullScreenIntent);
            }
        }

        private void Downloaded(Boolean result)
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Handlers are added here and removed in OnPause, so each resume adds exactly one of
            // each.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;
            VM.Resume();

            // Coming back here after pressing back from search results opens the search results
            // again.
            if (Model.Instance.SearchController.WasInSearch && Model.Instance.SearchController.SearchBackPressed)
            {
                LoadSearchList();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;
            VM.Pause();
        }

        public override void OnBackPressed()
        {
            // Setting the parent as current before leaving means the screen below, which opened
            // this reply, finds its own message current again.
            MessagesModel.Instance.CurrentMessage = MessagesModel.Instance.ParentFor(VM.CurrentMessage);
            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            // Forces a managed garbage collection when the activity is destroyed, and again on low
            // memory below.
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

        /// <summary>
        /// Reuses convertView when given one and inflates a menu row otherwise. The first row, when
        /// VM.NavigationList has more than one entry, gets the rowGreen indicator; the refresh
        /// entry gets the refresh icon; other rows get an invisible indicator, which keeps its
        /// space.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.MainMenuPanelItem, null);
            }

            TextView viewTitle = convertView.FindViewById<TextView>(Resource.Id.item_name_label);
            ImageView indicator = convertView.FindViewById<ImageView>(Resource.Id.indicator);
            ImageView back = convertView.FindViewById<ImageView>(Resource.Id.back);

            back.Visibility = ViewStates.Gone;
            viewTitle.Visibility = ViewStates.Visible;

            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                viewTitle.SetTextColor(new ColorStateList(
                    new[] {
                        new [] { -Android.Resource.Attribute.StatePressed },
                        new [] { Android.Resource.Attribute.StatePressed }
                    },
                    new[] {
                        (int)ColorFactory.GetColor(8),
                        (int)ColorFactory.GetColor(9)
                    }));

                indicator.Visibility = ViewStates.Visible;
                indicator.SetImageResource(Resource.Drawable.rowGreen);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                viewTitle.SetTextColor(new ColorStateList(
                    new[] {
                        new [] { -Android.Resource.Attribute.StatePressed },
                        new [] { Android.Resource.Attribute.StatePressed }
                    },
                    new[] {
                        (int)ColorFactory.GetColor(8),
                        (int)ColorFactory.GetColor(9)
                    }));

                indicator.Visibility = ViewStates.Visible;
                indicator.SetImageResource(Resource.Drawable.ic_refresh);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                viewTitle.SetTextColor(new ColorStateList(
                    new[] {
                        new [] { -Android.Resource.Attribute.StatePressed },
                        new [] { Android.Resource.Attribute.StatePressed }
                    },
                    new[] {
                        (int)ColorFactory.GetColor(8),
                        (int)ColorFactory.GetColor(9)
                    }));

                indicator.Visibility = ViewStates.Invisible;
            }

            // An entry with no name is shown with the catalogue title string.
            if (item.Name == null)
                viewTitle.Text = Resources.GetString(Resource.String.CatalogueTitle);
            else
                viewTitle.Text = item.Name;

            return convertView;
        }

        private void LoadSearchList()
        {
            // With a non-empty query it clears the current category and item and opens the search
            // results for that query; otherwise it shows a "No results" toast.
            if (!Model.Instance.SearchController.IsEmpty(Model.Instance.SearchController.SearchQuery))
            {
                Intent intent = new Intent(this, typeof(SearchResultActivity));
                intent.PutExtra("query", Model.Instance.SearchController.SearchQuery);

                Model.Instance.CurrentCategory = null;
                Model.Instance.CurrentItem = null;

                this.StartActivity(intent);
            }
            else
            {
                Toast.MakeText(this, "No results", ToastLength.Long).Show();
            }
        }

        private void SetFavouritesButtonState()
        {
        }

        private void RemoveClickEvent(ImageButton b)
        {
            var fieldInfo = typeof(ImageButton).GetField("Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var value = fieldInfo.GetValue(b);
            var eventHandlerList = (System.ComponentModel.EventHandlerList)b.GetType().GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(b, null);
            eventHandlerList.RemoveHandler(value, eventHandlerList[value]);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
        }
        #endregion
    }
}
