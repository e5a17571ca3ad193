/*
 * Runs a timed test over the current category's questions: a ViewPager shows one question per
 * page, and a one-second timer counts down the category's remaining seconds. When the count
 * reaches zero, every unanswered question is marked expired and a dialog sends the user back.
 * State is shared through Model.Instance.CurrentCategory and the lazily created view model. The
 * timer is stopped in OnPause, OnStop and OnDetachedFromWindow and restarted in OnResume, so time
 * only runs while the screen is active. A side drawer lists other categories, and leaving through
 * it while the timer runs asks to discard the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using CatalogueForms.ViewModel;
using DTO.Models;
using Android.Support.V4.Widget;
using CatalogueForms.Droid.Views.Fragments;
using Android.Content.Res;
using Android.Graphics;
using static Android.Views.View;

namespace CatalogueForms.Droid.Views
{
    /// <summary>
    /// Portrait only, single instance, and NoHistory, so Android drops the activity from the back
    /// stack once the user leaves it.
    /// </summary>
    [Activity(Label = "TestLayoutView", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation= ScreenOrientation.Portrait, LaunchMode= LaunchMode.SingleInstance, FinishOnTaskLaunch =true, NoHistory =true)]
    public class TestLayoutView : BaseFragmentActivity
    {
        private View _rightPanel;
        private ListView _navigationListView;
        private DrawerLayout _slidingPanel;
        private LinearLayout _backButton;
        private LinearLayout _menuButton;

        /// <summary>
        /// Finds the view on first access and caches it. This must not happen before SetContentView
        /// in OnCreate, because a null result is not cached and the lookup repeats.
        /// </summary>
        public LinearLayout BackButton
        {
            get
            {
                return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton));
            }
        }
        public LinearLayout MenuButton
        {
            get
            {
                return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton));
            }
        }
        public ListView NavigationListView
        {
            get
            {
                return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.catalogueRightNavigationList));
            }
        }
        public View RightPanel
        {
            get
            {
                return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.catalogueRightPanel));
            }
        }
        public DrawerLayout SlidingPanel
        {
            get
            {
                return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.slidingResultsPanel));
            }
        }
        /// <summary>
        /// Created on first use and kept for the life of the activity; OnCreate reads it first.
        /// </summary>
        private CatalogueViewModel VM
        {
            get
            {
                return _vm ?? (_vm = new CatalogueViewModel());
            }
        }

        /// <summary>
        /// Home behaves like the back key (clear current item, save, leave); menu_toggle opens or
        /// closes the right drawer; any other id goes to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    return true;
                case Resource.Id.menu_toggle:
                    if (SlidingPanel.IsDrawerOpen(RightPanel))
                        SlidingPanel.CloseDrawer(RightPanel);
                    else
                        SlidingPanel.OpenDrawer(RightPanel);
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        /// <summary>
        /// Assigned by InitView. StartTimer runs before InitView in OnCreate, but its first tick
        /// comes a second later and posts to the UI thread, so mTimerView is set by then.
        /// </summary>
        ViewPager mViewPager;
        ImageView mHelpIcon;
        ImageView mTimerIcon;
        ImageView mNextIcon;
        ImageView mPreviousIcon;
        TextView mQuestionIndexView;
        TextView mQestiountIndexBottomView;
        TextView mTimerView;
        Button mPrevious;
        Button mNext;
        TestQuestionsAdapter mAdapter;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why every view change in
        /// its handler goes through RunOnUiThread.
        /// </summary>
        System.Timers.Timer mTimer;
       
        private CatalogueViewModel _vm;
        private ObservableNavigationPanelAdapter _navigationAadapter;
        private Dictionary<int, int> mListViewPositions;
        /// <summary>
        /// Page to open first, taken from the "questionNumber" intent extra; defaults to 0.
        /// </summary>
        private int InitialPosition;


        /// <summary>
        /// Recomputes the category's status, refills an exhausted time budget, and starts or
        /// resumes the countdown unless the test is already complete; the timer object is created
        /// only once.
        /// </summary>
        private void StartTimer()
        {
            var tempCC = Model.Instance.CurrentCategory;

            // COMPLETED when every item of this category in VM.Items has a status other than
            // NOTSET, otherwise NOT_STARTED. With no items, All is true, so the status is
            // COMPLETED and no timer starts. This replaces the PROCESS value OnCreate set just
            // before.
            tempCC.TestStatus = VM.Items.Where(t => t.CatId == tempCC.Id).ToList().All(a => a.QuestionStatus != (byte)QuestionStatus.NOTSET) ? (byte)TestStatus.COMPLETED : (byte)TestStatus.NOT_STARTED;

            // Zero left means the budget is spent or was never set; the count restarts from the
            // full TestTime, e.g. 600 seconds.
            if (tempCC.TestTimeLeft == 0)
                tempCC.TestTimeLeft = tempCC.TestTime;

            if (tempCC.TestStatus == (byte)TestStatus.COMPLETED )
                return;

            if (mTimer == null)
            {
                mTimer = new Timer();
                mTimer.Interval = 1000;
                // Decrements the category object captured at first start. On reaching zero it
                // stops the timer and then, on the UI thread, completes the test, stamps the date,
                // turns NOTSET items into EXPIRED and shows the time-up dialog.
                mTimer.Elapsed += (sender, e) =>
                {
                    tempCC.TestTimeLeft--;

                    if (tempCC.TestTimeLeft == 0)
                    {
                        mTimer.Stop();
                        RunOnUiThread(() => 
                        {
                        Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.COMPLETED;
                        Model.Instance.CurrentCategory.TestDateCompleted = DateTime.Now;

                        foreach (IViewItem item in VM.FilteredViewItems)
                        {
                            // Items are cast with as, so each filtered view item is expected to be
                            // a Galnoria_ItemsTM.
                            if ((item as Galnoria_ItemsTM).QuestionStatus == (byte)QuestionStatus.NOTSET)
                                    (item as Galnoria_ItemsTM).QuestionStatus = (byte)QuestionStatus.EXPIRED;
                        }
                        
                        ShowMessage();
                        });                                      
                    }

                    // Runs on every tick, including the last one, so the display ends at zero.
                    RunOnUiThread(() =>
                    {
                        var timeSpan = TimeSpan.FromSeconds(tempCC.TestTimeLeft);
                        // One hour or more shows hours: 3725 seconds gives "01:02:05"; 125 seconds
                        // gives "02:05".
                        mTimerView.Text = timeSpan.ToString(tempCC.TestTimeLeft >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");
                    });
                };
                mTimer.Start();
            }
            else if (!mTimer.Enabled)
                mTimer.Start();
        }
        /// <summary>
        /// Callable only after StartTimer has created the timer.
        /// </summary>
        public void StopTimer() 
        {
            mTimer.Stop();
           
        }

        /// <summary>
        /// The dialog cannot be cancelled, so only its button dismisses it. That button refreshes
        /// the pages to show expired states, saves the model and leaves through OnBackPressed.
        /// </summary>
        private void ShowMessage()
        {
            new AlertDialog.Builder(this).SetIcon(Resource.Drawable.Icon).SetTitle("Время истекло").SetPositiveButton("Закрыть", (a, b) =>
            {
                Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.COMPLETED;

                mAdapter.NotifyDataSetChanged();

                Model.Instance.SaveToFileAsync(false);
                OnBackPressed();

            }).SetCancelable(false).Show();

          
        }

        /// <summary>
        /// Order matters: layout first, then status and timer, then views, adapter and handlers,
        /// all of which depend on the layout and the view model.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
           
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.test_layout_view);
            // Marks the test in progress on both the view model's category and the matching entry
            // in Model.Instance.Categories.
            VM.CurrentCategory.TestStatus = (byte)TestStatus.PROCESS;
            Model.Instance.Categories.FirstOrDefault(t => t.Id == VM.CurrentCategory.Id).TestStatus = (byte)TestStatus.PROCESS;
            SetCustomTitle(VM.CurrentCategory.Name);
            StartTimer();
            InitialPosition = this.Intent.GetIntExtra("questionNumber", 0);
            InitView();

            mAdapter = new TestQuestionsAdapter(SupportFragmentManager, VM);
            // The label always starts at 1 even when InitialPosition is different;
            // mViewPager_PageScrolled corrects it once the pager scrolls.
            mQuestionIndexView.Text = "1 из " + VM.FilteredViewItems.Count;
            mViewPager.Adapter = mAdapter;
            mViewPager.PageScrolled += mViewPager_PageScrolled;
            // Keeps every question page alive offscreen, so answer state is not lost when paging
            // far away.
            mViewPager.OffscreenPageLimit = VM.FilteredViewItems.Count;

            mViewPager.CurrentItem = InitialPosition;

            // Shows the remaining time right away instead of waiting a second for the first tick;
            // same format rule as the tick handler.
            var timeSpan = TimeSpan.FromSeconds(VM.CurrentCategory.TestTimeLeft);
            mTimerView.Text = timeSpan.ToString(VM.CurrentCategory.TestTimeLeft >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            mPrevious.Click += (a, b) =>
            {
                var  position = mViewPager.CurrentItem;
                // Moves back one page; from the first page it jumps to the end, and ViewPager caps
                // an index equal to the count at the last page.
                mViewPager.CurrentItem = position <= 0? VM.FilteredViewItems.Count : position - 1;

            };

            mNext.Click += (a, b) =>
            {
                var position = mViewPager.CurrentItem;
                // Moves forward one page and wraps: with 10 questions, page 9 goes to 0.
                mViewPager.CurrentItem = position + 1 >= VM.FilteredViewItems.Count ? 0: position + 1;

            };

            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);
            };

            // The refresh entry is left out of the drawer list; rows are built by
            // UpdateNavigationTemplate.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList());
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;

        }

        /// <summary>
        /// Stopping here means time spent off screen is not counted.
        /// </summary>
        protected override void OnPause()
        {
            if (mTimer != null)
                mTimer.Stop();
            base.OnPause();
        }

        protected override void OnStop()
        {
            if (mTimer != null)
                mTimer.Stop();
            base.OnStop();
        }
        /// <summary>
        /// Restarts only a timer that already exists. StartTimer recomputes the status first and
        /// will not restart it if every question now has a status.
        /// </summary>
        protected override void OnResume()
        {
            if (mTimer != null)
                StartTimer();

            base.OnResume();
        }

        /// <summary>
        /// For a link transaction it restores the controller's last view. It then clears the
        /// current item on both the view model and the model and saves before the activity closes.
        /// </summary>
        public override void OnBackPressed()
        {

            if( Model.Instance.LinkNavigationContoller.WasLinkTransaction)
            {
                Model.Instance.LinkNavigationContoller.SetLastView();
                VM.CurrentItem = Model.Instance.CurrentItem;
            }

            VM.CurrentItem = null;
            Model.Instance.CurrentItem = null;
              
            Model.Instance.SaveToFileAsync(false);

            base.OnBackPressed();
        }

     
        protected override void OnDestroy()
        {
            Model.Instance.SaveToFileAsync(true);
            base.OnDestroy();
        }


        /// <summary>
        /// The Menu key toggles the drawer and returns false when closing it and true when opening
        /// it; other keys go to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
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
            else
                return base.OnKeyDown(keyCode, e);

        }

        /// <summary>
        /// Fires many times during a swipe; the labels are rebuilt from the pager's current index,
        /// e.g. index 2 of 10 gives "3 из 10" and "3".
        /// </summary>
        private void mViewPager_PageScrolled(object sender, ViewPager.PageScrolledEventArgs e)
        {
            var viewPager = sender as ViewPager;
            var index = viewPager.CurrentItem;

            mQuestionIndexView.Text = (index + 1).ToString() + " из " + VM.FilteredViewItems.Count;
            mQestiountIndexBottomView.Text =(index + 1).ToString();       
        }

      

        /// <summary>
        /// Must run after SetContentView; the as-casts give null if an id maps to a view of another
        /// type.
        /// </summary>
        private void InitView()
        {           
            mQuestionIndexView = FindViewById(Resource.Id.layoutIndex) as TextView;
            mViewPager = FindViewById(Resource.Id.viewpager) as ViewPager;
            mQestiountIndexBottomView = FindViewById(Resource.Id.question_index) as TextView;
            mTimerView = FindViewById(Resource.Id.textViewTimer) as TextView;
            mPrevious = FindViewById(Resource.Id.previousBtn) as Button;
            mNext = FindViewById(Resource.Id.nextBtn) as Button;          
        }
        /// <summary>
        /// Stops the countdown and saves the model when the window goes away.
        /// </summary>
        public override void OnDetachedFromWindow()
        {
            if (mTimer != null)
                mTimer.Stop();

            Model.Instance.SaveToFileAsync(false);
            base.OnDetachedFromWindow();
        }
        /// <summary>
        /// Reuses convertView when given and restyles it fully each time, since recycled rows carry
        /// the look of their previous position.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
                convertView = this.LayoutInflater.Inflate(Resource.Layout.leftview_item, null);

            var title = convertView.FindViewById<TextView>(Resource.Id.title);
            var image = convertView.FindViewById<ImageView>(Resource.Id.lefticon1);
            var image_small = convertView.FindViewById<ImageView>(Resource.Id.lefticoniv_10);

            image_small.Visibility = ViewStates.Gone;
            title.Visibility = ViewStates.Visible;

            // The first row gets a back icon only when the view model's full navigation list has
            // more than one entry; the list checked here is not the filtered adapter list.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                // Pressed and unpressed states share one fixed colour, so this row does not change
                // colour when tapped.
                title.SetTextColor(new ColorStateList(new[] { new[] { -global::Android.Resource.Attribute.StatePressed }, new[] { global::Android.Resource.Attribute.StatePressed } }, new int[] { Color.ParseColor("#3b3b3b"), Color.ParseColor("#3b3b3b") }));
                image.Visibility = ViewStates.Visible;
                image.SetImageResource(Resource.Drawable.back);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                title.SetTextColor(new ColorStateList(new[] { new[] { -global::Android.Resource.Attribute.StatePressed }, new[] { global::Android.Resource.Attribute.StatePressed } }, new int[] { ColorFactory.GetColor(8), ColorFactory.GetColor(9) }));
                image.Visibility = ViewStates.Visible;
                image.SetImageResource(Resource.Drawable.refresh_value);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                title.SetTextColor(new ColorStateList(new[] { new[] { -global::Android.Resource.Attribute.StatePressed }, new[] { global::Android.Resource.Attribute.StatePressed } }, new int[] { ColorFactory.GetColor(8), ColorFactory.GetColor(9) }));
                // Invisible, not Gone, keeps the icon's space so titles stay aligned with rows
                // that show an icon.
                image.Visibility = ViewStates.Invisible;
            }

            // Entries without a name show the app name.
            if (item.Name == null)
                title.Text = Resources.GetString(Resource.String.app_name);
            else
                title.Text = item.Name;

            return convertView;
        }

        /// <summary>
        /// Clears link navigation and saves first. Settings opens its own activity. Any other entry
        /// switches category, and if the timer is running it first asks to discard the results. The
        /// dialog does not block, so the lines after it clear the current item and close the drawer
        /// before the user answers.
        /// </summary>
        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();

            ListView categoryListView = sender as ListView;
            var adapter = categoryListView.Adapter;

            // Adapter items are ItemWrap; value holds the chosen navigation entry.
            var itemWrap = (ItemWrap)adapter.GetItem(e.Position);

            Model.Instance.SaveCurrentDataToFileAsync();

            if (itemWrap.value.Id == AppSettings.SettingsId)
            {
                StartActivity(new Intent(this, typeof(SettingsActivity)));

                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);

                return;
            }

            if (mTimer != null)
            {
                // Only a running timer triggers the prompt; a stopped or never-created timer
                // switches directly.
                if (mTimer.Enabled)
                    new AlertDialog.Builder(this).SetIcon(Resource.Drawable.Icon).SetTitle("Выход").SetMessage("Вы действительно хотите выйти ? Все результаты теста будут удалены...").SetPositiveButton("Да", (a, b) =>
                    {

                        Model.Instance.CurrentCategory.TestStatus =(byte)TestStatus.NOT_STARTED;
                        ClearTestResult();
                        VM.SetCurrentCategory(itemWrap.value.Id);
                        StartActivity(typeof(CatalogActivity));
                        // Calls the base back handling, which skips this class's OnBackPressed;
                        // ClearTestResult has already saved.
                        base.OnBackPressed();
                    }).SetNegativeButton("Нет", (a, b) =>
                    {
                        // Refreshes the pages when the user declines and stays in the test.
                        RunOnUiThread(() =>
                        {
                            mAdapter.NotifyDataSetChanged();
                        });

                    }).Show();
                else
                {
                    VM.SetCurrentCategory(itemWrap.value.Id);
                    StartActivity(typeof(CatalogActivity));
                }
            }
            else
            {
                VM.SetCurrentCategory(itemWrap.value.Id);
                StartActivity(typeof(CatalogActivity));
            }

            VM.CurrentItem = null;

            if (SlidingPanel.IsDrawerOpen(RightPanel))
                SlidingPanel.CloseDrawer(RightPanel);

        }


        /// <summary>
        /// Opens the catalogue activity without changing any category or test state.
        /// </summary>
        private void categoriesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            StartActivity(typeof(CatalogActivity));
        }

        /// <summary>
        /// Resets the category to a fresh test: status NOT_STARTED, time left back to TestTime, and
        /// every question's answers and status cleared; then saves.
        /// </summary>
        private void ClearTestResult()
        {                     
              Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
              Model.Instance.CurrentCategory.TestTimeLeft = Model.Instance.CurrentCategory.TestTime;

            // Items are picked by the view model's current category id; each one gets its own new
            // empty answer list.
            Model.Instance.Items.Where(t => t.CatId == VM.CurrentCategory.Id).AsParallel().ForAll(tm =>
            {
                tm.QuestionAsnwerSelectedList = new List<int>();
                tm.QuestionStatus = (byte)QuestionStatus.NOTSET;
            });

            Model.Instance.SaveToFileAsync(false);
        }

        /// <summary>
        /// Same confirmation as the drawer prompt, but the chosen value is cast to
        /// Galnoria_CategoriesTM and the activity is not finished after the catalogue opens.
        /// </summary>
        private void ExitMessage(ItemWrap itemWrap)
        {
            new AlertDialog.Builder(this).SetIcon(Resource.Drawable.Icon).SetTitle("Выход").SetMessage("Вы действительно хотите выйти ? Все результаты теста будут удалены...").SetPositiveButton("Да", (a, b) =>
            {

                Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
                ClearTestResult();
                Model.Instance.SaveToFileAsync(false);
                Galnoria_CategoriesTM category = (Galnoria_CategoriesTM)itemWrap.value;
                VM.SetCurrentCategory(category.Id);
  
                StartActivity(typeof(CatalogActivity));
            }).SetNegativeButton("Нет", (a, b) =>
            {
                RunOnUiThread(() =>
                {
                    mAdapter.NotifyDataSetChanged();
                });

            }).Show();
        }
    }
}
