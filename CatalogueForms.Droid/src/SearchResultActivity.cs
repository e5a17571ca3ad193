/*
 * Shows catalogue search results as an expandable list of categories, each holding its matching
 * items. Text changes run UpdateResults, which hands the query to SearchResultViewModel and then
 * calls UpdateUI, which checks the shared SearchController off the UI thread and rebuilds
 * SearchResultExpandableAdapter from the view model's results. Search state lives on the
 * Model.Instance singleton: the current category and item, the last category, the selected
 * position and flags. That is how this screen and CatalogActivity pass state to each other.
 * OnResume subscribes to the view model's download event and OnPause unsubscribes, so late data
 * redraws the list only while the screen is showing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using DTO.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Graphics;
using SharedResources;
using Android.Util;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// SingleInstance launch mode sends a later launch to OnNewIntent instead of creating another
    /// instance.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    public class SearchResultActivity : BaseActivity, ITextWatcher
    {
        private string _searchQuery;
        private int _categoryId;
        private int _itemId;
        /// <summary>
        /// Rebuilt on every successful UpdateUI; ItemsListResult_ChildClick reads rows from
        /// whichever adapter is current.
        /// </summary>
        SearchResultExpandableAdapter adapter;
        SearchResultViewModel _vm;

        private Button _searchButton;
        private EditText _searchView;
        private RelativeLayout _searchBar;
        private LinearLayout _backButton;
        private LinearLayout _menuButton;
        private LinearLayout _divider;
        private LinearLayout _rootView;

        private ExpandableListView _itemListResult;

        /// <summary>
        /// Set from the "inItem" extra; decides whether a child tap returns to the caller or opens
        /// ProductInfoViewSimple.
        /// </summary>
        private bool _fromItem;
        private ImageView _menuImageButton;

        /// <summary>
        /// These view properties look the view up on first use and cache it, so they only work
        /// after SetContentView in OnCreate has run.
        /// </summary>
        public ExpandableListView ItemsListResult
        {
            get
            {
                return _itemListResult ?? (_itemListResult = FindViewById<ExpandableListView>(Resource.Id.itemsExpListResult));
            }
        }
        public SearchResultViewModel VM
        {
            get
            {
                // Created on first access and then reused, so the adapter and the download event
                // see the same view model.
                return _vm ?? (_vm = new SearchResultViewModel());
            }
        }

        public LinearLayout Divider
        {
            get
            {
                return _divider ?? (_divider = FindViewById<LinearLayout>(Resource.Id.layoutDivider));
            }
        }

        public RelativeLayout SearchBar
        {
            get
            {
                return _searchBar ?? (_searchBar = FindViewById<RelativeLayout>(Resource.Id.layoutSearchBar));
            }
        }

        public LinearLayout RootView
        {
            get
            {
                return _rootView ?? (_rootView = FindViewById<LinearLayout>(Resource.Id.layoutRootSearchResult));
            }
        }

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

        public ImageView MenuImageButton
        {
            get
            {
                return _menuImageButton ?? (_menuImageButton = FindViewById<ImageView>(Resource.Id.menuImageButton));
            }
        }

        public EditText SearchView
        {
            get
            {
                return _searchView ?? (_searchView = FindViewById<EditText>(Resource.Id.etSearch));
            }
        }

        public Button SearchButton
        {
            get
            {
                return _searchButton ?? (_searchButton = FindViewById<Button>(Resource.Id.btnSearch));
            }
        }




        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ActivitySearchResult);

            // The menu area stays visible as a coloured block while its icon is hidden; its Click
            // handler below does nothing.
            MenuButton.Visibility = Android.Views.ViewStates.Visible;
            MenuButton.SetBackgroundColor(Color.ParseColor("#1C3585"));
            MenuImageButton.Visibility = Android.Views.ViewStates.Gone;

            // Extras read: "query" (empty when absent), "ItemId" (-1 means none, checked in
            // OnBackPressed) and "inItem" for the child-tap path.
            _searchQuery = Intent.GetStringExtra("query") ?? "";
            _categoryId = Intent.GetIntExtra("categoryId", -1);
            _itemId = Intent.GetIntExtra("ItemId", -1);
            _fromItem = Intent.GetBooleanExtra("inItem", false);

            // Remembers the category in effect when searching starts, only if none is stored yet;
            // OnBackPressed restores it and then clears it.
            if (Model.Instance.SearchController.LastCategory == null)
            {
                Model.Instance.SearchController.LastCategory = Model.Instance.CurrentCategory;
            }

            SearchView.Text = _searchQuery;

            SearchButton.SetBackgroundResource(Resource.Drawable.btn_search);

            // Disabled transcript mode keeps the list from scrolling itself to the bottom when its
            // data changes.
            ItemsListResult.TranscriptMode = TranscriptMode.Disabled;

            BackButton.Click += delegate
            {
                OnBackPressed();
            };

            MenuButton.Click += delegate
            {
            };

            SearchButton.Click += SearchClick;

            SearchView.EditorAction += HandleEditorAction;
            SearchView.FocusChange += delegate(object sender, View.FocusChangeEventArgs e)
            {
            };

            // UpdateUI runs before the text listener is attached, so setting SearchView.Text above
            // did not trigger UpdateResults.
            UpdateUI();
            SearchView.AddTextChangedListener(this);

            SearchBar.SetBackgroundColor(Color.ParseColor("#001661"));

            SetEditTextFocus(SearchView, true);
            // AdjustResize shrinks the layout to make room for the keyboard, and StateVisible
            // opens the keyboard with the screen.
            Window.SetSoftInputMode(SoftInput.AdjustResize | SoftInput.StateVisible);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // A new query is written into the text box, so the next UpdateResults searches for it;
            // without one the box keeps the last search.
            _searchQuery = intent.GetStringExtra("query");
            if (_searchQuery != null)
                SearchView.Text = _searchQuery;


        }
        protected override void OnResume()
        {
            // Subscribing here and unsubscribing in OnPause keeps one handler attached per visible
            // period; UpdateResults then reruns the search for the current box text.
            VM.OnResume();
            VM.OnDataDownloaded += VM_OnDataUpdated;

            UpdateResults();
            SetEditTextFocus(SearchView, true);
            base.OnResume();
        }

        /// <summary>
        /// With false the box stops being focusable at all; only true requests focus.
        /// </summary>
        public void SetEditTextFocus(EditText searchEditText, bool isFocused){
            searchEditText.SetCursorVisible(isFocused);
            searchEditText.Focusable = isFocused;
            searchEditText.FocusableInTouchMode = isFocused;

            if (isFocused){
                searchEditText.RequestFocus();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            VM.OnPause();
            VM.OnDataDownloaded -= VM_OnDataUpdated;
        }

        /// <summary>
        /// Runs SearchController.IsEmpty on a pool thread and yields true when the controller
        /// reports results for the query, so the UI thread is not blocked by the check.
        /// </summary>
        private async Task<bool> searchTask()
        {
            return await Task.Run(() =>
            {
                return !Model.Instance.SearchController.IsEmpty(_searchQuery);
            });
        }

        /// <summary>
        /// async void, so callers do not wait for it; code after the await resumes on the UI thread
        /// through the activity's synchronization context, which is what lets it touch views.
        /// </summary>
        private async void UpdateUI()
        {
            // With no query the list is shown as it is and no adapter is built.
            if (string.IsNullOrEmpty(_searchQuery))
            {
                ItemsListResult.Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.notFoundResultsTextView).Visibility = ViewStates.Gone;
                return;
            }

            if (await searchTask())
            {
                FindViewById<TextView>(Resource.Id.notFoundResultsTextView).Visibility = ViewStates.Gone;
                ItemsListResult.FastScrollEnabled = false;

                // A new adapter regroups VM.Results each time, so the list reflects the view model
                // at this moment.
                adapter = new SearchResultExpandableAdapter(VM, this);

                ItemsListResult.SetAdapter(adapter);
                ItemsListResult.SetGroupIndicator(null);

                // Removing before adding keeps a single ChildClick handler even though UpdateUI
                // runs many times; ItemClick below is handled the same way.
                ItemsListResult.ChildClick -= ItemsListResult_ChildClick;
                ItemsListResult.ChildClick += ItemsListResult_ChildClick;

                // Every category group starts expanded, without animation.
                for (int i = 0; i < adapter.GroupCount; i++)
                {
                    ItemsListResult.ExpandGroup(i, false);
                    ItemsListResult.TranscriptMode = TranscriptMode.Disabled;
                }




                ItemsListResult.SetSelection(0);
                ItemsListResult.ItemClick -= ListResult_ItemClick;
                ItemsListResult.ItemClick += ListResult_ItemClick;

                // Restores the row remembered from an earlier tap, only when it is nonzero and
                // inside the flat row count of group rows plus expanded child rows; with 5 groups
                // and 12 children (17 rows), position 7 is restored and 20 is not.
                if (Model.Instance.SearchController.SearchSelectedItemPosition != 0 && Model.Instance.SearchController.SearchSelectedItemPosition < ItemsListResult.Adapter.Count)
                {
                    ItemsListResult.SetSelection(
                        Model.Instance.SearchController.SearchSelectedItemPosition
                        );
                }
            }
            else
            {
                // IsEmpty reported no results, so the list is hidden and the not-found message is
                // shown.
                ItemsListResult.Visibility = ViewStates.Gone;
                var textview = FindViewById<TextView>(Resource.Id.notFoundResultsTextView);
                textview.Visibility = ViewStates.Visible;
                textview.Text = Resources.GetString(Resource.String.catalog_not_found);
            }
        }

        void ItemsListResult_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            // Records the tapped item as the model's current item and clears the current category.
            // It also bumps the item's open count and stores its id and child position on the
            // search controller.
            var wrap = adapter.GetItemWrap(e.GroupPosition, e.ChildPosition);

            
            wrap.TimesOpened++;

            Model.Instance.CurrentCategory = null;
            Model.Instance.CurrentItem = wrap;

            Model.Instance.SearchController.SearchItemId = wrap.Id;

            Model.Instance.SearchController.SearchSelectedItemPosition = e.ChildPosition;

            Model.Instance.SearchController.WasInSearch = true;
            Model.Instance.SearchController.SearchBackPressed = false;
            // Without the inItem flag, the base back handling runs and skips this class's
            // OnBackPressed. The state just set is therefore not reset, and CatalogActivity is not
            // started here.
            if (!_fromItem)
            {
                base.OnBackPressed();
            }
            else
            {
                // Otherwise the product screen opens, with the id passed as a string extra.
                var intent = new Intent(this, typeof(ProductInfoViewSimple));
                intent.PutExtra("ItemId", "" + wrap.Id);
                StartActivity(intent);
            }
        }

        private void VM_OnDataUpdated(bool result)
        {
            // Only successful downloads redraw; RunOnUiThread puts the redraw on the UI thread
            // whichever thread raises the event.
            if (result)
            {
                RunOnUiThread(() =>
                {
                    UpdateUI();
                });
            }
        }

        void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Every editor action, whatever its id, just hides the keyboard.
            switch (e.ActionId)
            {
                default:
                    HideKeyboard(SearchView);
                    break;
            }
        }

        public void HideKeyboard(View view)
        {
            var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }

        void SearchClick(object sender, EventArgs e)
        {
            // Acts only on non-blank text. The text is cleared before _searchQuery is copied from
            // it, so _searchQuery becomes empty and UpdateUI takes its empty-query branch before
            // OnBackPressed leaves. Clearing the box also fires OnTextChanged.
            if (!string.IsNullOrWhiteSpace(SearchView.Text))
            {
                SearchView.Text = "";
                HideKeyboard(SearchView);
                SearchView.ClearFocus();
                _searchQuery = SearchView.Text;
                UpdateUI();
                OnBackPressed();
            }
        }

        void ListResult_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Rows from the plain list adapter wrap either a category or an item in value;
            // anything that is not a category is cast to an item.
            var itemWrap = (ItemWrap)((ListView)sender).Adapter.GetItem(e.Position);

            if (itemWrap.value is Galnoria_CategoriesTM)
            {
                var category = (Galnoria_CategoriesTM)itemWrap.value;
                category.TimesOpened++;

                Model.Instance.CurrentCategory = category;
                Model.Instance.SearchController.SearchItemId = category.Id;
            }
            else
            {
                var item = (Galnoria_ItemsTM)itemWrap.value;
                item.TimesOpened++;

                Model.Instance.CurrentCategory = null;
                Model.Instance.CurrentItem = item;

                Model.Instance.SearchController.SearchItemId = item.Id;
            }



            // Unlike the child-tap path, this sets SearchBackPressed to true. It always leaves
            // through the base back handling, so the category or item chosen here is kept.
            Model.Instance.SearchController.SearchSelectedItemPosition = e.Position;

            Model.Instance.SearchController.WasInSearch = true;
            Model.Instance.SearchController.SearchBackPressed = true;
            base.OnBackPressed();
        }

        public override void OnBackPressed()
        {
            // Falls back to the root category with Id 0 when no category was stored at search
            // start; the item comes from the "ItemId" extra, or is null for -1.
            Model.Instance.CurrentCategory = Model.Instance.SearchController.LastCategory ?? Model.Instance.Categories.FirstOrDefault(t => t.Id == 0);

            Model.Instance.CurrentItem = _itemId == -1 ? null : Model.Instance.Items.FirstOrDefault(t => t.Id == _itemId);


            Model.Instance.SearchController.WasInSearch = false;

            // Cleared so the next search screen records a fresh category in OnCreate.
            Model.Instance.SearchController.LastCategory = null;

            Model.Instance.SearchController.Clear();

            // CatalogActivity is started before this screen finishes, so back always lands on the
            // catalog.
            StartActivity(typeof(CatalogActivity));

            base.OnBackPressed();
        }

        /// <summary>
        /// Picks the row builder by the item's runtime type and returns null when it is neither a
        /// category nor an item.
        /// </summary>
        private View GetResultItemTemplate(int position, IViewItem item, View convertView)
        {
            View view = null;
            if (item is Galnoria_CategoriesTM)
            {
                view = GetCategoryView(position, (Galnoria_CategoriesTM)item, convertView);
            }

            if (item is Galnoria_ItemsTM)
            {
                view = GetItemView(position, (Galnoria_ItemsTM)item, convertView);
            }

            return view;
        }

        private View GetCategoryView(int position, Galnoria_CategoriesTM item, View convertView)
        {
            // Given the item at this position in our list, populate the Views and hide or show elements
            // as required.
            if (convertView == null || (int)convertView.Tag != 2)
            {
                // Because we have set the layout to the generic activity_result_list_row layout,
                // We then set the Tag to 2 to indicate that the item should be treated as a category
                convertView = LayoutInflater.Inflate(Resource.Layout.activity_result_list_row, null);
                convertView.Tag = 2;
            }

            // The category name goes through ItemNameBuilder, which returns it unchanged.
            var categoryName = ItemNameBuilder.GetItemName(item.Name);



            // The icon is set only when the row layout contains ivImage.
            var iv = convertView.FindViewById<ImageView>(Resource.Id.ivImage);
            if (iv != null)
            {
                var drawable = ColorManager.GetCategoryImageDrawable(1, this.Resources.GetDrawable(Resource.Mipmap.ic_action_goto));
                iv.SetImageDrawable(drawable);
            }
            var name = convertView.FindViewById<TextView>(Resource.Id.tvName);


            name.Text = categoryName;

            name.SetTextColor(ColorManager.GetCategoryTextColor(3));


            return convertView;
        }

        private View GetItemView(int position, Galnoria_ItemsTM item, View convertView)
        {
            // Tag 1 marks item rows; a recycled view tagged for categories is inflated afresh
            // rather than reused.
            if (convertView == null || (int)convertView.Tag != 1)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.activity_result_list_row, null);
                convertView.Tag = 1;
            }

            var itemName = ItemNameBuilder.GetItemName(item.Name);

            var iv = convertView.FindViewById<ImageView>(Resource.Id.ivImage);
            if (iv != null)
            {
                var drawable = ColorManager.GetItemImageDrawable(1, this.Resources.GetDrawable(Resource.Mipmap.ic_action_goto));
                iv.SetImageDrawable(drawable);
            }
            var name = convertView.FindViewById<TextView>(Resource.Id.tvName);
            

            name.Text = itemName;
            name.SetTextColor(ColorManager.GetItemTextColor(1));

            return convertView;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Saved under the same "query" key that the launch intent uses.
            outState.PutString("query", _searchQuery);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // Runs after OnCreate, so the saved query replaces the one read from the intent.
            _searchQuery = savedInstanceState.GetString("query");
        }

        public void AfterTextChanged(IEditable s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

       public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            // Every edit reruns the search, including edits made by code, such as clearing the
            // box.
            UpdateResults();
        }

       /// <summary>
       /// Called on each text change and on resume; sets the button drawable by whether the box is
       /// empty, then either searches or shows the empty-query message.
       /// </summary>
       public void UpdateResults()
       {
           // Text starting with a space is cleared. Assigning Text fires OnTextChanged, which
           // re-enters this method with the empty text, and this call then continues with the same
           // empty text; " lamp" ends as an empty box with the catalog_null message.
           if (SearchView.Text.StartsWith(" "))
           {
               SearchView.Text = "";
           }
           // An empty box shows the clear drawable, and any text shows the search drawable.
           if (SearchView.Text.Length == 0)
           {
               SearchButton.SetBackgroundResource(Resource.Drawable.btn_clear);
           }
           else
           {
               SearchButton.SetBackgroundResource(Resource.Drawable.btn_search);
           }



           if (SearchView.Text.Length > 0)
           {
               ItemsListResult.Visibility = ViewStates.Visible;
               _searchQuery = SearchView.Text;
               // The view model runs the query first, then UpdateUI rebuilds the adapter from its
               // results.
               VM.Execute(_searchQuery);
               UpdateUI();
               return;
           }
           else
           {
               // When the query has just become empty, it is recorded and the box is made
               // focusable again.
               if (_searchQuery != SearchView.Text)
               {
                   SearchView.Focusable = true;
                   _searchQuery = SearchView.Text;
                   ItemsListResult.Visibility = ViewStates.Gone;
               }


               // An empty box always hides the list and shows the catalog_null message instead of
               // results.
               ItemsListResult.Visibility = ViewStates.Gone;
               var textview = FindViewById<TextView>(Resource.Id.notFoundResultsTextView);
               textview.Visibility = ViewStates.Visible;
               textview.Text = this.Resources.GetString(Resource.String.catalog_null);
           }
       }
    }



    /// <summary>
    /// Groups item results under their categories for an expandable list. Groups are the categories
    /// owning at least one result item, sorted by Ordering, and children are those items; category
    /// results themselves get no row.
    /// </summary>
    public class SearchResultExpandableAdapter:
        BaseExpandableListAdapter
    {


        private SearchResultViewModel VM;
        private List<Galnoria_CategoriesTM> categories;
        private List<Galnoria_ItemsTM> items;
        /// <summary>
        /// Maps a category Id to its items; keys are added in the same order as categories, and
        /// group positions are turned into keys by enumerating them.
        /// </summary>
        private Dictionary<int, List<Galnoria_ItemsTM>> ItemsInCategory;


        private Activity _activity;

        public SearchResultExpandableAdapter(SearchResultViewModel vm, Activity activity)
        {
            VM = vm;
            _activity = activity;

            categories = new List<Galnoria_CategoriesTM>();
            items = new List<Galnoria_ItemsTM>();
            ItemsInCategory = new Dictionary<int, List<Galnoria_ItemsTM>>();



            items = VM.Results.Where(t => t is Galnoria_ItemsTM).Cast<Galnoria_ItemsTM>().OrderBy(t => t.CatId).ToList();




            // query groups the CatId-sorted list, so its keys are the distinct category ids of the
            // result items.
            var query = items.GroupBy(t => t.CatId);

            var newitems = new List<Galnoria_ItemsTM>();
            // Rebuilds items clustered by CatId, in the order each id first appears in VM.Results
            // and keeping result order inside each cluster; CatIds 5, 3, 5 give 5, 5, 3.
            foreach (var g in VM.Results.Where(t => t is Galnoria_ItemsTM).Cast<Galnoria_ItemsTM>().GroupBy(t => t.CatId))
            {
                foreach (var item in VM.Results.Where(t => t is Galnoria_ItemsTM).Cast<Galnoria_ItemsTM>())
                {
                    if (g.Key == item.CatId)
                    {
                        newitems.Add(item);
                    }
                }
            }

            items = newitems;
            
            // Looks up each id in VM.Categories; an id with no matching category gets no group, so
            // its items are never shown.
            foreach (var item in query)
            {
                var category = VM.Categories.FirstOrDefault(t => t.Id == item.Key);
                if (category != null)
                {
                    categories.Add(category);
                }
            }

            // Group order follows the categories' Ordering field; since each id is looked up once,
            // Add below never meets a duplicate key.
            categories = categories.Distinct().OrderBy(x => x.Ordering).ToList();

            foreach (var category in categories)
            {
                ItemsInCategory.Add(category.Id, items.Where(t => t.CatId == category.Id).ToList());
            }

        }

        public Galnoria_ItemsTM GetItemWrap(int groupPosition, int childPosition)
        {
            // The group index picks the nth dictionary key, then the child index indexes that
            // key's list; an out-of-range position throws.
            var cat = ItemsInCategory.Keys.ElementAt(groupPosition);

            var itemlist = ItemsInCategory[cat];

            if (itemlist != null)
            {
                return itemlist[childPosition];
            }

            return null;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            var cat = ItemsInCategory.Keys.ElementAt(groupPosition);

            var item = ItemsInCategory[cat][childPosition];

            // Returns the item's Id converted to a Java object, not the item itself.
            return item.Id;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            var cat = ItemsInCategory.Keys.ElementAt(groupPosition);

            var item = ItemsInCategory[cat][childPosition];


            // Child ids are item Ids, and group ids are category Ids, which HasStableIds reports.
            return item.Id;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // An out-of-range group position makes ElementAt throw, and the catch turns that into
            // zero children.
            try
            {
                var cat = ItemsInCategory.Keys.ElementAt(groupPosition);

                return ItemsInCategory[cat].Count;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public override Android.Views.View GetChildView(int groupPosition, int childPosition, bool isLastChild, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // Given the item at this position in our list, populate the Views and hide or show elements
            // as required.
            if (convertView == null || (int)convertView.Tag != 1)
            {
                convertView = _activity.LayoutInflater.Inflate(Resource.Layout.activity_result_list_row, parent, false);
                // A left padding of 40 pixels indents item rows under their category header.
                convertView.SetPadding(40, 0, 0, 0);
                convertView.Tag = 1;
            }

            var key = ItemsInCategory.Keys.ElementAt(groupPosition);
            var item = ItemsInCategory[key][childPosition];


            var itemName = ItemNameBuilder.GetItemName(item.Name);

            var iv = convertView.FindViewById<ImageView>(Resource.Id.ivImage);
            if (iv != null)
            {
                var drawable = ColorManager.GetItemImageDrawable(1, _activity.Resources.GetDrawable(Resource.Mipmap.ic_action_goto));
                iv.SetImageDrawable(drawable);
            }
            var name = convertView.FindViewById<TextView>(Resource.Id.tvName);


            name.Text = itemName;


            name.SetTextColor(ColorManager.GetItemTextColor(1));


            return convertView;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            // Like GetChild, this returns the category's Id rather than the category.
            return categories[groupPosition].Id;
        }

        public override long GetGroupId(int groupPosition)
        {
            return categories[groupPosition].Id;
        }

        public override Android.Views.View GetGroupView(int groupPosition, bool isExpanded, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // Given the item at this position in our list, populate the Views and hide or show elements
            // as required.
            if (convertView == null || (int)convertView.Tag != 2)
            {
                // Because we have set the layout to the generic activity_result_list_row layout,
                // We then set the Tag to 2 to indicate that the item should be treated as a category
                convertView = _activity.LayoutInflater.Inflate(Resource.Layout.activity_result_list_row, null);

                // Header rows get a fixed background colour only when inflated; recycled tag 2
                // views are always headers, so they keep it.
                convertView.SetBackgroundColor(Color.ParseColor("#cfddff"));
                convertView.Tag = 2;
            }

            

            var category = categories[groupPosition];

            var categoryName = ItemNameBuilder.GetItemName(category.Name);



            var iv = convertView.FindViewById<ImageView>(Resource.Id.ivImage);
            if (iv != null)
            {
                var drawable = ColorManager.GetCategoryImageDrawable(1, _activity.Resources.GetDrawable(Resource.Mipmap.ic_action_goto));
                iv.SetImageDrawable(drawable);
            }
            var name = convertView.FindViewById<TextView>(Resource.Id.tvName);


            name.Text = categoryName;
            name.SetTextColor(ColorManager.GetCategoryTextColor(3));
            return convertView;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            // Every item row can be tapped, which ItemsListResult_ChildClick relies on.
            return true;
        }

        public override int GroupCount
        {
            get { return categories.Count; }
        }

        public override bool HasStableIds
        {
            get { return true; }
        }
    }
}
