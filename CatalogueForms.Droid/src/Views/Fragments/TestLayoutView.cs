/*
 * Shows a category's test as swipeable pages, one QuestionFragment per filtered item, each page
 * knowing only its position. A page shows the question text, an image gallery and one checkable
 * row per answer field. The reply button grades the answers, colours the rows, and stores the
 * selected field ids and a right/wrong status on Model.Instance.CurrentItem. It then checks
 * whether every question in the category is answered and, if so, shows the percentage result in a
 * dialog. On resume, questions that were already answered are redrawn locked with their earlier
 * choices.
 */
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.App;
using CatalogueForms;
using CatalogueForms.ViewModel;
using DTO.Models;
using System.Collections.Generic;
using Android.Views;
using Java.Lang;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using System.Linq;
using Android.Content;
using System;
using Android.Content.PM;

namespace CatalogueForms.Droid.Views.Fragments
{
    public class TestQuestionsAdapter : FragmentStatePagerAdapter
    {
        
        private Android.Support.V4.App.FragmentManager SupportFragmentManager;
        private CatalogueViewModel VM;

        public override int Count
        {
            // The page count must match FilteredViewItems, because each page uses its position to
            // index that list.
            get { return VM.FilteredViewItems.Count; }
        }

        /// <summary>
        /// Only the position travels to the fragment, in its arguments bundle, so the page can
        /// rebuild itself from that index when it is recreated.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            var fragment = new QuestionFragment();
            var args = new Bundle();
            args.PutInt("ItemPos", position);
            fragment.Arguments = args;
            return fragment;
        }

