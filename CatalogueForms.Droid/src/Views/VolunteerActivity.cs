/*
 * Drives a screen where a volunteer picks a duty status, types a message, marks a spot on a map
 * and sends all of it through Model.DataService.StandOnDuty. OnCreate builds the views and asks
 * for the map. OnMapReady stores the map, and InitMap wires click and my-location events that move
 * one shared marker, whose position is kept in _markerPosition. OnResume asks the LocationManager
 * for a single fix, which is forwarded to the map through the ILocationSource listener, while the
 * map's own my-location events fill _currentLocation. The send handler combines _state,
 * _currentLocation and _markerPosition, saves the duty flag and shows a result dialog, and a
 * right-hand drawer lists entries that lead back into the catalogue.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.Managers;
using CatalogueForms.ViewModel;
using Color = Android.Graphics.Color;
using DTO.Models;
using Java.Util;
using Java.IO;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Gms.Maps.Model;
using Android.Support.V4.Content;
using Android.Provider;
using Android.Database;
using Android.Gms.Maps;

namespace CatalogueForms.Droid.Views
{
	[Activity(Label = "EM", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode=Android.Content.PM.LaunchMode.SingleTask, FinishOnTaskLaunch=true, Theme="@android:style/Theme.Light.NoTitleBar")]
	public class VolunteerActivity : BaseFragmentActivity, ILocationListener, ILocationSource, IOnMapReadyCallback
	{
		/// <summary>
		/// Log tag used by the Debug calls in the location and map handlers.
		/// </summary>
		const string TAG = "Cyrarel";
		/// <summary>
		/// Status code sent with the message, set from the spinner position; an empty value means
		/// nothing was chosen, and sending is refused.
		/// </summary>
		string _state = "";
		
		private Button _sendBtn;
		
		/// <summary>
		/// Each view property looks its view up on first use and caches it, so none of them may be
		/// read before SetContentView in OnCreate.
		/// </summary>
		public Button SendBtn
		{
			get { return _sendBtn ?? (_sendBtn = FindViewById<Button>(Resource.Id.sendBtn));}
		}
		
		private Spinner _stateSpinner;
		public Spinner StateSpinner {
			get { return _stateSpinner ?? (_stateSpinner = FindViewById<Spinner>(Resource.Id.state_spinner));}
		}
		
		/// <summary>
		/// Stays null until OnMapReady, so code that uses Map either guards against null or runs
		/// after the map is ready.
		/// </summary>
		GoogleMap _map;
		
		public GoogleMap Map {
			get { return _map; }
		}
		
		public MapFragment MapFrag
		{
			get
			{
				return FragmentManager.FindFragmentById(Resource.Id.map).JavaCast<MapFragment>();
			}
		}
		
		private DrawerLayout _slidingPanel;
		
		public DrawerLayout SlidingPanel
		{
			get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout));}
		}
		
		private LinearLayout _backButton;
		
		public LinearLayout BackButton
		{
			get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton));}
		}
		
		private LinearLayout _menuButton;
		
		public LinearLayout MenuButton
		{
			get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton));}
		}
		private ProductInfoViewModel _vm;
		
		public ProductInfoViewModel VM
		{
			get { return _vm ?? (_vm = new ProductInfoViewModel());}
		}
		
		private View _rightPanel;
		
		public View RightPanel
		{
			get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel));}
		}
		
		private ObservableNavigationPanelAdapter _navigationAadapter;
		private ListView _navigationListView;
		
		public ListView NavigationListView
		{
			get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.rightPanel));}
		}
		
		/// <summary>
		/// Fixed south-west and north-east corners that the camera is fitted to when the map first
		/// loads.
		/// </summary>
		private LatLngBounds countryBounds = new LatLngBounds(new LatLng(51.254612,23.173578), new LatLng(56.172209,32.749402));
		private Location _currentLocation;

		private EditText _messageText;
		private Button SendEmergency;
		private ProgressDialog progressDialog;

		private Marker _marker;
		/// <summary>
		/// Last position given to the marker; null until the first map click or the first
		/// my-location fix, which OnMyLocationChanged uses as its first-time test.
		/// </summary>
		private LatLng _markerPosition;

		/// <summary>
		/// Listener the map hands over in Activate; OnLocationChanged passes LocationManager fixes
		/// to it so the map's location display follows them.
		/// </summary>
		private ILocationSourceOnLocationChangedListener _mapLocationListener;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			
			SetContentView(Resource.Layout.Volunteer);

			InitWaitDialog();

			// Titles the screen after the category with id 112 and marks the first item in that
			// category as viewed; if the category is missing, no title is set here.
			var currentCategory = Model.Instance.GetCategory(112);
			if (currentCategory != null)
			{
				SetCustomTitle(currentCategory.Name);
				var item = Model.Instance.Items.FirstOrDefault(i => i.CatId == currentCategory.Id);
				if (item != null)
				{
					item.IsViewed = true;
				}
			}
			
			// Asynchronous; the map arrives later in OnMapReady.
			MapFrag.GetMapAsync(this);

			_messageText = FindViewById<EditText>(Resource.Id.text);

			SendBtn.Click += SendEmergencySituation_Click;
            
			FindViewById<ImageButton>(Resource.Id.Contact).Visibility = ViewStates.Gone;
			
			FindViewById<ImageButton>(Resource.Id.NewMail).Visibility = ViewStates.Gone;
			
			FindViewById<TextView>(Resource.Id.center).Visibility = ViewStates.Gone;
			
			var adapter = ArrayAdapter.CreateFromResource(
					this, Resource.Array.volunteer_state_array, Android.Resource.Layout.SimpleSpinnerItem);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			
			StateSpinner.Visibility = ViewStates.Visible;
			StateSpinner.Adapter = adapter;
			
			// Spinner position 0 maps to start, 1 to end and 2 to update; any other position
			// clears _state.
			StateSpinner.ItemSelected += (sender, args) =>
			{
				switch (args.Position)
				{
					case 0:
						_state = "start";
						break;
					case 1:
						_state = "end";
						break;
					case 2:
						_state = "update";
						break;
					default:
						_state = "";
						break;
				}
			};
			
            // Preselects the opposite of the saved duty flag: a volunteer on duty is offered end
            // (position 1), and one off duty is offered start (position 0).
            StateSpinner.SetSelection(OnDuty ? 1 : 0);

			BackButton.Click += (sender, e) => { OnBackPressed(); };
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

			if (NavigationListView != null)
			{
				// Refresh entries are left out of the drawer list.
				var list = VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList();
				
				_navigationAadapter = new ObservableNavigationPanelAdapter(list);

				_navigationAadapter.GetTemplate = UpdateNavigationTemplate;
				NavigationListView.Adapter = _navigationAadapter;
				NavigationListView.ItemClick += navigationList_ItemClick;
			}

			Window.SetSoftInputMode (SoftInput.StateAlwaysHidden);
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
		}

		/// <summary>
		/// Duty flag stored through PrefsHelper so it outlives the activity; the send handler and
		/// the finish dialog both change it.
		/// </summary>
		bool OnDuty
		{
			get
			{
				return PrefsHelper.OnDuty;
			}
			set
			{
				PrefsHelper.OnDuty = value;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
	
			if (ApplicationContext != null)
			{
				try
				{
					// Asks for one coarse, low-power fix, delivered to OnLocationChanged, but only
					// when the device lists a GPS provider. Any exception is swallowed, which
					// leaves the map's own my-location events as the source of _currentLocation.
					using (var locationManager = (LocationManager) GetSystemService(Context.LocationService))
					{
						if (locationManager.AllProviders.IndexOf(LocationManager.GpsProvider) >= 0)
							locationManager.RequestSingleUpdate(new Criteria()
								{
									PowerRequirement = Power.Low,
									Accuracy = Accuracy.Coarse
								}, this, null);
					}
				}
				catch (Exception)
				{
					
				}
			}
			
			if (_messageText != null)
			{
				_messageText.RequestFocus();
			}
		}

		protected override void OnPause()
		{
			// Cancels a pending single update so that no fix is delivered while the activity is
			// paused.
			using (var locationManager = (LocationManager) GetSystemService(Context.LocationService))
			{
				locationManager.RemoveUpdates(this);
			}
			
			base.OnPause();
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// The hardware menu key toggles the drawer, the same way the on-screen menu button
			// does.
			if (e.KeyCode == Keycode.Menu)
			{
				if (SlidingPanel.IsDrawerOpen(RightPanel))
				{
					SlidingPanel.CloseDrawer(RightPanel);

					return false;
				}

				SlidingPanel.OpenDrawer(RightPanel);

				return true;
			}

			return base.OnKeyDown(keyCode, e);
		}

		public override void OnBackPressed()
		{
			// Clears the current item. When ItemToGoThroughtCategory returns an item for the
			// current category, the current category steps up to its parent, which is null if no
			// category matches. A pending link transaction restores the last view before the
			// activity closes.
			Model.Instance.CurrentItem = null;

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

		/// <summary>
		/// Called by the map after SetLocationSource; keeps the listener that OnLocationChanged
		/// feeds.
		/// </summary>
		public void Activate(ILocationSourceOnLocationChangedListener listener)
		{
			_mapLocationListener = listener;
		}

		public void Deactivate()
		{
		}

		void InitMap()
        {
			// make sure we have a new marker, added when the user clicks the map.
			_marker = null;
			
			// Without Play services the method returns early, leaving the map with no handlers,
			// gesture settings or camera move.
			try{
            MapsInitializer.Initialize(ApplicationContext);
			}
			catch(Android.Gms.Common.GooglePlayServicesNotAvailableException){
				return;
			}

			// Posted so the move runs after layout, because fitting bounds needs the map's size;
			// 20 is the padding in pixels.
			Window.DecorView.Post(() =>
			{
				Map.MoveCamera(CameraUpdateFactory.NewLatLngBounds(countryBounds, 20));
			});
			
			Map.MapClick += (sender, args) =>
			{
				OnMapClick(args.Point);
			};


			Map.MyLocationChange += (sender, args) => {
				OnMyLocationChanged(args.Location);
			};


			// Rotation and tilt are turned off; panning, zoom buttons and the my-location button
			// stay available.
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

		void SetMap()
		{
			// Removes anything already drawn; _marker was reset above, so the next click adds a
			// fresh marker.
			Map.Clear();
		}

		public async void OnLocationChanged (Android.Locations.Location location)
		{
			if (location == null)
			{
				return;
			}
			
			// Each fix makes this activity the map's location source once the map is ready. The map
			// listener is set only after Activate, so a fix arriving before then is logged but not shown.
			Map?.SetLocationSource(this);

			if (_mapLocationListener != null)
			{
				_mapLocationListener.OnLocationChanged(location);
			}
			
			Android.Util.Log.Debug (TAG, "Got location update: " + location.Accuracy);
		}

		public void OnProviderDisabled (string provider)
		{
		}
		
		public void OnProviderEnabled (string provider)
		{
		}

		public void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Bundle extras)
		{
		}

		/// <summary>
		/// Handles the map's my-location events. On the first fix, when there is neither a location
		/// nor a marker yet, the marker is dropped there and the camera zooms to level 14; a marker
		/// the user has already placed is never moved. Every fix replaces _currentLocation and
		/// cancels the LocationManager request. The event handler ignores the return value.
		/// </summary>
		public bool OnMyLocationChanged(Android.Locations.Location location) 
		{
			//first time only
			if (_currentLocation == null && _markerPosition == null)
			{
				var point = new LatLng (location.Latitude, location.Longitude);
                
				OnMapClick(point);
			
				Map.MoveCamera (CameraUpdateFactory.NewLatLng (point));
				Map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (point, 14));
			}

			_currentLocation = location;
			using (var locationManager = (LocationManager) GetSystemService(Context.LocationService))
			{
				locationManager.RemoveUpdates(this);
			}

			Android.Util.Log.Debug (TAG, "OnMyLocationChanged: " + location.Accuracy);
			return true;
		}
		
		public void OnMapClick(LatLng point)
		{
			if (point != null)
			{
				Android.Util.Log.Debug(TAG, "OnMapClick: " + point.Latitude + " " + point.Longitude);  
				    
				// Only one marker is ever added; later calls just move it.
				if (_marker == null)
				{
					var markerOptions = new MarkerOptions();
					markerOptions.SetPosition(point);
					_marker = Map.AddMarker(markerOptions);
				}
				_marker.Position = point;

				_markerPosition = point;
			}
			else
			{
				Android.Util.Log.Debug(TAG, "OnMapClick: point is null");
			}
		}


		public void SendEmergencySituation_Click (object sender, EventArgs e)
		{
			// For end, the location checks are skipped. With no fix, the coordinates are then sent
			// as 0.
			if (_state != "end")
			{
				// Falls back to LocationUtils when the map has given no valid fix; if that also
				// fails, sending stops with a dialog asking the user to turn on location.
				if (!LocationUtils.IsValidLocation(_currentLocation))
				{
					_currentLocation = LocationUtils.GetCurrentLocation();
				}
				
				if (!LocationUtils.IsValidLocation(_currentLocation))
				{
					ShowEnableGPSMessage();
					
					return;
				}

				// With no placed marker, the marker is put on the current fix, so the reported
				// point equals the device position.
				if (!LocationUtils.IsValidLocation(_markerPosition))
				{
					var point = new LatLng(_currentLocation.Latitude, _currentLocation.Longitude);
					
					OnMapClick(point);
				}
			}
			
			// This check comes after the location steps, so a missing status can still place the
			// marker before the toast appears.
			if (string.IsNullOrEmpty(_state))
			{
				Toast.MakeText(this, "Пожалуйста, выберите статус", ToastLength.Short).Show();
				
				return;
			}

			ShowWaitDialog();
			
			SetWaitDialogText("Отправка сообщения");
			SendBtn.Text = "Отправка сообщения";

			SendBtn.Enabled = false;

			// The duty flag is saved before the server answers, and update leaves it as it was. A
			// failed request does not undo the new value.
			if (_state == "start")
			{
				OnDuty = true;
			}
			else if (_state == "end")
			{
				OnDuty = false;
			}

			// The arguments after the two callbacks are the user code (empty when there is no
			// user), the message text, the status, the fix latitude, longitude and accuracy, then
			// the marker latitude and longitude, with 0 for any missing value. For example, state
			// end with no fix sends 0, 0, 0 for the fix.
			Model.DataService.StandOnDuty(itemId =>
			{
				// The button and dialog are reset only when an id comes back; an id of -1 turns
				// the result dialog into the not-on-duty notice.
				if (itemId.HasValue)
				{
					RunOnUiThread(() =>
						{
							SendBtn.Enabled = true;
							
							HideWaitDialog();
							
							// If the activity is already closing, the result dialog is skipped.
							if (IsFinishing)
							{
								return;
							}
							
							ShowFinishDialog(itemId == -1);
						}
					);
				}
			},
			err =>
			{
				// On error, the button text and enabled state are restored and a toast is shown,
				// so the user can send again.
				HideWaitDialog();
				RunOnUiThread(() =>
					{
						SendBtn.Text = "Отправить";
						
						SendBtn.Enabled = true;
						
						Toast.MakeText(this, "Проверьте подключение и повторите отправку", ToastLength.Short).Show();
					}
				);
			}, Model.UserService.GetUser()  != null ? Model.UserService.GetUser().UserCode : "",
				_messageText.Text,
				_state,
				_currentLocation?.Latitude ?? 0,
				_currentLocation?.Longitude ?? 0,
				_currentLocation?.Accuracy ?? 0, 
				_markerPosition?.Latitude ?? 0, 
				_markerPosition?.Longitude ?? 0
			);
		}

		/// <summary>
		/// Titled with the custom title or a fixed fallback. On a normal result, OK leaves the
		/// screen through OnBackPressed. In the invalid-state case, OK clears the duty flag, resets
		/// the spinner to position 0 (start) and keeps the screen open.
		/// </summary>
		private void ShowFinishDialog(bool invalidState = false)
		{
			var builder = new AlertDialog.Builder (this, AlertDialog.ThemeHoloLight);

			var title = GetCustomTitle();
 
			builder.SetIcon(Resource.Drawable.FlatLogo)
				.SetTitle(title ?? "Волонтёры SELLETRO")
				.SetMessage(invalidState 
					            ? "Вы не на посту"
				                : "Сообщение отправлено")
			    .SetPositiveButton("Ок", (a, b) =>
			    {
				    if (invalidState)
				    {
					    OnDuty = false;
					    StateSpinner.SetSelection(0);
					    
					    return;
				    }
				    
				    OnBackPressed();
			    });
                
			builder.Show();
		}

		/// <summary>
		/// Built once in OnCreate; the dialog cannot be dismissed by back or by touching outside
		/// it. Its cancel button resets the send button and leaves the screen, but does not stop a
		/// request already sent.
		/// </summary>
		void InitWaitDialog()
		{
			_waitDialog = new ProgressDialog(this, AlertDialog.ThemeHoloLight);
			_waitDialog.SetMessage("Отправка сообщения");
			
			_waitDialog.SetButton("Отмена", (sender, e) =>
			{
				HideWaitDialog();
				
				RunOnUiThread(() =>
					{
						SendBtn.Text = "Отправить";
						
						SendBtn.Enabled = true;
						
						OnBackPressed();
					}
				);
			});

			_waitDialog.SetCancelable(false);
			// Also handed to the base class through WaitDialog; _waitDialog is kept for
			// SetWaitDialogText.
			WaitDialog = _waitDialog;
		}
		
		void SetWaitDialogText(string text)
		{
			// Marshalled to the UI thread so that callbacks from any thread may call it.
			RunOnUiThread(() => _waitDialog.SetMessage(text));
		}
		
		private ProgressDialog _waitDialog;

		private void ShowEnableGPSMessage()
		{
			new AlertDialog.Builder(this)
				.SetTitle("Ошибка")
				.SetMessage("Пожалуйста, включите определение местоположения")
				.SetCancelable(false)
				.SetPositiveButton("Закрыть", (sender, e) => { })
				.Show();
		}

		/// <summary>
		/// Returns a folder under the public Pictures directory and creates it, with any missing
		/// parents, on first use.
		/// </summary>
		public Java.IO.File GetImageDir()
		{
			var f = new Java.IO.File(
				Android.OS.Environment.GetExternalStoragePublicDirectory(
					Android.OS.Environment.DirectoryPictures), "CameraAppDemo");
			
			if (!f.Exists())
				f.Mkdirs();
			return f;
		}

		#region NavigationPanel
        
		/// <summary>
		/// Resets the link-navigation state first. A category entry becomes the current category,
		/// its open count rises, the search flags are cleared and CatalogActivity starts; a refresh
		/// entry reloads the data instead.
		/// </summary>
		void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
			Model.Instance.LinkNavigationContoller.ClearList();

			var instance = ((ListView)sender).Adapter.GetItem(e.Position) as ItemWrap;			
					
			if (instance.value.Id == AppSettings.RefreshId)
			{
				this.UpdateData();
			}  
			else if (instance.value is Galnoria_CategoriesTM)
			{
				Model.Instance.CurrentItem = null;
				Model.Instance.CurrentCategory = instance.value as Galnoria_CategoriesTM;					
				Model.Instance.CurrentCategory.TimesOpened++;
				
				Model.Instance.SearchController.SearchBackPressed = false;
				Model.Instance.SearchController.WasInSearch = false;
				StartActivity(typeof(CatalogActivity));
			}
		}       

		/// <summary>
		/// Reuses convertView when one is given. Every row gets background colour 2 and title
		/// colour 8, which switches to 9 while pressed; the negated attribute matches the
		/// not-pressed state. When the list has more than one entry, the first row shows a back
		/// arrow. A refresh row shows an update icon. Other rows hide the image but keep its space.
		/// </summary>
		View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
		{
			if (convertView == null)
			{
				convertView = LayoutInflater.Inflate(Resource.Layout.NavigationItem, null);
			}

			var title = convertView.FindViewById<TextView>(Resource.Id.title);
			var image = convertView.FindViewById<ImageView>(Resource.Id.image);
			var newItemImage = convertView.FindViewById<ImageView>(Resource.Id.newMessage);

			newItemImage.Visibility = ViewStates.Gone;
			title.Visibility	= ViewStates.Visible;
                
			if (position == 0 && VM.NavigationList.Count > 1)
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				title.SetTextColor(new Android.Content.Res.ColorStateList(
					new[] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
					new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }
					));
				image.Visibility = ViewStates.Visible;
				image.SetImageResource(Resource.Drawable.arrow_left_selector);
			}
			else if (item.Id == AppSettings.RefreshId)
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				title.SetTextColor(new Android.Content.Res.ColorStateList(
					new[] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
					new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }
					));
				image.Visibility = ViewStates.Visible;
				image.SetImageResource(Resource.Drawable.update_selector);
			}
			else
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				title.SetTextColor(new Android.Content.Res.ColorStateList(
					new[] { new int[] { -Android.Resource.Attribute.StatePressed }, new int[] { Android.Resource.Attribute.StatePressed } },
					new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }
					));				
				image.Visibility = ViewStates.Invisible;
			}
		
			// A null name falls back to the catalog string resource.
			title.Text = item.Name == null ? Resources.GetString(Resource.String.catalog) : item.Name;
						
			return convertView;
		}

		/// <summary>
		/// Closes the drawer, then reloads the model only when the device is online; otherwise it
		/// shows a long toast.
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
				Toast.MakeText(this, "Нет подключения к интернету", ToastLength.Long)
					.Show();
			}
		}

		#endregion


		#region Maps

		/// <summary>
		/// The map becomes available only here, after GetMapAsync. Map is null until then, so
		/// a location fix that arrives earlier does not reach the map.
		/// </summary>
		public void OnMapReady (GoogleMap googleMap)
		{
            // Stored before InitMap runs, because InitMap reads the map through Map.
            _map = googleMap;
            InitMap();
		}
      
		#endregion
	}
}
