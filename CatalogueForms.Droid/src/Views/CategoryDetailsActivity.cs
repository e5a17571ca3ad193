/*
 * Shows one test category: its HTML description in a WebView that resizes itself from a height the
 * page reports, a picture gallery, a list of questions with status icons, a results block, and a
 * one-second countdown for a test in progress. OnCreate looks up the views, builds the
 * description, list and gallery, and wires the buttons and drawer. OnResume sends back any
 * category whose ParentId is not 38, shows results for a finished test and restarts the countdown;
 * OnPause, OnStop and opening a question stop it again. Test state lives in Model.Instance: the
 * current category holds TestStatus, TestTimeLeft and the completion date, and
 * Model.Instance.Items holds each question's answers and status. Leaving through Back or the
 * drawer while the timer runs asks first and, on yes, clears the test before moving on.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using CatalogueForms.Droid.AsuncLoadImage;
using CatalogueForms.Droid.Interfaces;
using CatalogueForms.Droid.Services;
using CatalogueForms.Droid.Views.AccountSettings;
using CatalogueForms.Droid.Views.TestRating;
using CatalogueForms.ViewModel;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using DTO;
using DTO.Models;
using System.Timers;
using Android.Text;
using Android.Support.V4.Widget;
using Android.Support.V4.View;

namespace CatalogueForms.Droid.Views
{
	/// <summary>
	/// NoHistory keeps this screen out of the back stack once it is left, and SingleTask reuses one
	/// instance. Returning to it therefore goes through CatalogActivity rather than back
	/// navigation.
	/// </summary>
	[Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask, FinishOnTaskLaunch = true, NoHistory = true)]
    public class CategoryDetailsActivity : BaseFragmentActivity, IViewInit
    {
        /// <summary>
        /// Request code compared in OnActivityResult.
        /// </summary>
        const int ACTIVITY_RESULT_SOCIALNETWORK = 1234;
        
        /// <summary>
        /// Set to true by categoriesList_ItemClick just before ExitMessage runs for a drawer row.
        /// </summary>
        bool clickFromNavigationMenu = false;

        /// <summary>
        /// Backing fields for the properties below. Each getter calls FindViewById only until it
        /// gets a view and then caches it, so the properties must not be read before SetContentView
        /// in OnCreate, when the lookup would return null.
        /// </summary>
        private LinearLayout _backButton;
        private LinearLayout _menuButton;
        private View _rightPanel;
        private ListView _navigationListView;
        private DrawerLayout _slidingPanel;

        /// <summary>
        /// The drawer list that shows the navigation adapter built in OnCreate.
        /// </summary>
        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.LeftPanelList)); }
        }

        public View RightPanel
        {
            get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel)); }
        }

        /// <summary>
        /// DrawerLayout at the layout root. RightPanel is the drawer it toggles from the menu
        /// button, from the Menu key, and after a drawer row is tapped.
        /// </summary>
        public DrawerLayout SlidingPanel
        {
            get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.mainLayout)); }
        }

        public LinearLayout BackButton
        {
            get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.base_navigation_back_button)); }
        }

        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.base_navigation_menu_button)); }
        }

        /// <summary>
        /// Drawer-list adapter created in OnCreate. Downloaded refreshes it together with the
        /// question adapter.
        /// </summary>
        private ObservableNavigationPanelAdapter _navigationAadapter;
        /// <summary>
        /// Regex that matches target="_blank" attributes, with any spacing inside the quotes. They
        /// are stripped from the description because the WebView has multiple windows turned off.
        /// </summary>
        const string stringToRemove = "target=\"\\s*_blank\\s*\"";

        /// <summary>
        /// Created empty in OnCreate, after the views are set up.
        /// </summary>
        System.Collections.Generic.Dictionary<int, int> mListViewPositions;

        /// <summary>
        /// MIME type and encoding passed to LoadDataWithBaseURL in SetTestDescription, together
        /// with the assembled HTML.
        /// </summary>
        const string mime = "text/html";
        const string encoding = "utf-8";
        /// <summary>
        /// Marker span whose offsetTop + offsetHeight the onload script reports as the content
        /// height. It must stay last in the body.
        /// </summary>
        const string postfix = "<span id='the_end'></span></body></html>";

        /// <summary>
        /// Created on the first read of VM, so it exists as soon as any method touches the
        /// property.
        /// </summary>
        private CatalogueViewModel _vm;
        private WebView mWebView;
        private ViewPager mViewPagerForGallery;
        private CirclePageIndicator mIndicator;
        /// <summary>
        /// Looked up from the same ids as the BackButton and MenuButton properties. The click
        /// handlers are attached through those properties.
        /// </summary>
        private LinearLayout mBackButton;
        private LinearLayout mMenuButton;
        private LinearLayout mPropertyLayout;
        /// <summary>
        /// Made visible together with the rating and share buttons once the test is completed,
        /// either on expiry in the timer or in OnResume.
        /// </summary>
        private LinearLayout ButtonContainer_ElrarioRating;
        private TextView mTitleView;
        private TextView mQuestionCount;
        private TextView mQuestionTime;
        private RelativeLayout mSearchBarLayout;

        /// <summary>
        /// Question-list adapter built in SetQuestionList during OnCreate. The timer, both dialogs,
        /// OnResume, ClearTestResult and Downloaded call NotifyDataSetChanged on it, so it has to
        /// exist before any of them run.
        /// </summary>
        private ObservableCategoriesAdapter adapter;
        private ListView mQuestionsList;
        private Button mSearchButton;
        private Button mTestReplyButton;
        private ScrollView _productsScroll;
        private EditText mSearchQuery;
        /// <summary>
        /// Countdown timer, null until StartTimer first finds a test in progress. OnBackPressed and
        /// ExitMessage read its Enabled flag to decide whether leaving must prompt and wipe the
        /// results.
        /// </summary>
        private System.Timers.Timer mTimer;
        private LinearLayout mShareButton;
        private Button mElrarioRatingButton;
        private ProgressBar ProgressBarView;

        /// <summary>
        /// Outer scroll view around the description and the list. Its scroll is recomputed after
        /// the WebView height is changed in SetTestDescription.
        /// </summary>
        public ScrollView ProductsScroll
        {
            get
            {
                return _productsScroll ?? (_productsScroll = FindViewById<ScrollView>(Resource.Id.scrollProducts));
            }
        }

        /// <summary>
        /// Resumes the countdown only for a test that is in progress. TestStatus 2 means finished:
        /// it is set when the time runs out.
        /// </summary>
        private void StartTimer()
        {
            // The Elapsed delegate below captures this object. The handler is attached only once,
            // so every later tick decrements the category that was current at the first call, even
            // if Model.Instance.CurrentCategory changes afterwards.
            var tempCC = Model.Instance.CurrentCategory;

            // A completed test never restarts the countdown. The next check treats TestTimeLeft
            // equal to TestTime as not started: with TestTime 600, a left value of 600 returns,
            // 450 goes on, and 0 also returns.
            if (tempCC.TestStatus == (byte)TestStatus.COMPLETED)
                return;

            //если не начинали тест, идем дальше, если начали - запускаем таймер.
            if (tempCC.TestTimeLeft == tempCC.TestTime || tempCC.TestTimeLeft == 0)
                return;

            // One timer per activity. Later calls only restart it, so the Elapsed handler is never
            // attached twice.
            if (mTimer == null)
            {
                mTimer = new System.Timers.Timer();
                // One tick per second, so TestTimeLeft counts seconds. A test with 600 left
                // reaches zero after ten minutes of ticking.
                mTimer.Interval = 1000;
                // Elapsed fires on a thread-pool thread. The decrement happens there, and all view
                // work is marshalled through RunOnUiThread.
                mTimer.Elapsed += delegate
                {
                    tempCC.TestTimeLeft -= 1;

                    RunOnUiThread(() =>
                    {
                        // On expiry, TestTimeLeft is reset to TestTime. That makes later
                        // StartTimer calls return early and lets TestResult show the full time as
                        // spent.
                        if (tempCC.TestTimeLeft == 0)
                        {
                            // Stopped before the state changes, so no further tick keeps
                            // decrementing after the test has ended.
                            mTimer.Stop();
                            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.COMPLETED;
                            Model.Instance.CurrentCategory.TestTimeLeft = Model.Instance.CurrentCategory.TestTime;
                            // Completion time, which TestResult shows in row 0.
                            Model.Instance.CurrentCategory.TestDateCompleted = DateTime.Now;

                            //все вопросы с пустым ответом помечаем неправильными
                            foreach (var item in VM.FilteredViewItems)
                            {
                                // Unanswered questions become WRONG, so the results count them as
                                // failures. Questions that already have an answer keep their
                                // status.
                                if ((item as Galnoria_ItemsTM).QuestionStatus == (byte)QuestionStatus.NOTSET)
                                    (item as Galnoria_ItemsTM).QuestionStatus = (byte)QuestionStatus.WRONG;
                                adapter.NotifyDataSetChanged();
                            }

                            // The share and rating controls appear as soon as time runs out, just
                            // as OnResume shows them for a completed test.
                            mShareButton.Visibility = ViewStates.Visible;
                            mElrarioRatingButton.Visibility = ViewStates.Visible;
                            ButtonContainer_ElrarioRating.Visibility = ViewStates.Visible;

                            //сдача теста по времени
                            TimeSpan tsz = TimeSpan.FromSeconds(tempCC.TestTime);
                            // Tag 6 is the time row built by TestResult. It is null when
                            // TestResult returned early with no questions.
                            var _result = (TextView)mPropertyLayout.FindViewWithTag(6);
                            // Hours are shown only from 3600 s up. For example, 600 gives "10:00"
                            // and 3700 gives "01:01:40".
                            if (_result != null)
                                _result.Text = "Времени затрачено : " + tsz.ToString(tsz.TotalSeconds >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");

                            // Opens the non-cancelable expiry dialog. Its close button marks the
                            // test COMPLETED again and saves the model.
                            ShowMessage();
                        }
                        else
                        {
                            //обновление блока с результатами
                            TimeSpan ts = TimeSpan.FromSeconds(tempCC.TestTimeLeft);
                            // On every other tick row 6 is rewritten with the time remaining. For
                            // example, 450 s left shows "07:30".
                            var _result = (TextView)mPropertyLayout.FindViewWithTag(6);
                            if (_result != null)
                                _result.Text = "Времени осталось : " + ts.ToString(ts.TotalSeconds >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");
                        }
                    });
                };
                mTimer.Start();
            }
            else
            {
                // The timer already exists, so it is only restarted if stopped. That happens after
                // OnPause, OnStop, opening a question, or going to the login screen for the
                // rating.
                if (!mTimer.Enabled)
                    mTimer.Start();
            }

            // Rebuilds the result rows so the time row (tag 6) exists for the per-second updates.
            TestResult();
        }
        /// <summary>
        /// Lazily creates one CatalogueViewModel per activity. All reads of CurrentCategory,
        /// FilteredViewItems and NavigationList go through it.
        /// </summary>
        public CatalogueViewModel VM
        {
            get
            {
                if (_vm == null)
                {
                    _vm = new CatalogueViewModel(); ;
                }
                return _vm;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CategoryDetailsLayout);
            // Views must be looked up first. InitViewState and InitEvents dereference these
            // fields, and InitViewState creates the adapter used in OnResume.
            InitFindView();
            InitViewState();
            InitEvents();

            // Created after InitEvents, because none of the three calls above reads it.
            mListViewPositions = new System.Collections.Generic.Dictionary<int, int>();

            // The header back button goes through OnBackPressed, so a running test still prompts
            // before the screen is left.
            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // The header menu button toggles the right drawer, the same way the Menu key does in
            // OnKeyDown.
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
            // The refresh entry is left out of this screen's menu.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList.Where(t => t.Id != AppSettings.RefreshId).ToList());
            // Drawer rows are built by UpdateNavigationTemplate.
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            // Drawer taps go to navigationList_ItemClick. It sends settings to SettingsActivity
            // and every other entry through ExitMessage.
            NavigationListView.ItemClick += navigationList_ItemClick;
            RedButtonHelper.InitRedButton(this);
        }

        /// <summary>
        /// Refreshes the screen each time it comes forward, in this order: title, the parent check,
        /// the reply button, results for a finished test, the list refresh, the countdown, and
        /// finally a save.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Subscribed here and removed in OnPause, so the handlers never stack up across
            // resumes.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;

            // The title is set before the parent check, so it is applied even when the screen goes
            // back at once.
            SetCustomTitle(VM.CurrentCategory.Name);

            // Any category whose ParentId is not 38 is sent straight back.
            if (VM.CurrentCategory.ParentId != 38)
            {
                OnBackPressed();
                return;
            }

            // The reply button is hidden when the category has no questions to answer.
            if (VM.FilteredViewItems.Count == 0 || VM.FilteredViewItems == null)
            {
                mTestReplyButton.Visibility = ViewStates.Gone;
            }
            else
            {
                mTestReplyButton.Visibility = ViewStates.Visible;
            }

            // A finished test shows its results, and the share and rating buttons, without running
            // the timer.
            if (Model.Instance.CurrentCategory.TestStatus == (byte)TestStatus.COMPLETED)
            {
                // For a finished test the results are drawn and any existing timer is stopped, so
                // the finished test is not counted down.
                TestResult();
                if (mTimer != null)
                    mTimer.Stop();
                mShareButton.Visibility = ViewStates.Visible;
                mElrarioRatingButton.Visibility = ViewStates.Visible;
                ButtonContainer_ElrarioRating.Visibility = ViewStates.Visible;
            }
            
            SetElrarioRatingButtonText();

            // Redraws the question rows so the status icons are read again from
            // Model.Instance.Items after returning from another screen.
            adapter.NotifyDataSetChanged();

            // Restarts the countdown paused by OnPause, OnStop or opening a question.
            StartTimer(); 
            // Starts a save without awaiting it, passing true where the other calls pass onlySave:
            // false.
            Model.Instance.SaveToFileAsync(true);
        }

        /// <summary>
        /// Stops the countdown when the window goes away, alongside the stops in OnPause and
        /// OnStop.
        /// </summary>
        public override void OnDetachedFromWindow()
        {
            if (mTimer != null)
                mTimer.Stop();
            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// Has three paths. With a running timer it prompts and, on yes, wipes the test. With a
        /// stopped timer, or with no timer at all, it leaves without prompting. Each path moves
        /// Model.Instance.CurrentCategory to the parent category and opens CatalogActivity when the
        /// current category is 38 or a child of 38.
        /// </summary>
        public override void OnBackPressed()
        {
            if (mTimer != null)
            {
                if (mTimer.Enabled)
                {
                    // Leaving a running test asks first. "Yes" wipes its answers and time.
                    new AlertDialog.Builder(this)
                        .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                        .SetTitle("Выход")
                        .SetMessage("Вы действительно хотите выйти ? Все результаты теста будут удалены...")
                        .SetPositiveButton("Да", (a, b) =>
                        {
                            // The countdown is disabled before the state is reset, so no later
                            // tick decrements the restored TestTimeLeft.
                            mTimer.Enabled = false;
                            // Resets both VM.CurrentCategory and Model.Instance.CurrentCategory.
                            // ClearTestResult then repeats the model reset and also clears the
                            // answers.
                            VM.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
                            VM.CurrentCategory.TestTimeLeft = VM.CurrentCategory.TestTime;
                            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
                            Model.Instance.CurrentCategory.TestTimeLeft = Model.Instance.CurrentCategory.TestTime;
                            // Must run before CurrentCategory is moved to the parent below,
                            // because ClearTestResult resets Model.Instance.CurrentCategory.
                            ClearTestResult();
                            // Checked while VM.CurrentCategory is still this category, before
                            // Model.Instance.CurrentCategory is moved to the parent two lines
                            // below.
                            if(VM.CurrentCategory.Id == 38 || VM.CurrentCategory.ParentId == 38)
                            {
                                this.StartActivity(typeof(CatalogActivity));
                            }
                            
                            // Becomes null when no category has this ParentId.
                            Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
                            Model.Instance.CurrentItem = null;
                            // The base call finishes this activity once CatalogActivity has been
                            // started.
                            base.OnBackPressed();
                        })
                        .SetNegativeButton("Нет", (a, b) =>
                        {
                            // "No" only refreshes the list. The timer keeps running.
                            RunOnUiThread(() =>
                            {
                                adapter.NotifyDataSetChanged();
                            });
                        })
                        .Show();
                }
                else
                {
                  
                    // The timer exists but is stopped, so the screen is left without a prompt and
                    // nothing is reset.
                    Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
                    // After a link jump, SetLastView is called and CatalogActivity is opened
                    // whatever the category id is.
                    if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
                    {
                        Model.Instance.LinkNavigationContoller.SetLastView();
                        this.StartActivity(typeof(CatalogActivity));
                    }
                    else
                    {
                        if (VM.CurrentCategory.Id == 38 || VM.CurrentCategory.ParentId == 38)
                        {
                            this.StartActivity(typeof(CatalogActivity));
                        }
                        // This path clears VM.CurrentItem, while the path with no timer clears
                        // Model.Instance.CurrentItem.
                        VM.CurrentItem = null;
                    }
                    base.OnBackPressed();
                }
            }
            else
            {
                // mTimer is null when StartTimer never found a test in progress, so there is
                // nothing to confirm before leaving.
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
                if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
                {
                    Model.Instance.LinkNavigationContoller.SetLastView();
                    this.StartActivity(typeof(CatalogActivity));
                    // Returns without base.OnBackPressed, so the activity is not finished here. It
                    // relies on NoHistory and the new activity.
                    return;
                }
                else
                {
                    if (VM.CurrentCategory.Id == 38 || VM.CurrentCategory.ParentId == 38)
                    {
                        this.StartActivity(typeof(CatalogActivity));
                    }
                }

                Model.Instance.CurrentItem = null;
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Stopping here keeps the countdown from running while the screen is not visible.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (mTimer != null)
                mTimer.Stop();
            // Removes the handlers that OnResume added, so a paused activity gets no download or
            // save callbacks.
            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;
        }

        /// <summary>
        /// Repeats the stop from OnPause. Stopping a timer that is already stopped has no effect.
        /// </summary>
        protected override void OnStop()
        {
            if (mTimer != null)
                mTimer.Stop();
            base.OnStop();
        }

        /// <summary>
        /// Deliberately empty, without the base call, so no view state is saved or restored.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
        }


        /// <summary>
        /// The hardware Menu key toggles the right drawer. Every other key gets the default
        /// handling.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.KeyCode == Keycode.Menu)
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                    // Closing reports the key as unhandled and opening reports it as handled.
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
        /// Looks up the view fields from the content view set in OnCreate, so it must run after
        /// SetContentView.
        /// </summary>
        public void InitFindView(View view = null)
        {
            mQuestionsList = FindViewById<ListView>(Resource.Id.questionsList);
            mWebView = FindViewById<WebView>(Resource.Id.webView);
            mIndicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
            mViewPagerForGallery = FindViewById<ViewPager>(Resource.Id.viewPagerForGallery);
            mSearchBarLayout = FindViewById<RelativeLayout>(Resource.Id.layoutSearchBar);
            mSearchQuery = FindViewById<EditText>(Resource.Id.searchQuery);
            mSearchButton = FindViewById<Button>(Resource.Id.search_button);
            mBackButton = FindViewById<LinearLayout>(Resource.Id.base_navigation_back_button);
            mMenuButton = FindViewById<LinearLayout>(Resource.Id.base_navigation_menu_button);
            mTitleView = FindViewById<TextView>(Resource.Id.base_navigation_title);
            // Holds the result rows that TestResult rebuilds and that the timer finds by tag.
            mPropertyLayout = FindViewById<LinearLayout>(Resource.Id.propertyLayout);
        
            mQuestionCount = FindViewById<TextView>(Resource.Id.txtQuestionCount);
            mQuestionTime = FindViewById<TextView>(Resource.Id.txtQuestionTime);
            mTestReplyButton = FindViewById<Button>(Resource.Id.btnTestReply);
            mShareButton = FindViewById<LinearLayout>(Resource.Id.btnShare);
            // The btnTestResult view serves as the rating button.
            mElrarioRatingButton = FindViewById<Button>(Resource.Id.btnTestResult);
            ButtonContainer_ElrarioRating = FindViewById<LinearLayout>(Resource.Id.ButtonContainer_ElrarioRating);


            ProgressBarView = FindViewById<ProgressBar>(Resource.Id.linProgressBar);
        }

        /// <summary>
        /// Share text with the integer percentage of correct answers. Empty when the category has
        /// no questions.
        /// </summary>
        String MakeTestResult()
        {            
            // Counts this category's questions in Model.Instance.Items. The percentage truncates
            // the same way the results row does: 2 right out of 3 gives 66.
            var result = Model.Instance.Items.Where(t => t.CatId == VM.CurrentCategory.Id);

            if (result == null || result.Count() == 0)
                return "";
            return "Мой результат по тесту \"" + VM.CurrentCategory.Name + 
                "\" в приложении \"Спасатель: Помощь рядом\" " + (result.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count() * 100 / result.Count()).ToString() + 
                "% попробуй и ты! https://play.google.com/store/apps/details?id=com.example.help_nearby";
        }

        /// <summary>
        /// Rebuilds seven rows tagged 0–6 from this category's questions. Nothing is built when
        /// there are none, which also guards the divisions below against zero.
        /// </summary>
        void TestResult()
        {
            // Old rows are removed first, so repeated calls from StartTimer, OnResume and
            // Downloaded never duplicate rows, and an empty category leaves the block empty.
            mPropertyLayout.RemoveAllViews();
            var result = Model.Instance.Items.Where(t => t.CatId == VM.CurrentCategory.Id);
            if (result == null || result.Count() == 0)
                return;
            // Rows are added in tag order from 0 to 6, so the time row is always last.
            for (int item = 0; item < 7; item++)
            {
                var txtView = new TextView(this)
                {
                    LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent),
                    Tag = item
                };
                switch (item)
                {
                    case 0:
                        // Row 0 has no text until the test has a completion time.
                        if (Model.Instance.CurrentCategory.TestDateCompleted.HasValue)
                            txtView.Text = "Тест пройден: " + Model.Instance.CurrentCategory.TestDateCompleted;
                        break;
                    case 1:
                        // Integer percentage, truncated: 7 correct of 9 gives 77.
                        txtView.Text = "Результат: " + (result.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count() * 100 / result.Count()) + "%";
                        break;
                    case 2:
                        // The comment row is filled only for a completed test. Its band comes from
                        // TestTextResult, given the same truncated percentage as row 1.
                        if (Model.Instance.CurrentCategory.TestStatus == (byte)TestStatus.COMPLETED)
                            txtView.Text = "Комментарий по результату: " + TestTextResult(result.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count() * 100 / result.Count());
                        break;
                    case 3:
                        txtView.Text = "Вопросов неотвечено: " + result.Where(t => t.QuestionStatus == (byte)QuestionStatus.NOTSET).Count();
                        break;
                    case 4:
                        txtView.Text = "Правильных ответов : " + result.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count();
                        break;
                    case 5:
                        txtView.Text = "Неправильных ответов : " + result.Where(t => t.QuestionStatus == (byte)QuestionStatus.WRONG).Count();
                        break;
                    case 6:
                        // Shows the time spent. An untouched test shows the full TestTime.
                        // Example: TestTime 600 with 450 left gives 150 s, "02:30".
                        TimeSpan ts = TimeSpan.FromSeconds(VM.CurrentCategory.TestTime == VM.CurrentCategory.TestTimeLeft ? VM.CurrentCategory.TestTimeLeft : VM.CurrentCategory.TestTime - VM.CurrentCategory.TestTimeLeft);
                        txtView.Text = "Затрачено времени : " + ts.ToString(ts.TotalSeconds >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");
                        break;
                }

                mPropertyLayout.AddView(txtView);
            }
        }

        /// <summary>
        /// Builds the description page from a CSS head, the category description and the end
        /// marker, then loads it into the WebView. After load the page reports its height back
        /// through SearchJSInterface, so the WebView can be sized to fit inside the outer scroll
        /// view.
        /// </summary>
        private void SetTestDescription()
        {
            // GetDimension returns pixels. That value is written into the CSS font-size, so the
            // page text follows the app's dimension resource.
            float textSize = Resources.GetDimension(Resource.Dimension.web_view_text_font);
            // One second after load, the page reports its content height through
            // SearchJSInterface.ResizeAfterTimeout.
            String head = @"<html><head><meta name=""viewport"" content=""width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no"" /><style>html {
					background: #fff;
					font-family: Droid Sans,sans-serif;
					font-size: " + textSize + @"px;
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
            mWebView.Settings.SetAppCacheEnabled(false);
            mWebView.Settings.SetPluginState(WebSettings.PluginState.Off);
            mWebView.Settings.SetSupportMultipleWindows(false);
            mWebView.Settings.SetSupportZoom(false);
            mWebView.Settings.SetGeolocationEnabled(false);
            // JavaScript is needed for the onload height report.
            mWebView.Settings.JavaScriptEnabled = true;
            mWebView.Settings.DomStorageEnabled = false;
            mWebView.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;
            // The single-column layout and disabled zoom keep the page at device width, which
            // matches the viewport meta tag in the head.
            mWebView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);

            mWebView.ScrollBarStyle = ScrollbarStyles.OutsideInset;
            

            // One interface object carries two events. webViewHeightHandler stores a height in
            // bodyHeight, and webViewTimeoutHandler receives the delayed height from the onload
            // script.
            var androidObject = new SearchJSInterface(this);
            androidObject.webViewHeightHandler += (object sender, float f) =>
            {
                // Until this handler fires, bodyHeight is 0, so with a non-negative reported
                // height the timeout test below cannot pass.
                bodyHeight = f;
            };

            // f is in CSS pixels. The view is resized only when the content is clearly shorter
            // than the last reported body height. Example at density 2: f = 300 gives (300 + 54) *
            // 1.5 = 531, which must be below bodyHeight.
            androidObject.webViewTimeoutHandler += (object sender, float f) =>
            {
                if ((f + 27 * Resources.DisplayMetrics.Density) * 1.5f < bodyHeight)
                {
                    // JavaScript interface calls arrive on a WebView background thread, so the
                    // layout change is posted to the UI thread.
                    this.RunOnUiThread(new Java.Lang.Runnable(() =>
                    {
                        var p = mWebView.LayoutParameters;
                        p.Width = Resources.DisplayMetrics.WidthPixels;
                        // Example: f = 400 at density 2 gives (400 + 55) * 2 = 910 px.
                        p.Height = (int)((f + 55) * Resources.DisplayMetrics.Density);
                        mWebView.LayoutParameters = p;

                        // Lets the outer scroll view re-evaluate its scroll after the WebView
                        // height has changed.
                        ProductsScroll.ComputeScroll();
                    }));
                }
            };

            // The name must match the one used in the body onload script.
            mWebView.AddJavascriptInterface(androidObject, "SearchJSInterface");

            Regex myReg = new Regex(stringToRemove);
            string str = string.Empty;

            // A null category or description loads only the styles and the end marker.
            if (VM.CurrentCategory != null)
                if (VM.CurrentCategory.Description != null)
                    str = myReg.Replace(VM.CurrentCategory.Description, "");

            // Set before loading, so it applies from the first page load.
            var webClient = new ChromeWebClient();

            mWebView.SetWebViewClient(webClient);

            // Uses a null base URL. The data is the head, then the cleaned description, then the
            // postfix holding the_end span that the onload script measures.
            mWebView.LoadDataWithBaseURL(null, head + str + postfix, mime, encoding, null);
        }

        /// <summary>
        /// Shows VM.FilteredViewItems through ObservableCategoriesAdapter, with each row built by
        /// UpdateTemplate, and opens a question on tap.
        /// </summary>
        private void SetQuestionList()
        {
            adapter = new ObservableCategoriesAdapter(VM.FilteredViewItems);
            adapter.GetTemplate = UpdateTemplate;
            mQuestionsList.Adapter = adapter;            
            // Must run after the adapter is set. The list sits inside a ScrollView, so its height
            // is fixed to the sum of its rows.
            setListViewHeightBasedOnChildren(mQuestionsList);
            mQuestionsList.ItemClick += QuestionsList_ItemClick;
            mQuestionsList.Divider = new ColorDrawable(Color.ParseColor("#001661"));
            mQuestionsList.DividerHeight = 2;
        }

        /// <summary>
        /// Fills the gallery from the category's picture list. Entries whose Item3 contains "icon"
        /// are never slides. An empty or null list hides both the pager and the indicator.
        /// </summary>
        private void SetImageSlider()
        {
            var list = VM.GetCategoryImageName(VM.CurrentCategory);

            if (list == null || list.Count == 0)
            {
                mViewPagerForGallery.Visibility = ViewStates.Gone;
                mIndicator.Visibility = ViewStates.Gone;
                return;
            }
            else
                if (list.Count == 1)
            {
                // A single picture that is only the icon hides the gallery. Icon pictures are
                // never shown as slides.
                if (list.FirstOrDefault(t => t.Item3.Contains("icon")) != null)
                {
                    mViewPagerForGallery.Visibility = ViewStates.Gone;
                    mIndicator.Visibility = ViewStates.Gone;
                    return;
                }
            }

            // With two or more pictures, icon entries are dropped and the rest become slides. For
            // example, one icon plus two photos gives two slides.
            var items = list.Where(t => !t.Item3.Contains("icon")).ToList();

            // This local adapter belongs to the gallery and is separate from the question-list
            // field of the same name.
            var adapter = new GalleryAdapter(this, items);
            mViewPagerForGallery.Adapter = adapter;
            // The indicator is bound after the pager has its adapter, so it can read the page
            // count.
            mIndicator.SetViewPager(mViewPagerForGallery);
            mViewPagerForGallery.Visibility = ViewStates.Visible;
            mIndicator.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Builds a fresh row for each position with GetView, measures it unconstrained with
        /// Measure(0, 0), and sets the list height to the sum plus a divider allowance. A list with
        /// no adapter is left unchanged.
        /// </summary>
        public void setListViewHeightBasedOnChildren(ListView listView)
        {
            IListAdapter listAdapter = listView.Adapter;
            if (listAdapter == null)
                return;

            int totalHeight = 0;
            for (int i = 0; i < listAdapter.Count; i++)
            {
                View listItem = listAdapter.GetView(i, null, listView);
                listItem.Measure(0, 0);
                totalHeight += listItem.MeasuredHeight;
            }

            ViewGroup.LayoutParams par = listView.LayoutParameters;
            // Example: divider 2 and 5 rows add 2 * 6 * 2 = 24 px to the summed row heights.
            par.Height = totalHeight + (listView.DividerHeight * (listAdapter.Count + 1) * 2);
            listView.LayoutParameters = par;
        }

        /// <summary>
        /// Maps a percentage to a comment band: 0–25, 26–50, 51–75, 76–98 (Text94) and 99–100.
        /// Returns "" outside 0–100 or if reading the texts throws.
        /// </summary>
        private string TestTextResult(int result)
        {
            try
            {
                var _list = Model.Instance.TestTextResult[0];
                // Bands are checked in ascending order. For example, 50 returns Text50, 51 returns
                // Text75, and 77 returns Text94.
                if (result >= 0 && result <= 25)
                    return _list.Text25;
                else
                if (result > 25 && result <= 50)
                    return _list.Text50;
                else
                if (result > 50 && result <= 75)
                    return _list.Text75;
                else
                if (result > 75 && result <= 98)
                    return _list.Text94;
                else
                if (result > 98 && result <= 100)
                    return _list.Text100;
            }
            catch (Exception)
            { 
            }
            return "";
        }

        /// <summary>
        /// Chooses the row builder by runtime type, so categories and questions get different rows.
        /// An item of neither type gets a null view.
        /// </summary>
        private View UpdateTemplate(int position, IViewItem item, View convertView)
        {
            View view = null;
            if (item is Galnoria_CategoriesTM)
                view = GetCategoryView(position, item as Galnoria_CategoriesTM, convertView);
            if (item is Galnoria_ItemsTM)
                view = GetItemView(position, item as Galnoria_ItemsTM, convertView);
            return view;
        }

        /// <summary>
        /// Question row. Its status icon is read from Model.Instance.Items by Id, not from the list
        /// item.
        /// </summary>
        private View GetItemView(int position, Galnoria_ItemsTM item, View convertView)
        {
           
            // Style 2 is passed to ColorManager and stored as the row's tag.
            int style = 2;
            
            Galnoria_CategoriesTM parentCategory = null;
            // The shown name uses the current category when it is set, and otherwise the
            // question's own category found by CatId. When neither exists, the raw name is shown.
            if (VM.CurrentCategory != null)
            {
                parentCategory = VM.CurrentCategory;
            }
            else if (Model.Instance.Categories != null)
            {
                parentCategory = Model.Instance.Categories.FirstOrDefault(t=>t.Id == item.CatId);
            }
                // A new row is always inflated, so convertView is never reused.
                convertView = LayoutInflater.Inflate(Resource.Layout.CategoriesItemTemplate, null);
            convertView.Tag = style;

            TextView mTextView = convertView.FindViewById<TextView>(Resource.Id.textString);
            // Long question texts are cut to two lines, with an ellipsis at the end.
            mTextView.SetMaxLines(2);
            mTextView.Ellipsize = TextUtils.TruncateAt.End;
            if (parentCategory != null)
            {
                mTextView.Text = ItemNameBuilder.GetItemName(item.Name, parentCategory.Id);
            }
            else
            {
                mTextView.Text = item.Name;
            }

            mTextView.SetTextColor(Color.ParseColor("#3b3b3b"));

            ImageView imageView = convertView.FindViewById<ImageView>(Resource.Id.arrowImage);

            if (imageView != null)
            {
                var drawable = ColorManager.GetItemImageDrawable(style, this.Resources.GetDrawable(Resource.Drawable.arrow));
                imageView.SetImageDrawable(drawable);
            }

            RecyclingImageView view = convertView.FindViewById<RecyclingImageView>(Resource.Id.imageResult);
            int padding = (int)Resources.GetDimension(Resource.Dimension.app_list_item_square_image_margin);
            ((LinearLayout.LayoutParams)view.LayoutParameters).SetMargins(padding, padding, padding, padding);
            ((LinearLayout.LayoutParams)view.LayoutParameters).Weight = 2;

            if (view != null)
            {
                var _item = Model.Instance.Items.FirstOrDefault(t => t.Id == item.Id);
                // 0 unanswered, 1 wrong, 2 correct. Any other value shows the unanswered icon.
                switch (_item.QuestionStatus)
                {
                    case (byte)QuestionStatus.NOTSET:
                        {
                            view.SetImageResource(Resource.Drawable.TestAlert);
                            break;
                        }
                    case (byte)QuestionStatus.WRONG:
                        {
                            view.SetImageResource(Resource.Drawable.TestFalse);
                            break;
                        }
                    case (byte)QuestionStatus.RIGHT:
                        {
                            view.SetImageResource(Resource.Drawable.TestTrue);
                            break;
                        }
                    default:
                        {
                            view.SetImageResource(Resource.Drawable.TestAlert);
                            break;
                        }
                }
            }

            LinearLayout infoMarker = convertView.FindViewById<LinearLayout>(Resource.Id.itemInfoMarker);
            TextView infoMarkerText = convertView.FindViewById<TextView>(Resource.Id.itemInfoMarkerText);

            // Items of type 10 get no unviewed marker.
            if (item.ItemType != 10 && infoMarker != null && infoMarkerText != null)
            {
                // The marker is sized from resources before its visibility is decided.
                infoMarker.LayoutParameters.Height = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_height);
                infoMarker.LayoutParameters.Width = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_width);

                infoMarker.SetBackgroundColor(Color.Argb(255, 255, 0, 0));

                // The red marker shows on questions that have not been opened.
                // QuestionsList_ItemClick sets IsViewed when a question is opened.
                if (!item.IsViewed)
                {
                    infoMarker.Visibility = ViewStates.Visible;
                }
                else
                {
                    infoMarker.Visibility = ViewStates.Invisible;
                }
            }

            return convertView;
        }

        /// <summary>
        /// Row for a sub-category: the name through ItemNameBuilder, its icon picture when one
        /// exists, and a "New" marker when the model counts unviewed items for it.
        /// </summary>
        private View GetCategoryView(int position, Galnoria_CategoriesTM item, View convertView)
        {
            int style = 2;

                convertView = LayoutInflater.Inflate(Resource.Layout.CategoriesItemTemplate, null);
            convertView.SetBackgroundColor(ColorFactory.GetColor(1));
            TextView mTextView = convertView.FindViewById<TextView>(Resource.Id.textString);
            if(VM.CurrentCategory != null)
            {
                 mTextView.Text = ItemNameBuilder.GetCategoryName(item.Name, VM.CurrentCategory.Id);
            }
            else
            {
                mTextView.Text = ItemNameBuilder.GetCategoryName(item.Name, item.ParentId);
            }
            ColorStateList colorState = ColorManager.GetCategoryTextColor(style);
            mTextView.SetTextColor( colorState);

            ImageView imageView = convertView.FindViewById<ImageView>(Resource.Id.arrowImage);

            if (imageView != null)
            {
                imageView.Visibility = ViewStates.Gone;
                var drawable = ColorManager.GetCategoryImageDrawable(style, this.Resources.GetDrawable(Resource.Drawable.arrow));
                imageView.SetImageDrawable(drawable);
            }

            ImageView image = convertView.FindViewById<ImageView>(Resource.Id.imageResult);
            var img = VM.GetCategoryImageName(item);

            if (image != null && img != null && img.Count > 0)
            {
                // Only an entry whose Item3 contains "icon" is loaded. Its Item2 and Item1 are
                // passed to SetUrlDrawable in that order.
                var icon = img.FirstOrDefault(t => t.Item3.Contains("icon"));
                if (icon != null)
                    image.SetUrlDrawable(icon.Item2, icon.Item1);

            }
            else
            {
                // No icon clears the image with an empty url and id -2.
                image.SetUrlDrawable(string.Empty, -2);
            }

            LinearLayout infoMarker = convertView.FindViewById<LinearLayout>(Resource.Id.itemInfoMarker);
            TextView infoMarkerText = convertView.FindViewById<TextView>(Resource.Id.itemInfoMarkerText);

            if (
                item.ItemType != 10 &&
                infoMarker != null && infoMarkerText != null)
            {
                infoMarker.LayoutParameters.Height = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_height);
                infoMarker.LayoutParameters.Width = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_width);
                // The count comes from the model for this sub-category id. Any positive count
                // shows the marker with the text "New", and zero leaves it invisible.
                int countNewItemsInCategory = Model.Instance.GetNumberUnviewedItemsForCategory(item.Id);
                if (countNewItemsInCategory > 0)
                {
                    infoMarker.LayoutParameters.Height = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_height);
                    infoMarker.LayoutParameters.Width = this.Resources.GetDimensionPixelSize(Resource.Dimension.marker_width);

                    if (countNewItemsInCategory > 0)
                    {
                        infoMarker.Visibility = ViewStates.Visible;
                    }
                    infoMarkerText.Text = "New";
                    infoMarker.Visibility = ViewStates.Visible;
                }
                else
                {
                    infoMarker.Visibility = ViewStates.Invisible;
                }
            }

            return convertView;
        }

        /// <summary>
        /// Reuses convertView when one is given. Row 0 gets the parent style with the down arrow
        /// only when the menu has more than one entry, the refresh entry gets its own icon, and
        /// other rows hide the icon but keep its space.
        /// </summary>
        View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
                convertView = LayoutInflater.Inflate(Resource.Layout.NavigatinPanelItem, null);

            TextView textView = convertView.FindViewById<TextView>(Resource.Id.textString);
            ImageView imageView = convertView.FindViewById<ImageView>(Resource.Id.parentCategoryPngImage);
            ImageView imageViewSettings = convertView.FindViewById<ImageView>(Resource.Id.settingsPngImage);

            // The settings icon is hidden on every row of this screen's drawer.
            imageViewSettings.Visibility = ViewStates.Gone;
            textView.Visibility = ViewStates.Visible;

            // When the menu has more than one entry, the first entry is styled as the parent, with
            // the down arrow.
            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));

                textView.SetTextColor(new ColorStateList(
                    new int[][] {
                        new int[]{-Android.Resource.Attribute.StatePressed},
                        new int[]{Android.Resource.Attribute.StatePressed}
                    },
                    new int[]{Color.ParseColor("#3b3b3b"), Color.ParseColor("#3b3b3b")
                    }));

                imageView.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.ic_arrow_down_style_2);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                textView.SetTextColor(new ColorStateList(
                    new int[][] {
                        new int[]{-Android.Resource.Attribute.StatePressed},
                        new int[]{Android.Resource.Attribute.StatePressed}
                    },
                    new int[]{ColorFactory.GetColor(8), 
                        ColorFactory.GetColor(9)
                    }));
                imageView.Visibility = ViewStates.Visible;
                imageView.SetImageResource(Resource.Drawable.ic_refresh_style_2_service);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                textView.SetTextColor(new ColorStateList(
                    new int[][] {
                        new int[]{-Android.Resource.Attribute.StatePressed},
                        new int[]{Android.Resource.Attribute.StatePressed}
                    },
                    new int[]{ColorFactory.GetColor(8), 
                        ColorFactory.GetColor(9)
                    }));
                imageView.Visibility = ViewStates.Invisible;
            }

            // A null name falls back to a string resource.
            if (item.Name == null)
            { textView.Text = Resources.GetString(Resource.String.navigation_item_category_none); }
            else { textView.Text = item.Name; }

            return convertView;
        }

        /// <summary>
        /// Clears the link-navigation state first, so a drawer jump is not treated as a link return
        /// by OnBackPressed.
        /// </summary>
        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();

            // Adapter items are ItemWrap. The Id check decides between settings and category
            // navigation.
            var itemWrap = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);

            // Settings does not go through ExitMessage, so it neither prompts nor resets the test.
            // OnPause stops the timer once the settings screen covers this one.
            if (itemWrap.value.Id == AppSettings.SettingsId)
            {
                this.StartActivity(new Intent(this, typeof(SettingsActivity)));

                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                }
            }
            else
            {
                // Passes on the same sender and position, so categoriesList_ItemClick reads the
                // same ItemWrap.
                categoriesList_ItemClick(sender, e);
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                }
            }
        }

        private void categoriesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();
            var itemWrap = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);
            var selectedValue = itemWrap.value as DTO.Models.Galnoria_CategoriesTM;


            // Going to another category always passes through ExitMessage, which prompts if a test
            // is running.
            clickFromNavigationMenu = true;
            ExitMessage(itemWrap);
        }

        /// <summary>
        /// Opens TestLayoutView at the tapped question and marks that question as viewed.
        /// </summary>
        private void QuestionsList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();
            Intent mActivity = new Intent(this, typeof(TestLayoutView));
            // The countdown pauses while a question is open and resumes through OnResume.
            if (mTimer != null && mTimer.Enabled)
                mTimer.Stop();

            ((DTO.Models.Galnoria_ItemsTM)(VM.FilteredViewItems[e.Position])).IsViewed = true;

            // Index into FilteredViewItems, the same list the adapter shows.
            mActivity.PutExtra("questionNumber", e.Position);
            // Started after IsViewed is set, so the row's marker is hidden when OnResume redraws
            // the list.
            this.StartActivity(mActivity);
        }

        /// <summary>
        /// Starts the test from scratch: answers are wiped, then TestLayoutView opens with no
        /// question index extra.
        /// </summary>
        private void mTestReplyButton_Click(Object sender, EventArgs e)
        {
            // Restarting clears all answers before the first question opens.
            ClearTestResult();
            
            Intent mActivity = new Intent(this, typeof(TestLayoutView));
            this.StartActivity(mActivity);
        }

        /// <summary>
        /// Resets the current category to NOT_STARTED with its full time and wipes every answer.
        /// OnBackPressed, ExitMessage and the reply button call it.
        /// </summary>
        private void ClearTestResult()
        {
            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
            Model.Instance.CurrentCategory.TestTimeLeft = Model.Instance.CurrentCategory.TestTime;
            // Resets answers and status for every question in this category. ForAll runs the
            // lambda on several threads, so it must touch only its own item.
            Model.Instance.Items.Where(t=>t.CatId == VM.CurrentCategory.Id).AsParallel().ForAll(tm => {
                // Each question gets a fresh empty selection list and NOTSET status, so after the
                // refresh every row shows the unanswered icon.
                tm.QuestionAsnwerSelectedList = new System.Collections.Generic.List<int>();
                tm.QuestionStatus = (byte)QuestionStatus.NOTSET;
            });

            // Non-blocking save. The list refresh below does not wait for it.
            Model.Instance.SaveToFileAsync(onlySave: false);
            adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Moves to the tapped drawer entry. With a running timer it asks first; yes wipes the
        /// test, stops the timer, saves, switches and opens CatalogActivity. Without a running
        /// timer it switches at once.
        /// </summary>
        private void ExitMessage(ItemWrap itemWrap)
        {
            if (mTimer != null && mTimer.Enabled)
            {
                    new AlertDialog.Builder(this)
                        .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                        .SetTitle("Выход")
                        .SetMessage("Вы действительно хотите выйти ? Все результаты теста будут удалены...")
                        .SetPositiveButton("Да", (a, b) =>
                        {
                            // ClearTestResult repeats this reset and also restores TestTimeLeft.
                            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.NOT_STARTED;
                      
                            ClearTestResult();
                            
                            if (mTimer != null)
                                mTimer.Stop();
                            Model.Instance.SaveToFileAsync(onlySave: false);
                            // A drawer row may hold an item: the catalogue then opens it.
                            var tempCategory = itemWrap.value as Galnoria_CategoriesTM;
                            if (tempCategory != null)
                                VM.SetCurrentCategory(tempCategory.Id);
                            // CurrentItem becomes null when the entry is a category, because the
                            // as cast then fails.
                            Model.Instance.CurrentItem = itemWrap.value as Galnoria_ItemsTM;
                            ((Context)this).StartActivity(typeof(CatalogActivity));
                        })
                        .SetNegativeButton("Нет", (a, b) =>
                        {
                            RunOnUiThread(() =>
                            {
                                adapter.NotifyDataSetChanged();
                            });
                        })
                        .Show();
            }
            else
            {
                // With no running test, a category entry becomes the current category and an item
                // entry becomes the model's current item. VM.CurrentItem is cleared either way.
                if (itemWrap.value is Galnoria_CategoriesTM)
                    VM.SetCurrentCategory((itemWrap.value as Galnoria_CategoriesTM).Id);
                Model.Instance.CurrentItem = itemWrap.value as Galnoria_ItemsTM;
                VM.CurrentItem = null;
                this.StartActivity(typeof(CatalogActivity));
            }
        }

        /// <summary>
        /// Called from the timer's UI callback once the time reaches zero.
        /// </summary>
        private void ShowMessage()
        {
            // Not cancelable, so the expiry can only be acknowledged with the close button.
            new AlertDialog.Builder(this)
                        .SetIcon(Android.Resource.Drawable.IcDialogAlert)
                        .SetTitle("Время истекло")
                        .SetPositiveButton("Закрыть", (a, b) =>
                        {
                            // Marks the expired test COMPLETED again, redraws the rows and starts
                            // a save.
                            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.COMPLETED;
                            adapter.NotifyDataSetChanged();
                            Model.Instance.SaveToFileAsync(onlySave: false);

                        })
                        .SetCancelable(false)
                        .Show();
        }

        /// <summary>
        /// Wires the search field and the reply, share and rating buttons, so it needs the views
        /// that InitFindView looked up.
        /// </summary>
        public void InitEvents()
        {
            // Focusing the search field opens the search screen instead of typing here.
            mSearchQuery.FocusChange += (sender, e) =>
            {
                if (e.HasFocus)
                {
                    Intent mIntent = new Intent(this, typeof(SearchResultActivity));
                    this.StartActivity(mIntent);
                }
            };

            mTestReplyButton.Click += mTestReplyButton_Click;

            mShareButton.Click += (a, b) => {
                // The share text is built at click time, so it reflects the current answers. A
                // category with no questions shares an empty string.
                ShareHelper.Share(this, MakeTestResult());
            };

            mElrarioRatingButton.Click += (a, b) => {
                var catid = VM.CurrentCategory.Id;
                if (!NetworkUtils.IsOnline())
                {
                    // The toast is skipped when the activity is already finishing.
                    if (!IsFinishing)
                        Toast.MakeText(this, "Нет подключения к интернету", ToastLength.Long).Show();
                }
                else
                {
                    // Logged-in users go straight to the rating. Others are sent to
                    // SocialNetworkSettingsActivity, and the countdown is stopped first.
                    if (SocialNetworksService.Instance.GetNetwork().IsLogged())
                    {
                        StartTesstRatingActivity();
                    }
                    else
                    {
                        if (mTimer != null)
                            mTimer.Stop();
                        Intent mActivity = new Intent(this, typeof(SocialNetworkSettingsActivity));
                        // Tells the login screen to close after login and open the rating for this
                        // test id.
                        mActivity.PutExtra("exit_after_login", true);
                        mActivity.PutExtra("start_rating_activity_after_login", true);
                        mActivity.PutExtra("testid", VM.CurrentCategory.Id);
                        // Opened with StartActivity rather than for a result, so
                        // OnActivityResult's request code plays no part on this path.
                        this.StartActivity(mActivity);
                    }
                }
            };
        }

        /// <summary>
        /// Opens TestRatingActivity, passing the current category id as testid.
        /// </summary>
        private void StartTesstRatingActivity()
        {
            Intent mActivity = new Intent(this, typeof(TestRatingActivity));
            mActivity.PutExtra("testid", VM.CurrentCategory.Id);
            this.StartActivity(mActivity);
        }

        public void InitViewState()
        {
            // The question list must be set up before the count, and before OnResume calls
            // NotifyDataSetChanged.
            SetTestDescription();

            SetQuestionList();

            SetImageSlider();

            // Shows the question count from the filtered list and the full test time from the
            // model's TestTime.
            mQuestionCount.Text = Enumerable.Count(VM.FilteredViewItems) + " вопросов ";
            TimeSpan ts = TimeSpan.FromSeconds(Model.Instance.CurrentCategory.TestTime);
            // Example: 900 s gives "15:00" and 4000 s gives "01:06:40".
            mQuestionTime.Text = ts.ToString(Model.Instance.CurrentCategory.TestTime >= 3600 ? @"hh\:mm\:ss" : @"mm':'ss");
            // Shows the share button for a finished test. The rating button is made visible below
            // in any case.
            if (VM.CurrentCategory.TestStatus == (byte)TestStatus.COMPLETED)
            {
                mShareButton.Visibility = ViewStates.Visible;
                mElrarioRatingButton.Visibility = ViewStates.Visible;
            }

            mElrarioRatingButton.Visibility = ViewStates.Visible;
            SetElrarioRatingButtonText();
        }

        /// <summary>
        /// Looks up the current category in Model.Instance.Categories and compares the month of its
        /// TestTakesPartDate with the current month.
        /// </summary>
        private void SetElrarioRatingButtonText()
        {
            mElrarioRatingButton.Text = "Рейтинг";
            var minfo = Model.Instance.Categories.Where(x => x.Id == VM.CurrentCategory.Id).FirstOrDefault();
            if (minfo != null)
            {
                if (!minfo.TestTakesPartDate.HasValue || (minfo.TestTakesPartDate.HasValue && minfo.TestTakesPartDate.Value.Month != DateTime.Now.Month))
                {
                    mElrarioRatingButton.Text = "Рейтинг";
                }
                else
                {
                    mElrarioRatingButton.Text = "Рейтинг";
                }
            }
        }

        /// <summary>
        /// Last height from webViewHeightHandler. webViewTimeoutHandler compares against it before
        /// resizing the WebView.
        /// </summary>
        float bodyHeight;

        Intent mOnActivityResultIntent;

        /// <summary>
        /// Handles only ACTIVITY_RESULT_SOCIALNETWORK. Other request codes only reach the base
        /// class.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Opens the rating only if login succeeded. Otherwise nothing happens.
            if (requestCode == ACTIVITY_RESULT_SOCIALNETWORK)
            {
                if (SocialNetworksService.Instance.GetNetwork().IsLogged())
                {
                    StartTesstRatingActivity();
                }

            }
        }

        /// <summary>
        /// Download callback from the view model. UI work is skipped when the activity is
        /// finishing.
        /// </summary>
        void Downloaded(bool result)
        {
            // Posted to the UI thread because it touches the adapters, the result rows and a
            // toast.
            RunOnUiThread(() =>
            {
                if (!IsFinishing)
                {
                    if (result)
                    {
                        adapter.NotifyDataSetChanged();
                        _navigationAadapter.NotifyDataSetChanged();

                        // Rebuilds the results block after a successful download.
                        TestResult();
                    }
                    else
                    {
                        Toast.MakeText(this, Resource.String.connection_error, ToastLength.Long).Show();
                    }
                }
            });
        }
    }
}
