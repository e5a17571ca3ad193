/*
 * Collects a problem report: message text, an optional category, up to five picked or photographed
 * images and videos, the user's location and a map marker, then sends them to a server. A
 * "messages" intent extra chooses between two paths: a message sent through
 * MessagesModel.DataService, or an item sent through Model.DataService and copied into
 * Model.Instance by CreateItem. Either path gets an Id from the server, then SendFile uploads the
 * attachments one by one, each callback starting the next, and LoadItem and ShowFinishDialog end
 * by returning the Id to the caller. MediaFiles, the grid adapter and the _cancelled flag are
 * shared by these callbacks, which may run after the user has cancelled or left.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.AsuncLoadImage;
using CatalogueForms.ViewModel;
using DTO;
using DTO.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Java.IO;
using Android.Net;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Content.PM;
using Android.Locations;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Widget;

using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;

using Java.Lang;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using Android.Gms.Maps.Model;
using System.Timers;

using ExternalPath = Android.Support.V4.Content.FileProvider;

using LocationUtils = CatalogueForms.Droid.LocationUtils;
using ItemNameBuilder = CatalogueForms.Droid.ItemNameBuilder;
using CatalogueForms.Droid.Adapters;

namespace CatalogueForms.Droid.Views
{
	/// <summary>
	/// SingleTask keeps one instance in its task, and FinishOnTaskLaunch makes the system finish
	/// this activity whenever the task is launched again from the launcher, so an unsent report is
	/// dropped then.
	/// </summary>
	[Activity(Label = "EM", Theme = "@android:style/Theme.Light.NoTitleBar",
		ScreenOrientation = ScreenOrientation.Portrait,
		LaunchMode = LaunchMode.SingleTask,
		FinishOnTaskLaunch = true)]
	public class EmergencySituation : BaseFragmentActivity, ILocationListener, ILocationSource, IOnMapReadyCallback
	{
		/// <summary>
		/// Tag for the debug log lines written by the location and map callbacks.
		/// </summary>
		private const string TAG = "Cyrarel";

		/// <summary>
		/// Each view property looks its view up on first access and keeps it in the backing field.
		/// None may be read before SetContentView in OnCreate; a null result is not kept, so a
		/// later read searches again.
		/// </summary>
		public Button SendBtn => _sendBtn ?? (_sendBtn = FindViewById<Button>(Resource.Id.emSendBtn));
		public Spinner StateSpinner => _stateSpinner ?? (_stateSpinner = FindViewById<Spinner>(Resource.Id.state_spinner));
		public ImageButton AddBtn => _addBtn ?? (_addBtn = FindViewById<ImageButton>(Resource.Id.emAddBtn));
		public ImageButton PhotoBtn => _photoBtn ?? (_photoBtn = FindViewById<ImageButton>(Resource.Id.emPhotoBtn));
		/// <summary>
		/// Null until OnMapReady stores the map, so InitMap and the other users of Map run only
		/// after that callback; OnLocationChanged checks for null because a fix can arrive first.
		/// </summary>
		public GoogleMap Map => _map;
		/// <summary>
		/// Not cached: every read asks the FragmentManager for the map fragment again.
		/// </summary>
		public MapFragment MapFrag => (MapFragment)FragmentManager.FindFragmentById(Resource.Id.map);
		public LinearLayout MapFragmentContainer => _mapFragmentContainer ?? (_mapFragmentContainer = FindViewById<LinearLayout>(Resource.Id.mapFragmentContainer));

		private Button _sendBtn;
		private Spinner _stateSpinner;
		private ImageButton _addBtn;
		private ImageButton _photoBtn;

		private GoogleMap _map;
		private LinearLayout _mapFragmentContainer;

		public DrawerLayout SlidingPanel => _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout));
		public LinearLayout BackButton => _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.btnBack));
		public LinearLayout MenuButton => _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.btnMenu));
		/// <summary>
		/// Created on first read; its NavigationList fills the side drawer.
		/// </summary>
		public ProductInfoViewModel VM => _vm ?? (_vm = new ProductInfoViewModel());
		public View RightPanel => _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel));
		public ListView NavigationListView => _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.rightPanel));

        private Android.Support.V4.Widget.DrawerLayout _slidingPanel;
        private Android.Widget.LinearLayout _backButton;
        private Android.Widget.LinearLayout _menuButton;
        private ProductInfoViewModel _vm;
        private Android.Views.View _rightPanel;

        private ObservableNavigationPanelAdapter _navigationAadapter;
        /// <summary>
        /// Backs the attachment grid and decides which attachments still count: its CheckFileToSend
        /// filters MediaFiles before the limit check and before upload.
        /// </summary>
        private Emergency_ImgGridView_Adapter _imageAdapter;
        private Android.Widget.ListView _navigationListView;

        /// <summary>
        /// Set once in OnCreate from the "messages" extra; it picks the message path or the item
        /// path in sending, uploading and finishing.
        /// </summary>
        private bool Messages = false;
		/// <summary>
		/// Set for a reply (non-zero "parent_id" in messages mode); InitMap then returns at once
		/// and the hidden map is never set up.
		/// </summary>
		private bool DoNotInitMaps = false;

		/// <summary>
		/// Spinner source with the placeholder category at index 0. The spinner adapter is built
		/// from this same list in the same order, so a spinner position is also an index here.
		/// </summary>
		private List<Emergency> Emergencies;
		private Emergency _currentEmergency;
		/// <summary>
		/// The two flags separate selections made by code from those made by the user; once
		/// _emergencySelectedManually is true it stays true for the life of the activity.
		/// </summary>
		private bool _emergencySelectedAutomatically = false;
		private bool _emergencySelectedManually = false;

        /// <summary>
        /// Set in OnDestroy; the server callbacks and LoadItem return early once it is true, so
        /// they stop updating a finished activity.
        /// </summary>
        private bool _cancelled;
        /// <summary>
        /// Attachments in the order added. Entries are pruned against the grid, filled with bytes
        /// and flagged sent or failed during upload, and removed all at once by the wait dialog's
        /// cancel button.
        /// </summary>
        private List<FileToSend> MediaFiles;
        public class FileToSend
        {
            public int index;
            public string name;
            public byte[] data;
            public bool isSent;
            public bool isError;
            public Android.Net.Uri uri;
        }

		/// <summary>
		/// Last fix reported by the map's my-location layer; the send handler replaces it with
		/// LocationUtils.GetCurrentLocation when it is not valid.
		/// </summary>
		private Location _currentLocation;
		private EditText _messageText;
		private Button SendEmergency;
		private GridView gridView;

		
		private ProgressDialog progressDialog;

		/// <summary>
		/// Request codes that tell the gallery result from the camera result in OnActivityResult.
		/// </summary>
		public const int pickImageRequestCode = 1100;
		public const int makePhotoRequestCode = 1101;

		/// <summary>
		/// The single map marker and its position. _markerPosition is sent as the second coordinate
		/// pair and gives the item's coordinates in CreateItem.
		/// </summary>
		Android.Gms.Maps.Model.Marker _marker;
		Android.Gms.Maps.Model.LatLng _markerPosition;

		/// <summary>
		/// Server copy of the sent message in messages mode. File uploads append server file names
		/// to its Icons, and LoadItem then adds it to MessagesModel.
		/// </summary>
		private DTO.Models.Message _message;

        /// <summary>
        /// The first point is the south-west corner and the second is the north-east corner.
        /// </summary>
        private LatLngBounds countryBounds = new Android.Gms.Maps.Model.LatLngBounds(new LatLng(51.254612, 23.173578), new LatLng(56.172209, 32.749402));

        /// <summary>
        /// Order matters here: SetContentView must run before any view property is read, and
        /// InitWaitDialog before anything can show the wait dialog. The map itself arrives later
        /// through OnMapReady.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.EmergencySituation);

            // A missing Intent or extra gives false, which selects the item path.
            Messages = Intent != null && Intent.GetBooleanExtra("messages", false);
            
            InitWaitDialog();

			SetCustomTitle("Сообщить о проблеме");
            MapFrag.GetMapAsync(this);
            _messageText = FindViewById<EditText>(Resource.Id.emText);

			gridView = FindViewById<GridView>(Resource.Id.gridview);
            SendBtn.Click += SendEmergencySituation_Click;
            // Opens a chooser for images and videos; the pick returns to OnActivityResult under
            // pickImageRequestCode. With five attachments still in the grid the tap does nothing.
            AddBtn.Click += delegate
            {
                if (!IsAvailableAddFile()) return;
                Intent intent = new Intent();
                intent.SetType("image/* video/*");
                intent.SetAction(Intent.ActionGetContent);
                StartActivityForResult(Intent.CreateChooser(intent, "Select Picture"), pickImageRequestCode);
            };
            PhotoBtn.Click += delegate
            {
                if (!IsAvailableAddFile()) return;
                // Every photo gets a new file name built from a fresh Guid, and photoFile keeps
                // that file so OnActivityResult can attach it once the camera returns.
                Java.IO.File cachedir = Droid.PathUtil.GetCacheDir(this);
                Intent cameraIntent = new Intent(MediaStore.ActionImageCapture);
                photoFile = new Java.IO.File(cachedir, string.Format("msg_{0}.jpg", Guid.NewGuid()));

                // From API 21, the camera receives a content Uri from the FileProvider whose
                // authority is the package name plus ".provider". Older versions receive a plain
                // file Uri.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    cameraIntent.PutExtra(MediaStore.ExtraOutput, ExternalPath.GetUriForFile(this, this.PackageName + ".provider", photoFile));
                }
                else
                {
                    cameraIntent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(photoFile));
                }
                
                // The camera writes into photoFile; its result comes back under
                // makePhotoRequestCode.
                StartActivityForResult(cameraIntent, makePhotoRequestCode);
            };

            _imageAdapter = new Emergency_ImgGridView_Adapter(this);
            gridView.Adapter = _imageAdapter;
            // Five columns, so the limit of five attachments fills exactly one row.
            gridView.NumColumns = 5;

            if (Messages)
            {
                // ToList makes a new list, so inserting the placeholder below leaves
                // MessagesModel's list unchanged.
                Emergencies = MessagesModel.Instance.ActiveEmergencies.ToList();
                // The empty entry at position 0, with Id 0, means no category. It is sent as null
                // further down.
                Emergencies.Insert(0, Emergency.Empty());
                _currentEmergency = Emergencies[0];
                _emergencySelectedAutomatically = true;
                var adapter = new ObservableNavigationPanelAdapter(Emergencies.Cast<IViewItem>().ToList());
                adapter.GetTemplate = UpdateSpinnerTemplate;
                // A non-zero "parent_id" marks a reply: map, attach buttons and menu are hidden
                // and the spinner is never set up, so the category stays the placeholder and is
                // sent as null.
                if (Intent != null && Intent.GetIntExtra("parent_id", 0) != 0)
                {
                    MapFragmentContainer.Visibility = ViewStates.Gone;
                    AddBtn.Visibility = ViewStates.Gone;
                    PhotoBtn.Visibility = ViewStates.Gone;
                    FindViewById(Resource.Id.panelMenu).Visibility = ViewStates.Invisible;
                    DoNotInitMaps = true;
                }
                else
                {
                    // The spinner is shown only for a new message; for a reply it stays hidden.
                    StateSpinner.Visibility = ViewStates.Visible;
                    StateSpinner.Adapter = adapter;
                    StateSpinner.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs args)
                    {
                        _currentEmergency = Emergencies[args.Position];
                        // Calling SetSelection in code also raises ItemSelected. The flag is set
                        // before each such call, and starts true for the first selection made when
                        // the adapter is set, so only a change the user makes counts as manual.
                        if (!_emergencySelectedAutomatically)
                        {
                            _emergencySelectedManually = true;
                        }
                        _emergencySelectedAutomatically = false;
                    };
                    _messageText.AfterTextChanged += delegate (object sender, Android.Text.AfterTextChangedEventArgs args)
                    {
                        // The category is guessed from the text only until the user picks one by
                        // hand. After that, typing no longer changes the selection.
                        if (!_emergencySelectedManually)
                        {
                            // The model guesses a category from the whole text, given the current
                            // category's Id. A guess whose Id is missing from Emergencies (index
                            // -1), or that is already selected, leaves the spinner as it is.
                            var emergency = MessagesModel.Instance.GetEmergencyForText(_messageText.Text, _currentEmergency.Id);
                            var index = Emergencies.FindIndex(x => x.Id == emergency.Id);
                            if (index != -1 && index != StateSpinner.SelectedItemPosition)
                            {
                                _emergencySelectedAutomatically = true;
                                StateSpinner.SetSelection(index);
                            }
                        }
                    };
                }
            }
            
            // The header back button behaves exactly like the hardware back key, including the
            // model updates in OnBackPressed.
            BackButton.Click += delegate
            {
                OnBackPressed();
            };

            // Toggles the right-hand drawer, as the hardware menu key does in OnKeyDown.
            MenuButton.Click += delegate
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

            if (NavigationListView != null)
            {
                // The refresh entry is left out of this menu.
                _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList());

                _navigationAadapter.GetTemplate = UpdateNavigationTemplate;

                NavigationListView.Adapter = _navigationAadapter;

                NavigationListView.ItemClick += navigationList_ItemClick;

            }

			// Created last in OnCreate; it is used only from click handlers and activity results,
			// which run after OnCreate returns.
			MediaFiles = new List<FileToSend>();

			// The keyboard stays hidden when the screen opens, even though OnResume gives the text
			// field focus.
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
		}

		/// <summary>
		/// Row view for the category spinner. A recycled convertView is reused, and every field is
		/// set again on each call so no value from an earlier row remains.
		/// </summary>
		private View UpdateSpinnerTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.ObservableNavigationItemForEmergency, null);
            }

            var image = convertView.FindViewById<ImageView>(Resource.Id.messageIcon);
            var emergency = item as Emergency;
            // Invisible rather than Gone keeps the icon's space, so the placeholder's name lines
            // up with the other rows.
            image.Visibility = emergency?.Id == 0 ? ViewStates.Invisible : ViewStates.Visible;
            if (emergency?.Icon != null)
            {
                // The icon cache is keyed by the negated category Id. The loader drawable is shown
                // only while that key is not cached yet.
                if (!UrlImageCache.Instance.Contains(-emergency.Id))
                {
                    image.SetImageDrawable(ImageUtils.Color(Resources.GetDrawable(Resource.Drawable.img_loader), Color.ParseColor("#355ba9")));
                }
                image.SetUrlDrawable(CatalogueForms.ImageUtils.GetMessagesIconUrl(emergency.Icon), -emergency.Id);
            }
            else
            {
                // A category without an icon shows the tinted loader drawable, the same one shown
                // while an icon downloads.
                image.SetImageDrawable(ImageUtils.Color(Resources.GetDrawable(Resource.Drawable.img_loader), Color.ParseColor("#355ba9")));
            }

            var name = convertView.FindViewById<TextView>(Resource.Id.txtTitle);
            // The name goes through ItemNameBuilder.GetCategoryName; for an item that is not an
            // Emergency the name passed is null.
            name.Text = ItemNameBuilder.GetCategoryName(emergency?.Name);

            return convertView;
        }

		/// <summary>
		/// The base method is not called, so this activity saves no view or fragment state.
		/// </summary>
		protected override void OnSaveInstanceState(Bundle outState)
		{
		}

        private bool IsAvailableAddFile()
        {
            // Files no longer in the grid are dropped first, so the limit of five counts only the
            // files still attached. The limit matches the five grid columns.
            MediaFiles = MediaFiles.Where(media => { return _imageAdapter.CheckFileToSend(media.uri); }).ToList();
            // Example: with five files attached and one removed from the grid, pruning leaves four
            // and the method returns true; with all five still shown it returns false.
            if (MediaFiles != null && MediaFiles.Count == 5)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each resume asks for one low-power coarse fix, but only on devices that list the GPS
        /// provider; the fix arrives in OnLocationChanged and is passed on to the map.
        /// </summary>
        protected override void OnResume()
		{
			base.OnResume();
            if(ApplicationContext != null)
            {
                try
                {
                    using (LocationManager locationManager = (LocationManager)GetSystemService(LocationService))
                    {
                        if (locationManager.AllProviders.IndexOf(LocationManager.GpsProvider) >= 0)
                        {
                            locationManager.RequestSingleUpdate(new Criteria()
                            {
                                PowerRequirement = Power.Low,
                                Accuracy = Accuracy.Coarse,
                            }, this, null);
                        }
                    }
                }
                catch (System.Exception ex) { }
                
            }
			// Gives the text field focus on every resume.
			if (_messageText != null)
				_messageText.RequestFocus();
		}

		void RequestLocation()
		{
			using (LocationManager locationManager = (LocationManager)GetSystemService(LocationService))
			{
				locationManager.RequestSingleUpdate(new Criteria()
				{
					PowerRequirement = Power.Low,
					Accuracy = Accuracy.Coarse,
				}, this, null);
			}
		}

		/// <summary>
		/// Removes this listener before pausing, so no fixes arrive while the activity is in the
		/// background.
		/// </summary>
		protected override void OnPause()
		{
			using (LocationManager locationManager = (LocationManager)GetSystemService(LocationService))
			{				
				locationManager.RemoveUpdates(this);
			}
			base.OnPause();
		}
        Java.IO.File photoFile;
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Android.Content.Intent data)
        {
            try
            {
                if ((requestCode == pickImageRequestCode) && (resultCode == Result.Ok) && data != null)
                {
                    // This call is made only for its pruning, so the index given to the new file
                    // below matches the grid.
                    IsAvailableAddFile();
                    // The path is found in three steps: the resolved path (asking for a video path
                    // when the Uri's scheme-specific part contains "video"), then a temporary
                    // copy, then the Uri's own path. SendFile repeats this chain.
                    string path = Droid.PathUtil.GetPathToImage(data.Data, this, data.Data.SchemeSpecificPart.Contains("video"));
                    if(path == null)
                    {
                        path = Droid.PathUtil.GetTempPathToImage(data.Data, this);
                    }
                    if(path == null)
                    {
                        path = data.Data.Path;
                    }
                    // A file counts as a duplicate when its Uri path equals that of an attached
                    // file.
                    if (MediaFiles.FirstOrDefault(t => t.uri.Path == data.Data.Path) == null)
                    {
                        // The reader is only opened, never read: a path that cannot be opened
                        // throws here, before anything is added.
                        using (StreamReader reader = new StreamReader(path))
                        {
                            // Example: "/storage/emulated/0/DCIM/a.jpg" gives "a.jpg"; a path
                            // without '/' gives LastIndexOf -1, start 0, and so the whole path.
                            string filename = path.Substring(path.LastIndexOf('/') + 1);
                            MediaFiles.Add(new FileToSend
                            {
                                name = filename,
                                index = _imageAdapter.Count,
                                uri = data.Data
                            });
                        }
                        // A video is shown with the generic video drawable rather than a
                        // thumbnail. It is recognised by "video" in the Uri or ".mp4" in the
                        // resolved path.
                        if (data.Data.SchemeSpecificPart.Contains("video") || path.Contains(".mp4"))
                        {
                            _imageAdapter.SetDrawable(Emergency_ImgGridView_Adapter.ResourceToUri(this, Resource.Drawable.video), data.Data);
                        }
                        else
                        {
                            _imageAdapter.SetDrawable(data.Data);
                        }
                        _imageAdapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        new AlertDialog.Builder(this)
                        .SetTitle("Добавление файла")
                        .SetMessage("Вы уже прикрепили этот файл.")
                        .SetPositiveButton("ОК", (sender, args) =>
                        {

                        })
                        .SetCancelable(false)
                        .Show();
                    }
                    
                }
                else if ((requestCode == makePhotoRequestCode) && (resultCode == Result.Ok) && photoFile != null)
                {
                    // The camera branch has no duplicate check, since each photo has a new file
                    // name, and the limit was checked before the camera started. The grid and the
                    // upload use a file Uri on every API level.
                    string filename = photoFile.Name;
                    MediaFiles.Add(new FileToSend
                    {
                        name = filename,
                        index = _imageAdapter.Count,
                        uri = Android.Net.Uri.FromFile(photoFile)
                    });
                    _imageAdapter.SetDrawable(Android.Net.Uri.FromFile(photoFile));
                    _imageAdapter.NotifyDataSetChanged();
                }
            }
            catch(System.Exception ex)
            {

            }
        }

		/// <summary>
		/// The hardware menu key toggles the drawer; other keys go to the base handler.
		/// </summary>
		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (e.KeyCode == Keycode.Menu)
			{
				if (SlidingPanel.IsDrawerOpen(RightPanel))
				{
					SlidingPanel.CloseDrawer(RightPanel);
					// Closing the drawer returns false, while opening it returns true.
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
		/// Before leaving, the shared model is adjusted: category 54 items get the same Ordering
		/// increase as in CreateItem, the current item is cleared, and the current category and
		/// link navigation are stepped back.
		/// </summary>
		public override void OnBackPressed()
		{
			var list1 = Model.Instance.Items.ToList().Where(t => t.CatId.Equals(54)).ToList();
			if(list1.Count != 0)
			{
				list1.ForEach(t => t.Ordering += 1);
			}


			Model.Instance.CurrentItem = null;
			// When the current category is passed through to an item, going back moves up to its
			// parent category.
			if (CatalogueViewModel.ItemToGoThroughtCategory(Model.Instance.CurrentCategory) != null)
			{
				// If the parent Id matches no category, FirstOrDefault yields null and the current
				// category becomes null.
				Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
			}

			// Returning after a link transition restores the view saved before it.
			if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
			{
				Model.Instance.LinkNavigationContoller.SetLastView();
			}

			base.OnBackPressed();
		}

        /// <summary>
        /// The map calls this after SetLocationSource(this); the listener is kept so
        /// OnLocationChanged can pass fixes to the map. Deactivate leaves it in place.
        /// </summary>
        public void Activate(ILocationSourceOnLocationChangedListener listener)
        {
            this._mapLocationListener = listener;
        }

        public void Deactivate()
        {

        }
        Android.Gms.Maps.ILocationSourceOnLocationChangedListener _mapLocationListener;

		/// <summary>
		/// Runs from OnMapReady. It is skipped for replies and also when Play Services are not
		/// available, which leaves the map without handlers or settings.
		/// </summary>
		private void InitMap()
		{
			if (DoNotInitMaps)
				return;
			// SetMap clears every marker from the map, so the reference is dropped and OnMapClick
			// adds a new marker on the next placement.
			_marker = null;
			try
			{
				MapsInitializer.Initialize(ApplicationContext);
			}
			catch (GooglePlayServicesNotAvailableException e)
			{
				return;
			}
            // Bounds can be applied to the camera only after the map has a size. Posting to the
            // decor view runs this after layout. The padding is 20 pixels.
            Window.DecorView.Post(() => {
                Map.MoveCamera(CameraUpdateFactory.NewLatLngBounds(countryBounds, 20));
            });
            // A tap moves the marker; a my-location change goes to OnMyLocationChanged, which
            // places the first marker and records the location.
            Map.MapClick += delegate (object sender, GoogleMap.MapClickEventArgs args)
            {
                OnMapClick(args.Point);
            };
            Map.MyLocationChange += delegate (object sender, GoogleMap.MyLocationChangeEventArgs args)
            {
                OnMyLocationChanged(args.Location);
            };

            // Rotation, tilt, toolbar and compass are off; zoom controls and the my-location layer
            // with its button are on, and that layer raises MyLocationChange.
            Map.UiSettings.RotateGesturesEnabled = false;
            Map.UiSettings.TiltGesturesEnabled = false;
            Map.UiSettings.MapToolbarEnabled = false;
            Map.UiSettings.MyLocationButtonEnabled = true;
            Map.MyLocationEnabled = true;
            Map.UiSettings.ZoomControlsEnabled = true;
            Map.UiSettings.CompassEnabled = false;

            Map.MapType = GoogleMap.MapTypeNormal;
            SetMap();
		}

		private void SetMap()
		{
			Map.Clear();
		}

		/// <summary>
		/// Receives the single fix requested in OnResume. A null fix is ignored.
		/// </summary>
		public async void OnLocationChanged(Location location)
		{
			if (location == null)
			{
                return;
			} 
            else
            {
                // Each new fix makes this activity the map's location source and passes the fix on
                // to the map.
                Map?.SetLocationSource(this);

                _mapLocationListener?.OnLocationChanged(location);
                 Log.Debug(TAG, "Got location update: " + "" + location.Accuracy);
            }
			
		}

		public void OnProviderDisabled(string provider)
		{

		}

		public void OnProviderEnabled(string provider)
		{

		}

		public void OnStatusChanged(string provider, Android.Locations.Availability status, Bundle extras)
		{

		}

		/// <summary>
		/// Handles MyLocationChange. Only a first fix with no marker yet places the marker and
		/// centres the camera; later fixes only update _currentLocation, so this method does not
		/// move a marker the user placed. The handler does not use the return value.
		/// </summary>
		public bool OnMyLocationChanged(Location location)
		{
			// Если текущая позиция не определена и это первоначальное определение координат
			if(_currentLocation == null && _markerPosition == null)
			{
				LatLng latLng = new LatLng(location.Latitude, location.Longitude);
				
				// Устанавливаем маркер на первоначальные координаты

				OnMapClick(latLng);
				
				// MoveCamera jumps to the point, then AnimateCamera zooms to level 14 around it.
				Map.MoveCamera(CameraUpdateFactory.NewLatLng(latLng));
				Map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 14));
			}
			_currentLocation = location;

			// One fix is enough, so updates are stopped after each one.
			using (LocationManager locationManager = (LocationManager)GetSystemService(LocationService))
			{
				locationManager.RemoveUpdates(this);
			}
			Log.Debug(TAG, "OnMyLocationChanged: " + "" + location.Accuracy);
            return true;
		}

		/// <summary>
		/// Shared by map taps, the first location fix and the send handler's fallback. A null point
		/// is only logged.
		/// </summary>
		public void OnMapClick(LatLng point)
		{
			if (point != null)
			{
				Log.Debug(TAG, "OnMapClick: " + point.Latitude.ToString() + " " + point.Longitude.ToString());
				// One marker is created and then moved, so the map never shows more than one.
				if (_marker == null)
				{
					MarkerOptions marker = new MarkerOptions();
					marker.SetPosition(point);
					_marker = Map.AddMarker(marker);
				}
				_marker.Position = point;
				_markerPosition = point;
			}
			else
			{
				Log.Debug(TAG, "OnMapClick: point is null");
			}
		}

		/// <summary>
		/// itemId is the server Id of the message or item just created; every file is uploaded
		/// against it.
		/// </summary>
		private void SendFile(int itemId)
		{
            List<FileToSend> tempList = new List<FileToSend>();
            MediaFiles.ForEach(t =>
            {
                // Only files still shown in the grid are sent; a file the grid no longer accepts
                // is left out of the upload chain.
                if (_imageAdapter.CheckFileToSend(t.uri))
                {
                    tempList.Add(t);
                }
            });

            // Files go one at a time. Each callback below calls SendFile again, and the chain ends
            // here when no unsent file is left. That path then saves the result through LoadItem
            // and closes the wait dialog.
            var fileData = tempList.Where(t => !t.isSent).FirstOrDefault();
			if (fileData == null)
			{
				LoadItem(itemId);
				HideWaitDialog();
				return;
            }

            // Same three-step path lookup as in OnActivityResult.
            string path = Droid.PathUtil.GetPathToImage(fileData.uri, this, fileData.uri.SchemeSpecificPart.Contains("video"));
            if (path == null)
            {
                path = Droid.PathUtil.GetTempPathToImage(fileData.uri, this);
            }
            if (path == null)
            {
                path = fileData.uri.Path;
            }
            try
            {
                // The whole file is read into memory; data and name are filled only now, right
                // before this file's upload.
                using (StreamReader reader = new StreamReader(path))
                {
                    byte[] arrByte = null;
                    using (var ms = new MemoryStream())
                    {
                        reader.BaseStream.CopyTo(ms);
                        arrByte = ms.ToArray();
                        // The name becomes the last path segment, e.g. "IMG_1.jpg", and this is
                        // the name sent to the server.
                        string filename = path.Substring(path.LastIndexOf('/') + 1);



                        fileData.data = arrByte;
                        fileData.name = filename;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A read failure skips this file's upload; the rest of the chain goes on from the
                // posted callback.
                RunOnUiThread(() =>
                {
                    if (_cancelled)
                        return;
                    // The cancel button clears MediaFiles, so a callback that arrives afterwards
                    // finds the file missing and does not mark it or show a toast.
                    if(MediaFiles.Contains(fileData))
                    {
                        _imageAdapter.SetDrawableStatus(fileData.uri, fileData.uri, true);
                        Toast.MakeText(this, "Произошла ошибка при отправке файла", ToastLength.Short).Show();
                        // A file that cannot be read is marked sent with an error so the next call
                        // moves on to the following file instead of trying it again.
                        fileData.isSent = true;
                        fileData.isError = true;
                    }
                    
                    SendFile(itemId);
                });
                return;
            }
            // Shows the file being sent in the wait dialog and keeps the send button disabled
            // during the upload.
            RunOnUiThread(() =>
			{
				if (_cancelled)
					return;
				SetWaitDialogText("Отправка файла: " + fileData.name);
				SendBtn.Text = "Отправка файла";
				SendBtn.Enabled = false;
			});



			// Messages use MessagesModel.DataService with the user's code and expect a string
			// reply, the server's file name; items use Model.DataService and expect a bool.
			if (Messages)
			{
				MessagesModel.DataService.SendFile(new RequestCallback<string>((x) =>
				{
					RunOnUiThread(() =>
					{
						if (_cancelled)
							return;
						if (MediaFiles.Contains(fileData))
						{
							_imageAdapter.SetDrawableStatus(fileData.uri, fileData.uri, true);
							// The toast reports success when the reply is non-empty and failure
							// otherwise, in both cases with the local file name.
							Toast.MakeText(this, !string.IsNullOrEmpty(x) ? "Файл " + fileData.name + " передан" : "Ошибка передачи файла " + fileData.name, ToastLength.Short).Show();
							fileData.isSent = true;
							// After this, the name holds the server's reply, not the local file
							// name. The toast above still used the local name.
							fileData.name = x;

							if (!string.IsNullOrEmpty(x))
							{
								if (string.IsNullOrEmpty(_message.Icons))
								{
									_message.Icons = x;
								}
								else
								{
									// Server file names are joined with '*': a first reply "a"
									// gives "a", a second reply "b" gives "a*b". Empty replies are
									// not added.
									_message.Icons = _message.Icons + "*" + x;
								}
							}
						}



						SendFile(itemId);
					});

				}), new ErrorCallback((error) =>
				{
					if (_cancelled)
						return;
					RunOnUiThread(() =>
					{
                        if(MediaFiles.Contains(fileData))
                        {
                            _imageAdapter.SetDrawableStatus(fileData.uri, fileData.uri, true);
                            Toast.MakeText(this, "Произошла ошибка при отправке файла", ToastLength.Short).Show();
                            fileData.isSent = true;
                            fileData.isError = true;
                        }
                        
                        SendFile(itemId);
                    });
                }), itemId, fileData.data, fileData.name, MessagesModel.Instance.User.UserCode);
            }
			else 
			{
				// Item uploads carry no user code; the reply only tells whether the upload
				// succeeded.
				Model.DataService.SendItemFile(new RequestCallback<bool>((bool x) =>
				{
					if (_cancelled)
						return;

					RunOnUiThread(() =>
					{
						if (MediaFiles.Contains(fileData))
						{
							_imageAdapter.SetDrawableStatus(fileData.uri, fileData.uri, true);
							Toast.MakeText(this, x ? "Файл " + fileData.name + " передан" : "Ошибка передачи файла " + fileData.name, ToastLength.Short).Show();
							fileData.isSent = true;
						}
                        
                        SendFile(itemId);
                    });

				}), new ErrorCallback((error) =>
				{
					if (_cancelled)
						return;

					RunOnUiThread(() =>
					{
						if (MediaFiles.Contains(fileData))
						{
                            if (MediaFiles.Contains(fileData))
                            {
                                _imageAdapter.SetDrawableStatus(fileData.uri, fileData.uri, true);
                                Toast.MakeText(this, "Произошла ошибка при отправке файла", ToastLength.Short).Show();
                                fileData.isSent = true;
                                fileData.isError = true;
                            }
                        }
                        
                        SendFile(itemId);
                    });
                }), itemId, fileData.data, fileData.name);
            }
        }

		/// <summary>
		/// Final step after the last upload. Messages mode adds the server message to MessagesModel
		/// and shows the finish dialog with its Id; item mode reloads the item and finishes only
		/// when the reload returns an Id.
		/// </summary>
		private void LoadItem(int itemId)
		{
            if (_cancelled)
                return;
			if (Messages)
			{
				RunOnUiThread(() =>
				{
					SendBtn.Text = "Сообщение отправлено";
					MessagesModel.Instance.AddMessage(_message);
					SendBtn.Enabled = false;
					HideWaitDialog();
					ShowFinishDialog(_message.Id);
				});
			}
			else
			{
				Model.Instance.LoadItem(itemId, new RequestCallback<Tuple<int?, bool?>>((callback) =>
				{
					if (callback.Item1.HasValue)
					{						
						SendBtn.Text = "Сообщение отправлено";

						//подняли категорию "Мои события" к верху
						var list1 = Model.Instance.Items.ToList().Where(t => t.CatId.Equals(54)).ToList();
						if (list1.Count != 0)
						{
							list1.ForEach(t => t.Ordering += 1);
						}

						// Saves the model after the ordering change; the same save follows
						// CreateItem.
						Model.Instance.SaveToFileAsync(true);

						SendBtn.Enabled = false;
						HideWaitDialog();
						// The dialog returns itemId, the Id used for the uploads, not the Id from
						// the reload.
						ShowFinishDialog(itemId);
					}
				}), true);
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Pending server callbacks check this flag and do nothing once the activity is gone.
			_cancelled = true;
		}

		/// <summary>
		/// Copies a sent item into the local model under the server's Id. Name and Description both
		/// take the message text; without a marker both coordinates are 0.
		/// </summary>
		private void CreateItem(int ItemId)
		{
			var item = new Galnoria_ItemsTM()
			{
				Id = ItemId,
				Name = _messageText.Text,
				CatId = 46,
				Modified = DateTime.Now,
				Ordering =0,
				IsMyItem = true,
				IsViewed = true,
				Description = _messageText.Text,
				
			    Latitude = _markerPosition?.Latitude ?? 0,
			    Longitude = _markerPosition?.Longitude ?? 0
			};

			// The item is linked to category 54 only if that category exists. The link to category
			// 46 is always added.
			var itemCat54 = Model.Instance.Categories.FirstOrDefault(t => t.Id == 54);
			if(itemCat54 != null)
			{
				var link54 = new Galnoria_Items_CategoriesTM()
				{
					CategoryId = 54,
					ItemId = ItemId
				};
				Model.Instance.ItemsCategories.Add(link54);
			}

			var link = new Galnoria_Items_CategoriesTM()
			{
				CategoryId = 46,
				ItemId = ItemId
			};

			// The item and its link to category 46 are added together, after the optional link to
			// 54.
			Model.Instance.Items.Add(item);
			Model.Instance.ItemsCategories.Add(link);


			//подняли категорию "Мои события" к верху
			{
				// Raising the Ordering of every category 54 item lifts "My events" towards the
				// top. OnBackPressed and LoadItem repeat this on each pass.
				var list = Model.Instance.Items.ToList().Where(t => t.CatId.Equals(54)).ToList();
				if (list.Count != 0)
				{
					list.ForEach(t => t.Ordering += 1);
				}
			}

			// The model is saved once the item, its links and the ordering change are all in
			// place.
			Model.Instance.SaveToFileAsync(true);
		}

		/// <summary>
		/// Validates the text, fills in location and marker, then sends by mode. Text made only of
		/// whitespace is refused. Outside messages mode a valid location is required; in messages
		/// mode the send goes on even without one.
		/// </summary>
		public void SendEmergencySituation_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(_messageText.Text))
			{
				Toast.MakeText(this, "Пожалуйста, введите текст сообщения", ToastLength.Short).Show();
				return;
			}
			if(!LocationUtils.IsValidLocation(_currentLocation))
			{
				// When the stored fix is missing or not valid, LocationUtils.GetCurrentLocation is
				// asked instead; its result may still be not valid.
				_currentLocation = LocationUtils.GetCurrentLocation();
			}
			// A location is required only outside the messages mode. In messages mode the
			// coordinates may be sent as null.
			if (!Messages && !LocationUtils.IsValidLocation(_currentLocation))
			{
				ShowEnableGPSMessage();
				return;
			}
			// Without a user-placed marker, the marker is set to the current location so both
			// coordinate pairs are filled.
			if (!Messages && !LocationUtils.IsValidLocation(_markerPosition))
			{
				// Example: with a fix at latitude 10.5 and longitude 20.25 and no marker, the
				// marker is placed at 10.5, 20.25 and both coordinate pairs match.
				LatLng latLng = new LatLng(_currentLocation.Latitude, _currentLocation.Longitude);

				OnMapClick(latLng);
			}
			if (Messages)
			{
                // Latitude and Longitude come from the device fix, Latitude2 and Longitude2 from
                // the marker; in this mode either pair may be null.
                MessageWithUser message = new MessageWithUser()
                {
                    Text = _messageText.Text,
                    ParentId = Intent.GetIntExtra("parent_id", 0),
                    EmergencyId = _currentEmergency.Id,
                    ChannelId = Intent.GetIntExtra("channel_id", 0),
                    Latitude = _currentLocation?.Latitude,
                    Longitude = _currentLocation?.Longitude,
                    Latitude2 = _markerPosition?.Latitude,
                    Longitude2 = _markerPosition?.Longitude,
                    UserCode = MessagesModel.Instance.User.UserCode
                };
				// Zero and empty values from the extras or the placeholder category become null,
				// so the server receives no parent, no category or no user.
				if (message.ParentId == 0)
					message.ParentId = null;//No parent
				if (message.EmergencyId == 0)
					message.EmergencyId = null;//No emergency
				if (message.UserCode == "")
					message.UserCode = null;
				// Without a user code, the device is identified by its IMEI and name instead.
				if(message.UserCode == null)
				{
					message.UserImei = DeviceIdHelper.IMEI;
					message.UserDevice = DeviceIdHelper.Name;
				}
				// The button stays disabled for the whole send; only the error callback and the
				// wait dialog's cancel button enable it again.
				ShowWaitDialog();
				SetWaitDialogText("Отправка сообщения");
				SendBtn.Text = "Отправка сообщения";
				SendBtn.Enabled = false;
				MessagesModel.DataService.SendMessage(new RequestCallback<MessageWithUser>((result) =>
				{
					if (result != null)
					{
						if (_cancelled)
							return;
						RunOnUiThread(() =>
						{
							// A reply without a user code means the sender is not authorised. The
							// local login is dropped and the screen closes.
							if (result.UserCode == null)
							{
								HideWaitDialog();
								MessagesModel.Instance.Logout();
								new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight)
									.SetIcon(Resource.Drawable.Icon)
									.SetTitle(GetCustomTitle() ?? "Сообщить о проблеме")
									.SetMessage("Недостаточно прав. Для отправки сообщения необходима авторизация.")
									.SetPositiveButton("Ок", (a, b) =>
									{
										OnBackPressed();
									})
									.SetOnCancelListener(() =>
									{
										OnBackPressed();
									})
									.Show();
								return;
							}


							// From here on the server's copy is used: its Id keys the uploads and
							// it becomes _message, whose Icons collect the file names.
							message = result;
							// When no user is authorised locally, the user in the reply (code,
							// Author as phone, AuthorId) becomes the current user.
							if (!MessagesModel.Instance.IsAuthorized)
							{
								UserService service = new UserService();
								var user = new UserModel() { UserCode = message.UserCode, GroupsList = new List<UserGroup>(), Phone = message.Author, UserId = message.AuthorId };
								// This branch runs only in messages mode, so the user is stored in
								// MessagesModel.
								if (Messages)
								{
									MessagesModel.Instance.User = user;
								}
								else
								{
									service.SaveUser(user);
								}
							}
							message.IsViewed = true;
							_message = message;
							// The message Id returned by the server is the key for attaching the
							// files.
							SendFile(result.Id);

						});
					}
				}), new ErrorCallback((err) =>
				{
					if (_cancelled)
						return;
					// A failed send hides the wait dialog and enables the button again, so the
					// user can retry with the same text and files.
					HideWaitDialog();
					RunOnUiThread(() =>
					{
						SendBtn.Text = "Отправить";
						SendBtn.Enabled = true;
						Toast.MakeText(this, "Проверьте подключение и повторите отправку", ToastLength.Short).Show();
					});
				}), message);
			}
			else
			{
				ShowWaitDialog();
				SetWaitDialogText("Отправка сообщения");
				SendBtn.Text = "Отправка сообщения";
				SendBtn.Enabled = false;
				// SendItem gets the user's code or "", the text, the fix's latitude, longitude and
				// accuracy, and the marker's latitude and longitude; each missing value is sent as
				// 0.
				Model.DataService.SendItem(new RequestCallback<int?>((itemId) =>
				{
					if (itemId.HasValue)
					{
						if (_cancelled)
							return;
						RunOnUiThread(() =>
						{
							// The local item is created before the uploads start, so it exists
							// whatever the uploads' outcome.
							CreateItem(itemId.Value);
							SendFile(itemId.Value);
						});
					}
				}), new ErrorCallback((err) =>
				{
					if (_cancelled)
						return;
					HideWaitDialog();
					RunOnUiThread(() =>
					{
						SendBtn.Text = "Отправить";
						SendBtn.Enabled = true;
						Toast.MakeText(this, "Проверьте подключение и повторите отправку", ToastLength.Short).Show();
					});
				}), Model.UserService.GetUser() != null ? Model.UserService.GetUser().UserCode : "", _messageText.Text, _currentLocation != null ? _currentLocation.Latitude : 0, _currentLocation != null ? _currentLocation.Longitude : 0, _currentLocation != null ? _currentLocation.Accuracy : 0, _markerPosition != null ? _markerPosition.Latitude : 0, _markerPosition != null ? _markerPosition.Longitude : 0);
			}
		}
        

        /// <summary>
        /// Counts files sent without error. Example: three attached and one failed gives a suffix
        /// with 2; with none sent the suffix is left out. OK and cancel both return Result.Ok with
        /// the Id and finish.
        /// </summary>
        private void ShowFinishDialog(int id)
		{
			new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight)
				.SetIcon(Resource.Drawable.Icon)
				.SetTitle(GetCustomTitle() ?? "Сообщить о проблеме")
				.SetMessage("Сообщение отправлено" +
					 (MediaFiles.Where(t => t.isSent && !t.isError).Count() > 0 ? ", передано файлов: "+ MediaFiles.Where(t => t.isSent && !t.isError).Count().ToString() : "")
				  )
				.SetPositiveButton("Ок", (a, b) =>
				{
					Intent intent = new Intent();
					// The caller receives the message or item Id as "msg_id".
					intent.PutExtra("msg_id", id);
					SetResult(Result.Ok, intent);
					Finish();
				})
				.SetOnCancelListener(() =>
				{
					Intent intent = new Intent();
					intent.PutExtra("msg_id", id);
					SetResult(Result.Ok, intent);
					Finish();
				})
				.Show();
		}

		private ProgressDialog _waitDialog;
		/// <summary>
		/// Built once in OnCreate; the back key cannot dismiss it, only its cancel button.
		/// </summary>
		private void InitWaitDialog()
		{
			_waitDialog = new ProgressDialog(this, AlertDialog.ThemeHoloLight);
			_waitDialog.SetMessage("Отправка сообщения");
			_waitDialog.SetButton("Отмена", (sender, e) =>
			{
				// Cancel hides the dialog, clears the attachments, restores the send button and
				// leaves the screen.
				HideWaitDialog();
                RunOnUiThread(() =>
                {
					// Clearing the list makes callbacks still in flight skip their updates, since
					// they check MediaFiles.Contains.
					MediaFiles.Clear();
                    SendBtn.Text = "Отправить";
                    SendBtn.Enabled = true;
                    OnBackPressed();
                });
			});
			_waitDialog.SetCancelable(false);
			// The same dialog is also stored in WaitDialog; SetWaitDialogText changes its message
			// through _waitDialog.
			WaitDialog = _waitDialog;
		}

		/// <summary>
		/// Posts the change to the UI thread, so server callbacks can call it directly.
		/// </summary>
		private void SetWaitDialogText(string text)
		{
			RunOnUiThread(() =>
			{
				_waitDialog.SetMessage(text);
			});
		}

		/// <summary>
		/// Shown when no valid location exists outside messages mode; closing it leaves the form as
		/// it was.
		/// </summary>
		private void ShowEnableGPSMessage()
		{
			new AlertDialog.Builder(this)
				.SetTitle("Ошибка")
				.SetMessage("Пожалуйста, включите определение местоположения")
				.SetCancelable(false)
				.SetPositiveButton("Закрыть", (sender, e) =>
				{

				})
				.Show();
		}


		/// <summary>
		/// Every drawer tap first resets link navigation. The refresh entry updates the data; a
		/// category becomes current, has its open count raised, resets the search flags and opens
		/// CatalogActivity; other entries do nothing.
		/// </summary>
		void navigationList_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
		{
			Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
			Model.Instance.LinkNavigationContoller.ClearList();

			// Adapter items are ItemWrap objects whose value holds the navigation entry.
			var wrap = (ItemWrap)((sender as AbsListView).Adapter.GetItem(e.Position));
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
				StartActivity(typeof(CatalogActivity));
			}
		}


		/// <summary>
		/// Drawer row view. All three row styles share the background and the pressed and normal
		/// text colours; they differ only in the bullet icon.
		/// </summary>
		private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
		{
			if (convertView == null)
			{
				convertView = LayoutInflater.Inflate(Resource.Layout.ObservableNavigationItem, null);
			}

			var textView = convertView.FindViewById<TextView>(Resource.Id.txtTitle);
			var logo = convertView.FindViewById<ImageView>(Resource.Id.bullet);

			convertView.FindViewById<ImageView>(Resource.Id.messageIcon).Visibility = ViewStates.Gone;
			textView.Visibility = ViewStates.Visible;

			// When the list has more than one entry, the first row gets an arrow icon. The refresh
			// row gets its own icon, and the other rows show none.
			if (position == 0 && VM.NavigationList.Count > 1)
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));

				// The first state, a negative attribute, matches a row that is not pressed and
				// uses DrawerHeader; a pressed row uses DrawerHeaderActive.
				textView.SetTextColor(new Android.Content.Res.ColorStateList(
							new int[][]{
									new int[]{-Android.Resource.Attribute.StatePressed},
									new int[]{Android.Resource.Attribute.StatePressed}
							},
							new int[]{
									(int)ColorFactory.GetColor(AppSettings.DrawerHeader),
									(int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
							}
					));

				logo.Visibility = ViewStates.Visible;
				logo.SetImageResource(Resource.Drawable.arrowright);
			}
			else if (item.Id == AppSettings.RefreshId)
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));

				textView.SetTextColor(new Android.Content.Res.ColorStateList(
							new int[][]{
									new int[]{-Android.Resource.Attribute.StatePressed},
									new int[]{Android.Resource.Attribute.StatePressed}
							},
							new int[]{
									(int)ColorFactory.GetColor(AppSettings.DrawerHeader),
									(int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
							}
					));

				logo.Visibility = ViewStates.Visible;
				logo.SetImageResource(Resource.Drawable.refresh);

			}
			else
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));

				textView.SetTextColor(new Android.Content.Res.ColorStateList(
							new int[][]{
									new int[]{-Android.Resource.Attribute.StatePressed },
									new int[]{Android.Resource.Attribute.StatePressed }
							},
							new int[]{
									(int)ColorFactory.GetColor(AppSettings.DrawerHeader),
									(int)ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
							}
					));

				logo.Visibility = ViewStates.Invisible;
			}

			// A null name shows the error_problem_in_item string instead.
			if(item.Name == null)
			{
				textView.Text = this.Resources.GetString(Resource.String.error_problem_in_item);
			}
			else
			{
				textView.Text = item.Name;
			}

			return convertView;
		}

		/// <summary>
		/// Closes the drawer, then updates the model only when online; offline it shows a toast.
		/// </summary>
		public override void UpdateData()
		{
			if (SlidingPanel.IsDrawerOpen(RightPanel))
			{
				SlidingPanel.CloseDrawer(RightPanel);
			}

			if (NetworkUtils.IsOnline())
			{
				Model.Instance.Update();
			}
			else
			{
				Toast.MakeText(this, "Нет подключения к интернету", ToastLength.Long).Show();
			}
		}

		/// <summary>
		/// Start of map setup, reached through GetMapAsync in OnCreate.
		/// </summary>
		public void OnMapReady(GoogleMap googleMap)
		{
			_map = googleMap;
			InitMap();
		}
	}
}