        /// <summary>
        /// Constructor used by the Xamarin runtime when it wraps an existing Java adapter instance.
        /// </summary>
        public TestQuestionsAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public TestQuestionsAdapter(Android.Support.V4.App.FragmentManager fm, CatalogueViewModel vm)
            : base(fm)
        {
            SupportFragmentManager = SupportFragmentManager;
            VM = vm;
        }
    }

    public class QuestionFragment : Android.Support.V4.App.Fragment
    {
        ProductInfoViewModel _vm;
        /// <summary>
        /// Lazily created per fragment on first access.
        /// </summary>
        ProductInfoViewModel VM
        {
            get
            {
                if (_vm == null)
                {
                    _vm = new ProductInfoViewModel();
                }
                return _vm;
            }
        }
        CatalogueViewModel _testVM;
        CatalogueViewModel TESTVM
        {
            get
            {
                if (_testVM == null)
                {
                    _testVM = new CatalogueViewModel();
                }
                return _testVM;
            }
        }

        GalleryAdapter _galleryAdapter;
        ViewPager ImageGallery;
        DK.Ostebaronen.Droid.ViewPagerIndicator.CirclePageIndicator Indicator;
        Button mReply;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Picks this page's item by the ItemPos argument, defaulting to 0, and casts it to
            // Galnoria_ItemsTM, which throws if the element is of another type.
            TESTVM.CurrentItem = (Galnoria_ItemsTM)TESTVM.FilteredViewItems[Arguments.GetInt("ItemPos", 0)];
            var view = inflater.Inflate(Resource.Layout.question, null, false);
            view.FindViewById<TextView>(Resource.Id.text).Text = Html.FromHtml(VM.CurrentItem.Description ?? string.Empty).ToString();
            ImageGallery = view.FindViewById<ViewPager>(Resource.Id.view_pager);
            Indicator = view.FindViewById<DK.Ostebaronen.Droid.ViewPagerIndicator.CirclePageIndicator>(Resource.Id.circle_indicator);

            // Each answer row is tagged with its fieldId so the reply handler and
            // SetPreviousAnswerValues can find it again with FindViewWithTag; duplicate ids within
            // one question would resolve to the first matching row.
            for (int i = 0; i < VM.Fields.Count; i++)
            {
                var answerTemplate = inflater.Inflate(Resource.Layout.answer_template, null);
                answerTemplate.FindViewById<TextView>(Resource.Id.answerText).Text = VM.Fields[i].value;
                answerTemplate.Tag = VM.Fields[i].fieldId;
                // Tapping anywhere on the row toggles its checkbox.
                answerTemplate.Click += delegate
                {
                    var checkBox = answerTemplate.FindViewById<CheckBox>(Resource.Id.cb);
                    checkBox.Checked = !checkBox.Checked;
                };
                ((LinearLayout)view.FindViewById(Resource.Id.list)).AddView(answerTemplate);
            }
            SetImageSlider();
            mReply = view.FindViewById<Button>(Resource.Id.btn_reply);
            mReply.Click += QuestionFragment_Click;

            Model.Instance.CurrentItem = VM.CurrentItem;
            
            // An item that already has a status was answered before, so the reply button is not
            // shown again.
            if (Model.Instance.CurrentItem.QuestionStatus != (byte)QuestionStatus.NOTSET)
            {
                mReply.Visibility = ViewStates.Gone;
            }
            return view;
        }

        public override void OnResume()
        {
            // Runs on every resume, after the view exists, so the rows it looks up by tag are
            // present.
            SetPreviousAnswerValues();
            base.OnResume();
        }

        /// <summary>
        /// Проверка на завершение теста
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void QuestionFragment_Click(object sender, EventArgs e)
        {
            int right = 0;
            int wrong = 0;
            Model.Instance.CurrentItem = VM.CurrentItem;           
            // Replaces any earlier selection; only fields ticked now are recorded.
            VM.CurrentItem.QuestionAsnwerSelectedList = new List<int>();
            // Example: fields A and B are correct, and A and C are ticked. A counts right, the
            // missed B counts wrong, and the wrongly ticked C counts wrong, so wrong is 2 and the
            // selection list is [A, C].
            for (int i = 0; i < VM.Fields.Count; i++)
            {
                var field = VM.Fields[i];
                var linear = (LinearLayout)View.FindViewWithTag(field.fieldId);
                CheckBox checkBox = linear.FindViewById<CheckBox>(Resource.Id.cb);
                // Rows are locked once graded, so the answer cannot be changed afterwards.
                checkBox.Enabled = false;
                linear.Enabled = false;
                if (field.currectAnswer == 1)
                {
                    linear.SetBackgroundColor(Color.LightGreen);
                }
                else
                {
                    linear.FindViewById<TextView>(Resource.Id.answerText).PaintFlags = PaintFlags.StrikeThruText;
                    linear.SetBackgroundColor(Color.LightGray);
                }
                //Подсчёт верных и неверных
                if (field.currectAnswer == 1 && checkBox.Checked)
                {
                    right = right + 1;
                    VM.CurrentItem.QuestionAsnwerSelectedList.Add(field.fieldId);
                }
                else if (field.currectAnswer == 1 && !checkBox.Checked)
                {
                    wrong = wrong + 1;
                }
                else if (field.currectAnswer == 0 && checkBox.Checked)
                {
                    VM.CurrentItem.QuestionAsnwerSelectedList.Add(field.fieldId);
                    wrong = wrong + 1;
                }
            }

            // Status 2 means no mistakes and 1 means any mistake. A question with no correct field
            // and nothing ticked counts as answered correctly.
            Model.Instance.CurrentItem.QuestionStatus = wrong == 0 ? (byte)QuestionStatus.RIGHT : (byte)QuestionStatus.WRONG;
            // Marks the category as in progress; CheckEndTest may later move it to COMPLETED.
            Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.PROCESS;

            mReply.Visibility = ViewStates.Gone;
            CheckEndTest();
        }

        void CheckEndTest()
        {
            // Considers only the items whose category id matches the current category.
            var items = Model.Instance.Items.Where(t => t.CatId == TESTVM.CurrentCategory.Id);
            // The test ends only when every item in the category has a status and the category's
            // TestTimeLeft is not zero.
            var isTestOver = items.All(t => t.QuestionStatus != (byte)QuestionStatus.NOTSET && Model.Instance.CurrentCategory.TestTimeLeft != 0);
            if (isTestOver)
            {
                (Activity as Views.TestLayoutView).StopTimer();
                var titleView = new TextView(Activity);
                // Integer percentage of right answers, rounded down; for example, 7 right of 9
                // gives 700 / 9 = 77, shown as 77%.
                titleView.Text = "Ваш результат: " + items.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count() * 100 / items.Count() + "%";
                titleView.SetBackgroundColor(Color.DarkGray);
                titleView.SetPadding(10, 10, 10, 10);
                titleView.Gravity = GravityFlags.Center;
                titleView.SetTextColor(Color.White);
                titleView.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                var alert = new AlertDialog.Builder(Activity);
                alert.SetCustomTitle(titleView);
                alert.SetIcon(Resource.Drawable.done);
                alert.SetMessage(TestTextResult(items.Where(t => t.QuestionStatus == (byte)QuestionStatus.RIGHT).Count() * 100 / items.Count()));
                // The dialog cannot be dismissed without pressing OK, so the completion date and
                // COMPLETED status are always recorded before going back.
                alert.SetCancelable(false);
                alert.SetPositiveButton("ОК", (o, args) =>
                {
                    Model.Instance.CurrentCategory.TestDateCompleted = DateTime.Now;
                    Model.Instance.CurrentCategory.TestStatus = (byte)TestStatus.COMPLETED;
                    Activity.OnBackPressed();
                });
                alert.Create().Show();
            }
        }
        /// <summary>
        /// Устанавливаем предыдущие ответы пользователя 
        /// </summary>
        void SetPreviousAnswerValues()
        {
            // Unanswered questions keep their editable rows.
            if (VM.CurrentItem.QuestionStatus == (byte)QuestionStatus.NOTSET)
                return;
            // A missing selection list is treated as empty, so no checkbox is ticked.
            VM.CurrentItem.QuestionAsnwerSelectedList = VM.CurrentItem.QuestionAsnwerSelectedList ?? new List<int>();
            foreach(var field in VM.Fields)
            {
                // Ivory remains only when currectAnswer is neither 0 nor 1.
                var color = Color.Ivory;
                var linear = (LinearLayout)View.FindViewWithTag(field.fieldId);
                if (linear != null)
                {
                    linear.Enabled = false;
                    var isSelected = VM.CurrentItem.QuestionAsnwerSelectedList.Contains(field.fieldId);
                    linear.FindViewById<CheckBox>(Resource.Id.cb).Checked = isSelected;
                    linear.FindViewById<CheckBox>(Resource.Id.cb).Enabled = false;
                    if (field.currectAnswer == 1)
                    {
                        color = Color.LightGreen;
                    }
                    if (field.currectAnswer == 0)
                    {
                        color = Color.LightGray;
                        linear.FindViewById<TextView>(Resource.Id.answerText).PaintFlags = PaintFlags.StrikeThruText;
                    }
                    linear.SetBackgroundColor(color);
                    mReply.Visibility = ViewStates.Gone;
                }
            }
        }

        void SetImageSlider()
        {
            // With no images, the gallery is hidden.
            if (VM.Images.Count == 0)
            {
                ImageGallery.Visibility = ViewStates.Gone;
            }
            else
            {
                if (VM.Images.Count == 1 && VM.Images[0].Item3.Contains("icon"))
                {
                    ImageGallery.Visibility = ViewStates.Gone;
                    Indicator.Visibility = ViewStates.Gone;
                }
                Indicator.Visibility = ViewStates.Visible;
                // Images whose Item3 contains "icon" are left out of the gallery.
                _galleryAdapter = new GalleryAdapter(Activity, VM.Images.Where(t =>
                {
                    return !t.Item3.Contains("icon");
                }).ToList());
                ImageGallery.Adapter = _galleryAdapter;
                Indicator.SetViewPager(ImageGallery);
            }
            // Whatever the branches above set, a list of exactly one image ends with the indicator
            // hidden.
            if (VM.Images.Count == 1)
            {
                Indicator.Visibility = ViewStates.Gone;
            }
        }
        // Предоставляет по результату теста текстовой, подходящей отзыв о результате
        string TestTextResult(int result)
        {
            try
            {
                // Uses the first result-text entry; if reading it throws, the method returns an
                // empty string.
                var textResult = Model.Instance.TestTextResult[0];
                // Bands: 0–25, 26–50, 51–75, 76–98 and 99–100, so 77 maps to Text94 and 99 to
                // Text100.
                if (result >= 0 && result <= 25)
                {
                    return textResult.Text25;
                }
                if (result > 25 && result <= 50)
                {
                    return textResult.Text50;
                }
                if (result > 50 && result <= 75)
                {
                    return textResult.Text75;
                }
                if (result > 75 && result <= 98)
                {
                    return textResult.Text94;
                }
                if (result > 98 && result <= 100)
                {
                    return textResult.Text100;
                }
            }
            catch (System.Exception error)
            {
            }
            // Reached for percentages outside 0–100 or after an exception.
            return "";
        }
    }
}
