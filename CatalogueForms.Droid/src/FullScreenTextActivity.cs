/*
 * Shows the current item's description as horizontally paged text and remembers the reader's page
 * for each item. OnCreate restores the saved category and item, fills the header and wires the
 * back button. SetupTextPager then waits for the pager's first size event to split the text into
 * pages at the measured size. The pages are cached in Model.Instance.BookContent and the last page
 * in Model.Instance.BookPosition, both keyed by item Id. OnBackPressed writes the position, and
 * the size handler reads it to jump back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Android.App;
using Android.Content;
using CatalogueForms;

using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    [Activity(ClearTaskOnLaunch = true, Label = "FullScreenTextActivity", Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class FullScreenTextActivity : BaseFragmentActivity
    {
        #region Fields

        private LinearLayout _backButton;
        private LinearLayout _menuButton;
        private TextView _headerView;
        private Android.Widget.RelativeLayout _rootView;
        private Android.Widget.Button _toStartButton;
        private Android.Widget.Button _toEndButton;
        private Android.Widget.TextView _pagerIndicator;
        private CustomViewPager _textPager;
        private FullScreenTextViewModel _vm;
        /// <summary>
        /// With currentPageNum at 0, this is what the indicator shows from OnCreate until the
        /// pager's size event replaces both values.
        /// </summary>
        int pageCount = 10;

        #endregion

        #region Properties

        /// <summary>
        /// Each view property looks up its view once and keeps it, so it only works after
        /// SetContentView has run in OnCreate.
        /// </summary>
        public LinearLayout BackButton => _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton));

        public LinearLayout MenuButton => _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton));

        public TextView HeaderView => _headerView ?? (_headerView = FindViewById<TextView>(Resource.Id.headerView));


        public Android.Widget.RelativeLayout RootView => _rootView ??
                                                         (_rootView =
                                                             FindViewById<Android.Widget.RelativeLayout>(
                                                                 Resource.Id.full_screen_text_root_view));

        public Android.Widget.Button ToStartButton => _toStartButton ?? (_toStartButton = FindViewById<Android.Widget.Button>(Resource.Id.toStart));

        public Android.Widget.Button ToEndButton => _toEndButton ?? (_toEndButton = FindViewById<Android.Widget.Button>(Resource.Id.toEnd));

        public Android.Widget.TextView PagerIndicator => _pagerIndicator ?? (_pagerIndicator = FindViewById<Android.Widget.TextView>(Resource.Id.pagerIndicator));

        public CustomViewPager TextPager => _textPager ?? (_textPager = FindViewById<CustomViewPager>(Resource.Id.text_pager)); 

        public FullScreenTextViewModel VM => _vm ?? (_vm = new FullScreenTextViewModel());

        #endregion

        #region Methods

        /// <summary>
        /// Gets the Model ready before the activity reads it. It stores the application context if
        /// none is held, loads the Model data synchronously when it is not yet loaded, and restores
        /// the category and item from the saved state when either is missing.
        /// </summary>
        private void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }
            CurrentStateHelper currentStateProvider = new CurrentStateHelper(ApplicationContext);

            if (!Model.Instance.IsLoaded)
            {
                Model.Instance.LoadCurrentDataFromFileNotAsync();
            }

            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                currentStateProvider.LoadCurrentState();
            }

            // Saving afterwards writes the pair now in use, restored or not, so a later launch can
            // recover it.
            currentStateProvider.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
           
        }

        string LoadFile()
        {
            WebClient client = new WebClient();
            var uri = new System.Uri("http://catalog.example:197/media/txtBook.txt");
            client.Encoding = Encoding.UTF8;
            Model.WebViewContent = client.DownloadString(uri);
            return Model.WebViewContent;
        }

        void SetupTextPager()
        {
            // The work runs inside the size handler because splitting needs MeasuredWidth and
            // MeasuredHeight, which are zero before layout. CustomViewPager fires it only once, so
            // the button and layout handlers below are attached only once.
            TextPager.OnMeasureChanged += () =>
            {
                if (Model.Instance.BookContent == null)
                {
                    Model.Instance.BookContent = new Dictionary<int, List<string>>();
                }
                // Pages are computed only the first time an item is opened; later opens reuse the
                // cached strings, which were split at the pager size of that first time.
                if (!Model.Instance.BookContent.ContainsKey(VM.CurrentItem.Id))
                {
                    PageSplitter pageSplitter = new PageSplitter(TextPager.MeasuredWidth, TextPager.MeasuredHeight, 1.0f, 0);
                    TextPaint textPaint = new TextPaint();
                    textPaint.TextSize = Resources.GetDimension(Resource.Dimension.text_medium_size);

                    // Html.FromHtml turns the HTML description into styled text and ToString keeps
                    // only its characters, so the splitter measures plain text; a null description
                    // becomes empty and yields one empty page.
                    pageSplitter.Append(Html.FromHtml(VM.CurrentItem.Description ?? string.Empty).ToString(), textPaint);
                    Model.Instance.BookContent.Add(VM.CurrentItem.Id, pageSplitter.GetPages().Select(t => t.ToString()).ToList());
                }
                var pageTexts = Model.Instance.BookContent[VM.CurrentItem.Id].Select(t => new SpannableStringBuilder(t)).ToList();
                var _adapter = new TextPagerAdapter(this.SupportFragmentManager, pageTexts);
                TextPager.Adapter = _adapter;
                // The adapter updates CurrentPosition as pages become primary, so each layout pass
                // copies it into currentPageNum and redraws the indicator.
                TextPager.LayoutChange += (sender, e) =>
                {
                    currentPageNum = _adapter.CurrentPosition;
                    UpdatePagerIndicator();
                };
                pageCount = _adapter.Count;
                currentPageNum = _adapter.CurrentPosition;
                ToStartButton.Click += (sender, e) =>
                {
                    TextPager.SetCurrentItem(0, true);
                };
                ToEndButton.Click += (sender, e) =>
                {
                    // Count minus one is the last zero-based index; for example, 12 pages jump to
                    // index 11.
                    TextPager.SetCurrentItem(_adapter.Count - 1, true);
                };


                // A stored index of 0 or less is skipped because the pager already starts on the
                // first page; a stored 4 scrolls to the fifth page.
                if (Model.Instance.BookPosition != null && Model.Instance.BookPosition.ContainsKey(VM.CurrentItem.Id) &&
                    Model.Instance.BookPosition[VM.CurrentItem.Id] > 0)
                {
                    TextPager.SetCurrentItem(Model.Instance.BookPosition[VM.CurrentItem.Id], true);
                }
            };
        }

        int currentPageNum = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FullScreenTextLayout);

            // The saved state is restored before the header reads VM.CurrentItem.
            InitCheckState();
            var headerText = VM.CurrentItem.Name;
            var _header = FindViewById<TextView>(Resource.Id.titleText);
            _header.Text = headerText;
            _header.SetTextColor(Android.Graphics.Color.ParseColor("#445ba5"));


            MenuButton.Visibility = ViewStates.Invisible;

            BackButton.Click += (sender, args) => 
            {
                OnBackPressed();
            };

            SetupTextPager();
            UpdatePagerIndicator();
            SetColors();
        }

        /// <summary>
        /// In each ColorStateList a negated attribute means the state is absent, so the first color
        /// applies when the button is not pressed and the second when it is.
        /// </summary>
        private void SetColors()
        {
            RootView.SetBackgroundColor(ColorFactory.GetColor(2));
            ToStartButton.SetBackgroundColor(ColorFactory.GetColor(1));
            ToStartButton.SetTextColor(new Android.Content.Res.ColorStateList(
                new int[][]
                {
                    new int[]
                    {
                        -Android.Resource.Attribute.StatePressed
                    },
                    new int[]{
                        Android.Resource.Attribute.StatePressed
                    }
                },
                new int[]
                {
                    (int)ColorFactory.GetColor(6),
                    (int)ColorFactory.GetColor(7),
                }));
            ToEndButton.SetBackgroundColor(ColorFactory.GetColor(1));
            ToEndButton.SetTextColor(new Android.Content.Res.ColorStateList(
                new int[][]
                {
                    new int[]
                    {
                        -Android.Resource.Attribute.StatePressed
                    },
                    new int[]{
                        Android.Resource.Attribute.StatePressed
                    }
                },
                new int[]
                {
                    (int)ColorFactory.GetColor(6),
                    (int)ColorFactory.GetColor(7),
                }));
            // Android uses the first state entry that matches, so the pressed entry is added
            // before the not-pressed one.
            Android.Graphics.Drawables.StateListDrawable stateListDrawable = new Android.Graphics.Drawables.StateListDrawable();
            stateListDrawable.AddState(new[] { Android.Resource.Attribute.StatePressed }, 
                new Android.Graphics.Drawables.ColorDrawable(ColorFactory.GetColor(1)));
            stateListDrawable.AddState(new[] { -Android.Resource.Attribute.StatePressed },
                new Android.Graphics.Drawables.ColorDrawable(ColorFactory.GetColor(2)));
            MenuButton.SetBackgroundDrawable(stateListDrawable);
            Android.Graphics.Drawables.StateListDrawable backStateListDrawable = new Android.Graphics.Drawables.StateListDrawable();
            backStateListDrawable.AddState(new[] { Android.Resource.Attribute.StatePressed },
                new Android.Graphics.Drawables.ColorDrawable(ColorFactory.GetColor(1)));
            backStateListDrawable.AddState(new[] { -Android.Resource.Attribute.StatePressed },
                new Android.Graphics.Drawables.ColorDrawable(ColorFactory.GetColor(2)));
            BackButton.SetBackgroundDrawable(backStateListDrawable);
        }

        /// <summary>
        /// The page number and the total go between the localized page and page_out_of strings.
        /// </summary>
        private void UpdatePagerIndicator()
        {
            PagerIndicator.Text = $"{Resources.GetString(Resource.String.page)} {currentPageNum} {Resources.GetString(Resource.String.page_out_of)} {pageCount}";
        }

        /// <summary>
        /// Stores a zero-based pager index, the one-based currentPageNum minus one: leaving on page
        /// 3 stores 2, which SetupTextPager later passes to SetCurrentItem.
        /// </summary>
        public override void OnBackPressed()
        {
            if (Model.Instance.BookPosition == null)
            {
                Model.Instance.BookPosition = new Dictionary<int, int> ();
            }

            // An existing entry is overwritten, so only the last page read is kept for each item.
            if (Model.Instance.BookPosition.ContainsKey(VM.CurrentItem.Id))
            {
                Model.Instance.BookPosition[VM.CurrentItem.Id] = currentPageNum - 1;
            }
            else
            {
                Model.Instance.BookPosition.Add(VM.CurrentItem.Id, currentPageNum - 1);
            }
            base.OnBackPressed();

        }

        #endregion
    }
}
