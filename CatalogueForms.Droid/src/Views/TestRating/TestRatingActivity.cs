/*
 * Shows the rating for a finished test: a list of results, a line with the user's own place, a
 * title bar with a back button and a right-hand navigation drawer. OnCreate builds the presenter,
 * inflates the layout and runs the three Init steps. It then hands the presenter a bundle, built
 * from the "testid" extra when there is one, before calling Init. The presenter calls back through
 * SetProgressBarHidden, SetCurrentRating and SetRatingList, which drive the wait dialog, the
 * CurrentResult text and the list adapter. Global data events are followed only between OnResume
 * and OnPause, and drawer items open a catalog category or start a data refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.Interfaces;
using Google.Analytics.Tracking;
using SharedResources;
using Android.Content.PM;
using Android.Graphics;
using DTO.Models;
using Model = CatalogueForms.Model;

namespace CatalogueForms.Droid.Views.TestRating
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TestRatingActivity : BaseFragmentActivity, ITestRatingView, IViewInit
    {
        #region defenitions
        /// <summary>
        /// Created once in OnCreate; the view reference is cleared again in OnDestroy, so model
        /// callbacks that arrive later are dropped.
        /// </summary>
        private ITestRatingPresenter mPresenter;

        private ImageView mImageButton_Back;
        private TextView mTitleView;

        /// <summary>
        /// The view properties below look up their view on first access and cache it, so they must
        /// not be read before SetContentView in OnCreate.
        /// </summary>
        private Android.Views.View _rightPanel = null;
        public Android.Views.View RightPanel
        {
            get { return _rightPanel ?? (_rightPanel = FindViewById<Android.Views.View>(Resource.Id.LayoutRight)); }
        }

        private Android.Support.V4.Widget.DrawerLayout _slidingPanel = null;
        public Android.Support.V4.Widget.DrawerLayout SlidingPanel
        {
            get { return _slidingPanel ?? (_slidingPanel = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.SlidingPanel)); }
        }

        private LinearLayout _menuButton = null;
        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.imageView_Menu)); }
        }

        /// <summary>
        /// Binds VM.NavigationList to the drawer list and builds each row with
        /// UpdateNavigationTemplate.
        /// </summary>
        private ObservableNavigationPanelAdapter _navigationAadapter;
        private ListView _navigationListView = null;
        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.navigationMenu_listView)); }
        }

        private ListView ListViewLayout;
        /// <summary>
        /// Starts empty in InitViewState and receives the presenter's results through
        /// SetRatingList.
        /// </summary>
        private TestRatingAdapter adapter;

        /// <summary>
        /// Shows either the user's own place or a message for no participation, as set by
        /// SetCurrentRating.
        /// </summary>
        private TextView CurrentResult;

        private CatalogueForms.ViewModel.NavigationViewModel _vm = null;
        public CatalogueForms.ViewModel.NavigationViewModel VM
        {
            // Created on first use, then shared by the navigation adapter and the row template,
            // which reads its item count.
            get { return _vm ?? (_vm = new CatalogueForms.ViewModel.NavigationViewModel()); }
        }

        #endregion 

        #region override activityMethods
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Only a fresh activity has no presenter here; the null check keeps an existing one.
            if (mPresenter == null)
                mPresenter = new TestRatingPresenter();
            // The view is attached first so that presenter callbacks can reach this activity.
            mPresenter.SetView(this);
            SetContentView(Resource.Layout.TestRating);
            // InitFindView must run before InitViewState and InitEvents, which use the views it
            // finds.
            InitFindView();
            InitViewState();
            InitEvents();
            // This first call restores a recreated instance's test id, rating list and own result;
            // the presenter ignores a null bundle or one without a test id.
            mPresenter.RestoreState(savedInstanceState);
            WaitDialog = new ProgressDialog(this);
            WaitDialog.SetMessage("Пожалуйста, подождите");
            // A wait dialog that was open before recreation is shown again when the saved state
            // holds a true WaitDialog flag.
            if (savedInstanceState != null && savedInstanceState.ContainsKey("WaitDialog"))
            {
                if (savedInstanceState.GetBoolean("WaitDialog"))
                    WaitDialog.Show();
            }

            // A test id in the intent replaces the bundle with a fresh one holding only that id,
            // for example {testid: 5}, so the model recomputes the current result. Ratings already
            // restored by the first call stay, because the new bundle has no rating entries.
            int testid = Intent.GetIntExtra("testid", -1);
            if (testid != -1)
            {
                savedInstanceState = new Bundle();
                savedInstanceState.PutInt("testid", testid);
            }

            mPresenter.RestoreState(savedInstanceState);
            // Init either shows a restored rating at once or shows the wait dialog and starts the
            // server request.
            mPresenter.Init();

        }

        /// <summary>
        /// The test id is also a category id, since the model looks tests up in the same Categories
        /// list. With the extra, back opens that category's catalog instead of the previous screen.
        /// Without it, the current item is cleared and default back handling runs.
        /// </summary>
        public override void OnBackPressed()
        {
            int categoryId = Intent.GetIntExtra("testid", -1);
            if (categoryId != -1)
            {
                // FirstOrDefault leaves CurrentCategory null when no category has this id.
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == categoryId);
                Model.Instance.CurrentItem = null;
                StartActivity(typeof(CatalogActivity));
            }
            else
            {
                Model.Instance.CurrentItem = null;
                base.OnBackPressed();
            }
        }

        #endregion

        #region viewMethods

        /// <summary>
        /// The view parameter is not used; lookups go through the activity's own layout.
        /// </summary>
        public void InitFindView(View view = null)
        {
            mImageButton_Back = FindViewById<ImageView>(Resource.Id.imageButton_Back);
            mTitleView = FindViewById<TextView>(Resource.Id.titleView);
            ListViewLayout = FindViewById<ListView>(Resource.Id.ListViewLayout);
            CurrentResult = FindViewById<TextView>(Resource.Id.currentRating);
        }

        public void InitEvents()
        {
            mImageButton_Back.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // The menu button toggles the right panel drawer open or closed.
            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);
            };
        }

        public void InitViewState()
        {
            // The adapter starts with an empty list so the screen can draw before any result
            // arrives.
            adapter = new TestRatingAdapter(new List<TestResult>(), this);
            ListViewLayout.Adapter = adapter;
            mTitleView.Text = "Рейтинг";

            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;
            RedButtonHelper.InitRedButton(this);
            // Reports a screen view to Google Analytics, with the title text as the screen name in
            // the "&cd" field.
            Google.Analytics.Tracking.Tracker tracker = EasyTracker.GetInstance(this);
            tracker.Send(MapBuilder.CreateAppView().Set("&cd", mTitleView.Text).Build());
        }

        /// <summary>
        /// Builds one drawer row and reuses convertView when the list offers one. All three
        /// branches share the header background and a text colour that changes on press. They
        /// differ only in the right-hand icon: a close icon on the first row when the list has more
        /// than one entry, a refresh icon on the refresh item, and otherwise an invisible icon that
        /// still keeps its space. The first-row test runs first, so it wins even over the refresh
        /// item.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.item_settingsnavigation, null);
            }

            var title = convertView.FindViewById<TextView>(Resource.Id.title);
            var checkBox = convertView.FindViewById<ImageView>(Resource.Id.checkbox);
            var imageView = convertView.FindViewById<ImageView>(Resource.Id.image);
            // Every row hides the image and shows the title, which resets whatever a reused row
            // held.
            imageView.Visibility = ViewStates.Gone;
            title.Visibility = ViewStates.Visible;
           
            {
                if ((position == 0) && (VM.NavigationList.Count > 1))
                {
                    convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                    // The state list pairs the not-pressed state with DrawerHeader and the pressed
                    // state with DrawerHeaderActive.
                    title.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] {
                    new int[] {-Android.Resource.Attribute.StatePressed},
                    new int[] {Android.Resource.Attribute.StatePressed}},
                    new int[] {ColorFactory.GetColor(AppSettings.DrawerHeader),ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                    checkBox.Visibility = ViewStates.Visible;
                    checkBox.SetImageResource(Resource.Drawable.icon_close);
                }
                else if (item.Id == AppSettings.RefreshId)
                {
                    convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                    title.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] {
                    new int[] {-Android.Resource.Attribute.StatePressed},
                    new int[] {Android.Resource.Attribute.StatePressed}},
                    new int[] {ColorFactory.GetColor(AppSettings.DrawerHeader),ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                    checkBox.Visibility = ViewStates.Visible;
                    checkBox.SetImageResource(Resource.Drawable.icon_fresh);
                }
                else
                {
                    convertView.SetBackgroundColor(ColorFactory.GetColor(AppSettings.DrawerHeaderBG));
                    title.SetTextColor(new Android.Content.Res.ColorStateList(new int[][] {
                    new int[] {-Android.Resource.Attribute.StatePressed},
                    new int[] {Android.Resource.Attribute.StatePressed}},
                    new int[] {ColorFactory.GetColor(AppSettings.DrawerHeader),ColorFactory.GetColor(AppSettings.DrawerHeaderActive) })
                    );
                    checkBox.Visibility = ViewStates.Invisible;
                }
            }
            
            // Items without a name show the no_name string resource instead of an empty title.
            if (item.Name == null)
            {
                title.Text = Resources.GetString(Resource.String.no_name);
            }
            else
            {
                title.Text = item.Name;
            }
            return convertView;
        }
        
        /// <summary>
        /// Lets the model write its test id, rating list and own result into the bundle before the
        /// base call stores it.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            if (mPresenter != null)
            {
                mPresenter.SaveState(outState);
            }
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Subscribing here and unsubscribing in OnPause keeps each handler attached once, and only
        /// while the activity is in front.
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
        /// Receives the outcome of a data update and moves the work to the UI thread, because it
        /// touches the dialog. It acts only while the wait dialog is showing: success switches the
        /// message to the updating text, and failure dismisses the dialog and shows a long toast.
        /// </summary>
        private void DataUpdatedEvent(bool result)
        {
            RunOnUiThread(() =>
            {
                if (result)
                {
                    if (WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.SetMessage(Resources.GetString(Resource.String.str_wait_updating_data));
                    }
                }
                else
                {
                    if (WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.Dismiss();
                        Toast.MakeText(this, Resource.String.wait_updating_data_fail, ToastLength.Long).Show();
                    }
                }
            });
        }

        /// <summary>
        /// Drawer rows are ItemWrap objects, and their value decides the action. The refresh entry
        /// starts UpdateData and stops there. A category becomes the current category, clears both
        /// search flags and opens the catalog. Any other value does nothing.
        /// </summary>
        void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var vm = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);

            if (vm.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
                return;
            }
            else if (vm.value is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)vm.value;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                StartActivity(typeof(CatalogActivity));
            }
        }

        /// <summary>
        /// Clearing the view after the base call makes pending presenter posts return early instead
        /// of touching a destroyed activity.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (mPresenter != null)
            {
                mPresenter.SetView(null);
            }
        }

        #endregion viewMethods

        #region ITestView methods

        /// <summary>
        /// Hide keeps the dialog object for a later Show; nothing happens when WaitDialog is null.
        /// </summary>
        public void SetProgressBarHidden(bool hidden)
        {
            if (WaitDialog != null)
            {           
                if(hidden)
                {
                    WaitDialog.Hide();
                }
                else
                {
                    WaitDialog.Show();
                }
            }
        }

        /// <summary>
        /// The month name comes from the device's current culture and is followed by the current
        /// year, and the result's Place goes into the text. A null result means no own result is
        /// held, so the message for not having taken part this month is shown.
        /// </summary>
        public void SetCurrentRating(TestResult result)
        {
            if(result!=null)
            {
                var monthName = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(System.DateTime.Now.Month) + " " + System.DateTime.Now.Year;
                CurrentResult.Text = "Рейтинг за " + monthName + ". Вы занимаете "+ result.Place+" место. Отправить свой результат в рейтинг можно 1 раз в месяц";
            }
            else
                CurrentResult.Text = "Вы еще не участвовали в рейтинге в этом месяце.";
        }

        /// <summary>
        /// Replaces the adapter's list, which also refreshes the rows.
        /// </summary>
        public void SetRatingList(List<TestResult> results)
        {
            adapter.ChangeList(results);
        }
        #endregion ITestView methods

    }
}
