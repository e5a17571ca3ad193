/*
 * Screen for signing in to or out of a social network account, acting as the view of a presenter
 * pair: clicks go to SocialNetworkSettingsPresenter, which calls back SetSocialNetwork,
 * SetProgressBarHidden and CallActivity. OnCreate must find the views and read the intent flags
 * before calling the presenter's Init, because Init immediately pushes the current account into
 * SetSocialNetwork, which uses both. Depending on those flags, the screen closes or opens the test
 * rating screen once an account is signed in. A side drawer lists navigation items, and a wait
 * dialog tracks sign-in and data updates.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using CatalogueForms.Droid.Interfaces;
using Google.Analytics.Tracking;
using CatalogueForms.ViewModel;
using Xamarin.Auth;
using Android.Support.V4.Widget;
using CatalogueForms.Droid.Utils;
using SharedResources;
using DTO.Models;

namespace CatalogueForms.Droid.Views.AccountSettings
{
	[Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
	public partial class SocialNetworkSettingsActivity : BaseFragmentActivity, ISocialNetworkSettingsView, IViewInit
	{
		/// <summary>
		/// Intent extra keys read in OnCreate; both flags default to false when the extra is
		/// absent.
		/// </summary>
		public const string EXIT_AFTER_LOGIN = "exit_after_login";
		public const string START_RATING_ACTIVITY_AFTER_LOGIN = "start_rating_activity_after_login";
		bool exitAfterLogin;
		bool startRatingActivity;

		private ISocialNetworkSettingsPresenter mPresenter;
		private ImageView mImageButton_Back;
		private TextView mTitleView;
		private View _rightPanel;
		/// <summary>
		/// These drawer views are looked up on first use and then cached.
		/// </summary>
		public View RightPanel { get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.BsideMenu)); } }
		private DrawerLayout _slidingPanel;
		public DrawerLayout SlidingPanel { get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.drawer_layout)); } }
		private LinearLayout _menuButton;
		public LinearLayout MenuButton { get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton)); } }
		private ListView _navigationListView;

		private NavigationViewModel _vm;
		private ObservableNavigationPanelAdapter _navigationAadapter;

		public ListView NavigationListView
		{
			get
			{
				return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.AsideMenuListview));
			}
		}

		/// <summary>
		/// Taken from the "testid" extra; stays -1 when that extra is absent.
		/// </summary>
		private int CategoryReturnId = -1;

		public NavigationViewModel VM
		{
			// Created on first access; its NavigationList feeds the drawer adapter.
			get { return _vm ?? (_vm = new NavigationViewModel()); }
		}

		private LinearLayout SocialNetworkSettings_LinerLayout_BodyLogged;
		private ImageView SocialNetworkSettings_ImageView_Logged;
		private TextView SocialNetworkSettings_TextView_Logged;
		private LinearLayout SocialNetworkSettings_LinerLayout_BodyLogin;
		private LinearLayout SocialNetworkSettings_LinearLayout_TwitterLogin;
		private LinearLayout SocialNetworkSettings_LinearLayout_VkLogin;
		private LinearLayout SocialNetworkSettings_LinearLayout_FacebookLogin;
		private Button SocialNetworkSettings_Button_Logout;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (mPresenter == null)
			{
				mPresenter = new SocialNetworkSettingsPresenter();
			}

			mPresenter.SetView(this);

			SetContentView(Resource.Layout.SocialNetworkSettings);
			InitFindView();
			InitViewState();
			InitEvents();

			// The dialog is created here but shown only when it is restored below or when the
			// presenter reports an authorization in progress.
			WaitDialog = new ProgressDialog(this);
			WaitDialog.SetMessage("Пожалуйста, подождите");

			// Shows the dialog again if it was showing when OnSaveInstanceState ran before the
			// activity was recreated.
			if (savedInstanceState != null && savedInstanceState.ContainsKey("WaitDialog") && savedInstanceState.GetBoolean("WaitDialog"))
			{
				WaitDialog.Show();
			}
			// These flags must be set before mPresenter.Init, which calls SetSocialNetwork and its
			// exit-after-login logic synchronously.
			exitAfterLogin = Intent.GetBooleanExtra(EXIT_AFTER_LOGIN, false);
			startRatingActivity = Intent.GetBooleanExtra (START_RATING_ACTIVITY_AFTER_LOGIN, false);
			CategoryReturnId = Intent.GetIntExtra("testid", -1);
			mPresenter.Init();
		}

		public override void OnBackPressed ()
		{
			// When the rating flag is set and an account is signed in, Back opens the rating
			// screen for the current category instead of leaving, and this activity stays on the
			// stack.
			if (startRatingActivity && SocialNetworksService.Instance.GetNetwork().IsLogged()) {
				Model.Instance.CurrentItem = null;
				var intent = new Intent (this, typeof(Views.TestRating.TestRatingActivity));
				intent.PutExtra ("testid", Model.Instance.CurrentCategory.Id);
				this.StartActivity (intent);
			} else {
				Model.Instance.CurrentItem = null;
				base.OnBackPressed ();
			}
		}

		/// <summary>
		/// Called by the presenter on every model change. None, or the Error type of an account that
		/// is not signed in, shows the login buttons; any other type shows the account, its icon
		/// and user name, then applies the exit-after-login rules.
		/// </summary>
		public void SetSocialNetwork(SocialNetworksType type, string userName)
		{
			if (WaitDialog != null && WaitDialog.IsShowing)
				WaitDialog.Dismiss();
			

			if (type == SocialNetworksType.None || type == SocialNetworksType.Error)
			{
				SocialNetworkSettings_LinerLayout_BodyLogin.Visibility = ViewStates.Visible;
				SocialNetworkSettings_LinerLayout_BodyLogged.Visibility = ViewStates.Gone;
				return;
			}
			SocialNetworkSettings_LinerLayout_BodyLogin.Visibility = ViewStates.Gone;
			SocialNetworkSettings_LinerLayout_BodyLogged.Visibility = ViewStates.Visible;

			SocialNetworkSettings_TextView_Logged.Text = userName;

			// Any other type keeps whatever icon the image view already shows.
			switch(type)
			{
				case SocialNetworksType.Twitter:
					SocialNetworkSettings_ImageView_Logged.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.twitter_small));
					break;
				case SocialNetworksType.VKontakte:
					SocialNetworkSettings_ImageView_Logged.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.vk_small));
					break;
				case SocialNetworksType.Facebook:
					SocialNetworkSettings_ImageView_Logged.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.FB_logged_in));
					break;

			}
		
		    if(exitAfterLogin)
			{
				// Clearing startRatingActivity stops a later model change or Back press from
				// opening the rating screen a second time; without a signed-in account the screen
				// simply finishes.
				if (startRatingActivity && SocialNetworksService.Instance.GetNetwork().IsLogged()) {
					Model.Instance.CurrentItem = null;
					startRatingActivity = false;
					var intent = new Intent (this, typeof(Views.TestRating.TestRatingActivity));
					intent.PutExtra ("testid", Model.Instance.CurrentCategory.Id);
					this.StartActivity (intent);
				} else {
					Finish ();
				} 
			}
		}

		public void InitFindView(View view = null)
		{
			mImageButton_Back = FindViewById<ImageView>(Resource.Id.ivMenu);
			mTitleView = FindViewById<TextView>(Resource.Id.headerTitle);

			SocialNetworkSettings_LinerLayout_BodyLogged = FindViewById<LinearLayout>(Resource.Id.SocialNetworkSettings_LinerLayout_BodyLogged);
			SocialNetworkSettings_ImageView_Logged = FindViewById<ImageView>(Resource.Id.SocialNetworkSettings_ImageView_Logged);
			SocialNetworkSettings_TextView_Logged = FindViewById<TextView>(Resource.Id.SocialNetworkSettings_TextView_Logged);

			SocialNetworkSettings_LinerLayout_BodyLogin = FindViewById<LinearLayout>(Resource.Id.SocialNetworkSettings_LinerLayout_BodyLogin);
			SocialNetworkSettings_LinearLayout_TwitterLogin = FindViewById<LinearLayout>(Resource.Id.SocialNetworkSettings_LinearLayout_TwitterLogin);
			SocialNetworkSettings_LinearLayout_VkLogin = FindViewById<LinearLayout>(Resource.Id.SocialNetworkSettings_LinearLayout_VkLogin);
			SocialNetworkSettings_LinearLayout_FacebookLogin = FindViewById<LinearLayout>(Resource.Id.SocialNetworkSettings_LinearLayout_FacebookLogin);
			SocialNetworkSettings_Button_Logout = FindViewById<Button>(Resource.Id.SocialNetworkSettings_Button_Logout);

		}

		public void InitEvents()
		{
			// Logout goes through the same presenter call, with type None.
			SocialNetworkSettings_LinearLayout_TwitterLogin.Click += (a, b) => mPresenter.LoginPressed(SocialNetworksType.Twitter);
			SocialNetworkSettings_LinearLayout_VkLogin.Click += (a, b) => mPresenter.LoginPressed(SocialNetworksType.VKontakte);
			SocialNetworkSettings_LinearLayout_FacebookLogin.Click += (a, b) => mPresenter.LoginPressed(SocialNetworksType.Facebook);
			SocialNetworkSettings_Button_Logout.Click += (a, b) => mPresenter.LoginPressed(SocialNetworksType.None);

			mImageButton_Back.Click += (sender, e) =>
			{
				OnBackPressed();
			};

			// The menu button opens the drawer panel when it is closed and closes it when it is
			// open.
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

		}

        public void InitViewState()
        {
            // The signed-in section starts hidden until the presenter's first report decides which
            // section shows.
            SocialNetworkSettings_LinerLayout_BodyLogged.Visibility = ViewStates.Gone;

            // The title comes from the model item with Id 128 when it exists; otherwise the
            // layout's own title text stays.
            Galnoria_ItemsTM bottomInfoItem = Model.Instance.Items.Where (x => x.Id == 128).FirstOrDefault ();
            if (bottomInfoItem != null)
                mTitleView.Text = bottomInfoItem.Name;
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);

            _navigationAadapter.GetTemplate = (position, item, convertView) => UpdateNavigationTemplate(position, item, convertView);
            NavigationListView.Adapter = _navigationAadapter;

            NavigationListView.ItemClick += navigationList_ItemClick;
            RedButtonHelper.InitRedButton(this);

            // Sends a Google Analytics app-view hit with the title text under the &cd key, so it
            // has to run after the title is set.
            EasyTracker.GetInstance(this).Send(MapBuilder.CreateAppView().Set("&cd", mTitleView.Text).Build());
        }
			

		protected override void OnSaveInstanceState(Bundle outState)
		{
			if (WaitDialog != null && WaitDialog.IsShowing)
			{
				// Only a showing dialog is recorded; OnCreate reads this key to show it again.
				outState.PutBoolean("WaitDialog", true);
			}
			base.OnSaveInstanceState(outState);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// These are events on the Model type itself, so the handlers are attached only while
			// the activity is in the foreground and removed again in OnPause; without the removal
			// the model would keep calling into a paused activity.
			Model.OnDataUpdated += DataUpdatedEvent;
			Model.OnDataSaved += Saved;
		}

		protected override void OnPause()
		{
			base.OnPause();
			Model.OnDataUpdated -= DataUpdatedEvent;
			Model.OnDataSaved -= Saved;
		}

		void DataUpdatedEvent(bool result)
		{
			// The dialog is changed only inside RunOnUiThread, whichever thread raised the event.
			RunOnUiThread(() =>
				{
					// On success the dialog stays up and switches to the saving message; on
					// failure it closes with a toast. Neither case does anything if the dialog is
					// not already showing.
					if (result)
					{
						if (WaitDialog != null && WaitDialog.IsShowing)
						{
							WaitDialog.SetMessage(this.Resources.GetString(Resource.String.progress_saving_data));
						}
					}
					else
					{
						if (WaitDialog != null && WaitDialog.IsShowing)
						{
							WaitDialog.Dismiss();
							Toast.MakeText(this, Resource.String.error_data_reciving, ToastLength.Long).Show();
						}
					}
				}
			);
		}

		void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
            // A refresh row starts UpdateData. A category row becomes the current category, resets
            // the search flags and leaves through OnBackPressed, which may open the rating screen
            // instead.
            var item = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);
			if (item.value.Id == AppSettings.RefreshId) UpdateData();
			else if(item.value is Galnoria_CategoriesTM)
			{
				Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)item.value;
				Model.Instance.SearchController.SearchBackPressed = false;
				Model.Instance.SearchController.WasInSearch = false;
				OnBackPressed();
			}

			// The drawer closes after any row click.
			if (SlidingPanel.IsDrawerOpen(RightPanel))
			{
				SlidingPanel.CloseDrawer(RightPanel);
			}

		}

		View UpdateNavigationTemplate(int position, DTO.Models.IViewItem item, View convertView)
		{
			// A recycled row may come from any branch below, so each branch resets the background,
			// text colours and arrow state.
			if (convertView == null)
				convertView = LayoutInflater.Inflate(Resource.Layout.AsideMenuItemTemplate, null);
			var title = convertView.FindViewById<TextView>(Resource.Id.ItemNameTextView);
			var arrowImage = convertView.FindViewById<ImageView>(Resource.Id.ItemArrow);
			convertView.FindViewById<ImageView>(Resource.Id.refreshImage).Visibility = ViewStates.Gone;
			title.Visibility = ViewStates.Visible;
            // Position 0 gets the header arrow only when the list has more than one item; a
            // single-item list falls through to the refresh or plain style.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                // Android uses the first state set that matches: not pressed gives DrawerHeader,
                // pressed gives DrawerHeaderActive.
                title.SetTextColor(new Android.Content.Res.ColorStateList(new[]
                {
                    new[] { -Android.Resource.Attribute.StatePressed },
                    new[] {  Android.Resource.Attribute.StatePressed }
                },
                new int[] {
                    ColorFactory.GetColor(AppSettings.DrawerHeader),
                    ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
                 }));
				arrowImage.Visibility = ViewStates.Visible;
				arrowImage.SetImageResource (Resource.Drawable.aside_menu_about_arrow);
            }
            else if(item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                title.SetTextColor(new Android.Content.Res.ColorStateList(new[]
                {
                    new[] { -Android.Resource.Attribute.StatePressed },
                    new[] {  Android.Resource.Attribute.StatePressed }
                },
                new int[] {
                    ColorFactory.GetColor(AppSettings.DrawerHeader),
                    ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
                 }));
				arrowImage.Visibility = ViewStates.Visible;
				arrowImage.SetImageResource (Resource.Drawable.refresh);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                title.SetTextColor(new Android.Content.Res.ColorStateList(new[]
                {
                    new[] { -Android.Resource.Attribute.StatePressed },
                    new[] {  Android.Resource.Attribute.StatePressed }
                },
                new int[] {
                    ColorFactory.GetColor(AppSettings.DrawerHeader),
                    ColorFactory.GetColor(AppSettings.DrawerHeaderActive)
                 }));
                // Invisible rather than Gone keeps the arrow's space, so these titles line up with
                // rows that show an arrow.
                arrowImage.Visibility = ViewStates.Invisible;
            }

			if(item.Name==null)
				title.Text = Resources.GetString(Resource.String.NameNotAvilable);
			else 
				title.Text = item.Name;
						
			return convertView;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Clearing the view unsubscribes the presenter from model changes, so later sign-in
			// callbacks no longer reach this activity.
			if (mPresenter != null)
			{
				mPresenter.SetView(null);
			}
		}

		public void SetProgressBarHidden(bool hidden)
		{
			if (WaitDialog != null)
			{
				if (hidden)
				{
					WaitDialog.Hide();
				}
				else
				{
					WaitDialog.Show();
				}
			}
		}

		public void CallActivity(OAuth1Authenticator auth)
		{
			// When offline, no sign-in screen opens; the alert's OK button dismisses any wait
			// dialog the sign-in attempt left showing.
			if (NetworkUtils.IsOnline())
			{
				// The authenticator supplies the intent for its own sign-in screen.
				var intent =  auth.GetUI(this);
				StartActivity(intent);
			}
			else
			{
				new AlertDialog.Builder(this)
					.SetTitle("Ошибка!")
					.SetMessage("Проверьте подключение к интернету и повторите попытку")
					.SetPositiveButton("OK", (sender, args) =>
						{
							if (WaitDialog.IsShowing)
							{
								WaitDialog.Dismiss ();
							}
						}
					).Show();
			}
		}
	}
}
