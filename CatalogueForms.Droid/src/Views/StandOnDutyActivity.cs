/*
 * Android screen for switching location tracking (coordinate collection) on and off, setting the
 * allow-tracking checkbox, and opening catalogue categories from a right-side navigation drawer.
 * Views are looked up lazily through cached properties, and OnCreate wires them in a fixed order:
 * find views, attach events, then show the saved state. Tracking state lives in PrefsHelper rather
 * than in this class. Toggling tracking asks for confirmation, sends a start or stop action to
 * LocationService, updates the preferences and button text, and pushes the settings when online.
 * Data-update callbacks from Model are attached only between OnResume and OnPause.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.Interfaces;
using Google.Analytics.Tracking;
using DTO.Models;
using System.IO;
using Java.IO;
using CatalogueForms.Droid.Managers;
using Android.Preferences;
using System.Text;
using Android.Content.PM;
using CatalogueForms.ViewModel;

namespace CatalogueForms.Droid.Views
{
	[Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public class StandOnDutyActivity : BaseFragmentActivity, IViewInit
	{
		ImageView mImageButton_Back;
		TextView mTitleView;

		private View _rightPanel;
		/// <summary>
		/// Looks the view up on first access and caches it, so it must not be read before
		/// SetContentView. A null result is not cached, so the next access looks it up again.
		/// </summary>
		public View RightPanel { get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel)); } }

		private DrawerLayout _slidingPanel;
		public DrawerLayout SlidingPanel { get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.SlidingPanel)); } }
		private LinearLayout _menuButton;
		public LinearLayout MenuButton { get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton)); } }

		private Button _trackingStateButton;
		public Button TrackingStateButton { get { return _trackingStateButton ?? (_trackingStateButton = FindViewById<Button>(Resource.Id.activity_settings_tracking_state_button)); } }

		private CheckBox _allowTrackinCheckBox;
		public CheckBox AllowTrackingCheckBox { get { return _allowTrackinCheckBox ?? (_allowTrackinCheckBox = FindViewById<CheckBox>(Resource.Id.activity_settings_allow_tracking_checkBox)); } }


		private ListView _navigationListView;
		public ListView NavigationListView { get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.activity_search_result_list)); } }

		private ObservableNavigationPanelAdapter _navigationAadapter;

		NavigationViewModel _vm;
		public NavigationViewModel VM { get { return _vm ?? (_vm = new NavigationViewModel()); } }

		/// <summary>
		/// Reads true when either the user flag or the dispatcher flag is set, but writing changes
		/// only the user flag. With the dispatcher flag true, setting this to false would still
		/// read true, so the confirm handler clears the dispatcher flag separately.
		/// </summary>
		bool TrackingEnabled
		{
			get
			{
				return PrefsHelper.TrackingEnabledByUser || PrefsHelper.TrackingEnabledByDispatcher;
			}
			set
			{
				PrefsHelper.TrackingEnabledByUser = value;
			}
		}

		bool AllowTracking
		{
			get
			{
				return PrefsHelper.AllowTracking;
			}
			set
			{
				PrefsHelper.AllowTracking = value;
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Window.SetStatusBarColor is only available from Lollipop on, so older devices keep
			// their default status bar.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
			{
				Window.SetStatusBarColor(Android.Graphics.Color.Black);
			}
			SetContentView(Resource.Layout.stand_on_duty_layout);
			// InitEvents attaches a handler to mImageButton_Back, which InitFindView assigns, so
			// these calls must stay in this order after SetContentView.
			InitFindView();
			InitEvents();
			InitViewState();

			// If no category has this Id, the title keeps the text from the layout.
			var mCurrentCategory = Model.Instance.Categories.Where(x => x.Id == 117).FirstOrDefault();

			if (mCurrentCategory != null)
			{
				this.mTitleView.Text = mCurrentCategory.Name;
			}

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

			_navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
			// Rows for the drawer list are built by UpdateNavigationTemplate.
			_navigationAadapter.GetTemplate = UpdateNavigationTemplate;
			NavigationListView.Adapter = _navigationAadapter;
			NavigationListView.ItemClick += navigationList_ItemClick;
			NavigationListView.Divider = new ColorDrawable(Android.Graphics.Color.ParseColor("#20000000"));
			NavigationListView.DividerHeight = 2;
			RedButtonHelper.InitRedButton(this);

			// Records a screen view with the title text as the screen name, so it must run after
			// the title is set above.
			EasyTracker.GetInstance(this).Send(MapBuilder.CreateAppView().Set("&cd", mTitleView.Text).Build());
		}

		public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			// The menu key toggles the drawer. Closing it returns false and opening it returns
			// true; all other keys go to the base handler.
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
				}
				return true;
			}
			return base.OnKeyDown(keyCode, e);
		}

		void TrackingStateButton_Click(object sender, EventArgs e)
		{
			// Turning tracking off always asks for confirmation. Turning it on asks only when
			// LocationUtils.RequireGpsEnabled returns true.
			if (TrackingEnabled || LocationUtils.RequireGpsEnabled(this))
			{
				new AlertDialog.Builder(this)
				.SetTitle("Подтверждение")
				.SetMessage(TrackingEnabled ? "Вы действительно хотите закончить сбор координат?" : "Вы действительно хотите начать сбор координат?")
				.SetNegativeButton(Android.Resource.String.No, (a, b) => { })
				.SetPositiveButton(Android.Resource.String.Yes, (a, b) =>
				{
					Intent intent = new Intent(this, typeof(Services.LocationService));
					// The action is chosen from the state before the flip, so an enabled state
					// sends "action_stop" and then becomes false.
					intent.SetAction(TrackingEnabled ? "action_stop" : "action_start");
					StartService(intent);
					TrackingEnabled = !TrackingEnabled;
					// Clearing the dispatcher flag makes TrackingEnabled match the user's new
					// choice.
					PrefsHelper.TrackingEnabledByDispatcher = false;
					UpdateButtonsText();
					CheckAndSendSettings();
				})
				.Create().Show();
			}
		}

		/// <summary>
		/// The view parameter is ignored; views are looked up on the activity itself.
		/// </summary>
		public void InitFindView(View view = null)
		{

			mImageButton_Back = FindViewById<ImageView>(Resource.Id.buttonBack);
			mTitleView = FindViewById<TextView>(Resource.Id.titleView);

		}

		public void InitEvents()
		{
			mImageButton_Back.Click += (object sender, EventArgs args) =>
			{
				OnBackPressed();
			};

			TrackingStateButton.Click += TrackingStateButton_Click;
			AllowTrackingCheckBox.Click += (sender, args) =>
			{
				// The preference is written before sending, so an offline attempt still keeps the
				// new value locally.
				AllowTracking = AllowTrackingCheckBox.Checked;
				CheckAndSendSettings();
			};
		}

		void CheckAndSendSettings()
		{
			// When offline, nothing is sent and only a toast is shown; the preferences already
			// changed by the caller are kept.
			if (NetworkUtils.IsOnline())
				PrefsHelper.SendSettings(null);
			else
				Toast.MakeText(this, "Для передачи статуса на сервер требуется подключение к интернету", ToastLength.Short).Show();
		}

		public void InitViewState()
		{
			UpdateButtonsText();
			AllowTrackingCheckBox.Checked = AllowTracking;
		}

		void UpdateButtonsText()
		{
			TrackingStateButton.Text = TrackingEnabled ? "Выключить готовность\n(сбор координат)" : "Включить готовность\n(сбор координат)";
		}

		void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			// Link navigation state is reset on every tap, including taps on rows that open
			// nothing.
			Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
			Model.Instance.LinkNavigationContoller.ClearList();

			ItemWrap item = (ItemWrap)((AdapterView<IListAdapter>)sender).Adapter.GetItem(e.Position);

            // A row with the refresh Id reloads the data. A category row becomes the current
            // category, has its open count increased and the search flags reset, then
            // CatalogActivity opens. Any other row only closes the drawer.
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
			{
				SlidingPanel.CloseDrawer(RightPanel);
			}
		}

		public override void OnBackPressed()
		{
			Model.Instance.CurrentItem = null;
			// Moves the current category up to its parent before leaving; if no parent is found,
			// the current category stays unchanged.
			var parent = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
			if (parent != null)
			{
				Model.Instance.CurrentCategory = parent;
			}

			if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
			{
				Model.Instance.LinkNavigationContoller.SetLastView();
			}

			base.OnBackPressed();
		}

		/// <summary>
		/// Runs its work on the UI thread so the dialog and toast are touched there, whatever
		/// thread raised the event. Success only changes the wait message. Failure dismisses the
		/// dialog and shows a toast, but only while the dialog is showing.
		/// </summary>
		private void DataUpdatedEvent(bool result)
		{
			RunOnUiThread(() =>
			{
				if (result)
				{
					if ((WaitDialog != null) && (WaitDialog.IsShowing))
					{
						WaitDialog.SetMessage(Resources.GetString(Resource.String.please_wait_new));
					}
				}
				else
				{
					if ((WaitDialog != null) && (WaitDialog.IsShowing))
					{
						WaitDialog.Dismiss();
						Toast.MakeText(this, Resource.String.data_loading_error, ToastLength.Long).Show();
					}
				}
			}
			);
		}

		protected override void OnResume()
		{
			base.OnResume();

			// These handlers are attached here and removed in OnPause, so the static Model events
			// reach this activity only while it is in the foreground.
			Model.OnDataUpdated += DataUpdatedEvent;
			Model.OnDataSaved += Saved;

		}

		protected override void OnPause()
		{
			base.OnPause();

			Model.OnDataUpdated -= DataUpdatedEvent;
			Model.OnDataSaved -= Saved;
		}

		View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
		{
			// A reused row keeps its old state, so every branch below resets the background, text
			// colour and arrow visibility.
			if (convertView == null)
				convertView = this.LayoutInflater.Inflate(Resource.Layout.navigation_search_result_elem_layout, null);

			TextView name = convertView.FindViewById<TextView>(Resource.Id.search_result_elem_name);
			ImageView nextImage = convertView.FindViewById<ImageView>(Resource.Id.search_result_elem_next);
			convertView.FindViewById<ImageView>(Resource.Id.search_new_timer).Visibility = ViewStates.Gone;
			name.Visibility = ViewStates.Visible;

			// The first row gets a back arrow only when the list has more than one item. With a
			// single item, that row falls through to the refresh or plain branch.
			if (position == 0 && VM.NavigationList.Count > 1)
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				name.SetTextColor(new ColorStateList(
					   new int[][]
					   {
						   new int[]{-Android.Resource.Attribute.StatePressed},
						   new int[]{ Android.Resource.Attribute.StatePressed}
					   },
						new int[]
						{
						(int)ColorFactory.GetColor(8),
						(int)ColorFactory.GetColor(9)
						}
					   ));
				nextImage.Visibility = ViewStates.Visible;
				nextImage.SetImageResource(Resource.Drawable.arrow_back_gold);
			}else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                name.SetTextColor(new ColorStateList(
                       new int[][]
                       {
                           new int[]{-Android.Resource.Attribute.StatePressed},
                           new int[]{ Android.Resource.Attribute.StatePressed}
                       },
                        new int[]
                        {
                        (int)ColorFactory.GetColor(8),
                        (int)ColorFactory.GetColor(9)
                        }
                       ));
                nextImage.Visibility = ViewStates.Visible;
                nextImage.SetImageResource(Resource.Drawable.refresh);
            }
            else
			{
				convertView.SetBackgroundColor(ColorFactory.GetColor(2));
				name.SetTextColor(new ColorStateList(
					   new int[][]
					   {
						   new int[]{-Android.Resource.Attribute.StatePressed},
						   new int[]{ Android.Resource.Attribute.StatePressed}
					   },
						new int[]
						{
						(int)ColorFactory.GetColor(8),
						(int)ColorFactory.GetColor(9)
						}
					   ));
				// Invisible rather than Gone keeps the arrow's space, so names stay aligned with
				// rows that show an arrow.
				nextImage.Visibility = ViewStates.Invisible;
			}

			// A row with a null name shows a fallback resource string instead.
			if (item.Name == null)
				name.Text = Resources.GetString(Resource.String.unknowm_element);
			else
				name.Text = item.Name;

			return convertView;
		}
	}
}
