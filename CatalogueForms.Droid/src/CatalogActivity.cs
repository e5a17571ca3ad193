using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid.AsuncLoadImage;
using CatalogueForms.ViewModel;
using DTO.Models;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// The catalogue: the current category's entries, with the drawer of root entries. Other
    /// screens reach it by setting Model.Instance.CurrentCategory / CurrentItem; pushes and links
    /// pass "ItemId", "CategoryId" and "MapId" extras. Single task: a screen that starts it again
    /// (a link, the instructions page) returns to this one, and what was above it closes.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
    public class CatalogActivity : BaseFragmentActivity
    {
        #region Variables

        private CatalogueViewModel _vm;
        public CatalogueViewModel VM
        {
            get { return _vm ?? (_vm = new CatalogueViewModel()); }
        }

        private ListView _itemsListView;
        public ListView ItemsListView
        {
            get { return _itemsListView ?? (_itemsListView = FindViewById<ListView>(Resource.Id.item_list)); }
        }

        private ListView _navigationListView;
        public ListView NavigationListView
        {
            get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.MenuList_right)); }
        }

        private LinearLayout _backButton;
        public LinearLayout BackButton
        {
            get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton)); }
        }

        private LinearLayout _menuButton;
        public LinearLayout MenuButton
        {
            get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton)); }
        }

        private ImageView _headerLogo;
        public ImageView HeaderLogo
        {
            get { return _headerLogo ?? (_headerLogo = FindViewById<ImageView>(Resource.Id.header_logo)); }
        }

        private ImageView _favourites;
        public ImageView Favourites
        {
            get { return _favourites ?? (_favourites = FindViewById<ImageView>(Resource.Id.favouritesButton)); }
        }

        private EditText _searchView;
        public EditText SearchView
        {
            get { return _searchView ?? (_searchView = FindViewById<EditText>(Resource.Id.SearchView)); }
        }

        // An item's page is being opened: an update that lands meanwhile doesn't open it twice.
        private bool _itemOpening;

        private ObservableCategoriesAdapter _adapter;
        private ObservableNavigationPanelAdapter _navigationAadapter;

        #endregion

        #region Actions

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }
            // ChromeWebClient reads this context.
            ContextHolder.SetCatalogActivityContext(this);

            SetContentView(Resource.Layout.CatalogLayout);
            RedButtonHelper.InitRedButton(this);

            ReadExtras(Intent);

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            MenuButton.Click += (sender, e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                    SlidingPanel.CloseDrawer(RightPanel);
                else
                    SlidingPanel.OpenDrawer(RightPanel);
            };

            SearchView.FocusChange += SearchView_FocusChange;

            Favourites.Visibility = AppSettings.FavouritesEnabled ? ViewStates.Visible : ViewStates.Gone;
            Favourites.Click += OnFavouritesButtonClick;

            // The adapter binds to the filtered collection, which SetCurrentCategory refills in
            // place, so a new category needs no new adapter.
            _adapter = new ObservableCategoriesAdapter(VM.FilteredViewItems) { GetTemplate = UpdateTemplate };
            ItemsListView.Adapter = _adapter;
            ItemsListView.ItemClick += categoriesList_ItemClick;

            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList)
            {
                GetTemplate = UpdateNavigationTemplate
            };
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;
        }

        /// <summary>
        /// A push or a link names the category or the item to open: when it starts the screen, or
        /// when it comes to the running one (single task), whose OnResume then opens it.
        /// </summary>
        private void ReadExtras(Intent intent)
        {
            int categoryId;
            if (int.TryParse(intent.GetStringExtra("CategoryId"), out categoryId) && Model.Instance.GetCategory(categoryId) != null)
            {
                Model.Instance.CurrentCategory = Model.Instance.GetCategory(categoryId);
            }
            int channelId;
            if (int.TryParse(intent.GetStringExtra("MapId"), out channelId))
            {
                MessagesModel.Instance.CurrentChannel = MessagesModel.Instance.Channels.FirstOrDefault(t => t.Id == channelId) ?? MessagesModel.Instance.CurrentChannel;
            }
            int itemId;
            if (int.TryParse(intent.GetStringExtra("ItemId"), out itemId) && Model.Instance.Items.Any(t => t.Id == itemId))
            {
                Model.Instance.CurrentItem = Model.Instance.Items.First(t => t.Id == itemId);
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            ReadExtras(intent);
        }

        /// <summary>
        /// With the drawer open, the menu key closes it and returns false, which leaves the key
        /// unconsumed; with the drawer closed it opens it and consumes the key.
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
            {
                return base.OnKeyDown(keyCode, e);
            }
        }

        /// <summary>
        /// The search field opens the search screen with its text, from the root category.
        /// </summary>
        private void SearchView_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                var intent = new Intent(this, typeof(SearchResultActivity));
                intent.PutExtra("query", SearchView.Text);
                intent.PutExtra("categoryId", AppSettings.RootCategoryId);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Back from a search result's page shows the results again; an empty query shows a toast.
        /// </summary>
        private void LoadSearchList()
        {
            if (!Model.Instance.SearchController.IsEmpty(Model.Instance.SearchController.SearchQuery))
            {
                var intent = new Intent(this, typeof(SearchResultActivity));
                intent.PutExtra("query", Model.Instance.SearchController.SearchQuery);
                Model.Instance.CurrentCategory = null;
                Model.Instance.CurrentItem = null;
                StartActivity(intent);
            }
            else
            {
                Toast.MakeText(this, "No results", ToastLength.Long).Show();
            }
        }

        private void OnFavouritesButtonClick(object sender, EventArgs e)
        {
            LoadFavouritesList();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _itemOpening = false;

            // The handlers are attached on resume and removed in OnPause, so Downloaded and Saved
            // run only while the screen is in the foreground and are never attached twice.
            VM.OnDataDownloaded += Downloaded;
            VM.OnDataSaved += Saved;
            VM.Resume();

            // Focus is cleared first, so that resuming does not reopen the search screen.
            SearchView.ClearFocus();
            if (Model.Instance.SearchController.WasInSearch && Model.Instance.SearchController.SearchBackPressed)
            {
                LoadSearchList();
                return;
            }

            if (OpenCurrentItem())
            {
                return;
            }

            var current = Model.Instance.CurrentCategory;
            // Back from a quiz's questions: its test page shows the result.
            if (current != null && current.ParentId == 38)
            {
                StartActivity(typeof(Views.CategoryDetailsActivity));
                return;
            }
            // The messages category (a push or a link names it) shows its channel.
            if (current != null && current.Id == 118)
            {
                OpenMessages();
                return;
            }
            // The duty category (the tracking notification names it) shows the readiness switch.
            if (current != null && current.Id == 117)
            {
                StartActivity(typeof(Views.StandOnDutyActivity));
                return;
            }
            if (current != null && current.Id == AppSettings.FavouritesId)
            {
                LoadFavouritesList();
            }
            else
            {
                ShowCategory(current ?? Model.Instance.GetCategory(AppSettings.RootCategoryId));
            }
        }

        protected override void OnPause()
        {
            base.OnPause();

            HideWaitDialog();

            VM.OnDataDownloaded -= Downloaded;
            VM.OnDataSaved -= Saved;
            VM.Pause();
        }

        public override void OnBackPressed()
        {
            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
                return;
            }

            Model.Instance.CurrentItem = null;
            var current = VM.CurrentCategory;
            // The root leaves the app.
            if (current == null || current.Id == AppSettings.RootCategoryId)
            {
                base.OnBackPressed();
                return;
            }

            // The favourites list goes back to the root; a category goes to its parent, passing
            // over a parent that only forwards to its single item.
            var parent = current.Id == AppSettings.FavouritesId ? null : Model.Instance.GetParentCategory(current.Id);
            while (parent != null && parent.Id != AppSettings.RootCategoryId && CatalogueViewModel.ItemToGoThroughtCategory(parent) != null)
            {
                parent = Model.Instance.GetParentCategory(parent.Id);
            }
            ShowCategory(parent ?? Model.Instance.GetCategory(AppSettings.RootCategoryId));
        }

        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();
            // Assumes every drawer row is wrapped in ItemWrap.
            var item = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);

            // The refresh entry is matched by id before the type check, so it never opens a
            // category even if its value is a category.
            if (item.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else
            {
                OpenEntry(item.value);
            }

            if (SlidingPanel.IsDrawerOpen(RightPanel))
                SlidingPanel.CloseDrawer(RightPanel);
        }

        private void categoriesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();
            var item = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);
            OpenEntry(item.value);
        }

        /// <summary>
        /// Dispatches a tapped entry: the Favourites entry, a category listed in place, or an item.
        /// </summary>
        private void OpenEntry(IViewItem entry)
        {
            Model.Instance.SearchController.SearchBackPressed = false;
            Model.Instance.SearchController.WasInSearch = false;

            if (entry.Id == AppSettings.FavouritesId)
            {
                LoadFavouritesList();
            }
            else if (entry is Galnoria_CategoriesTM)
            {
                var category = (Galnoria_CategoriesTM)entry;
                // The open count is incremented on the shared model object, so the count persists
                // beyond this screen.
                category.TimesOpened++;
                // A category that holds a single item opens that item; a quiz (a category under
                // 38) opens its test page, the messages category its channel, and the duty category
                // its readiness switch.
                var single = CatalogueViewModel.ItemToGoThroughtCategory(category);
                if (category.ParentId == 38)
                {
                    Model.Instance.CurrentCategory = category;
                    StartActivity(typeof(Views.CategoryDetailsActivity));
                }
                else if (category.Id == 118)
                {
                    Model.Instance.CurrentCategory = category;
                    OpenMessages();
                }
                else if (category.Id == 117)
                {
                    Model.Instance.CurrentCategory = category;
                    StartActivity(typeof(Views.StandOnDutyActivity));
                }
                else if (single != null)
                {
                    Model.Instance.CurrentCategory = category;
                    OpenItem(single);
                }
                else
                {
                    ShowCategory(category);
                }
            }
            else if (entry is Galnoria_ItemsTM && ((Galnoria_ItemsTM)entry).ItemType == 8)
            {
                // A picture-favourite row opens the item's favourite pictures.
                Model.Instance.CurrentItem = (Galnoria_ItemsTM)entry;
                var intent = new Intent(this, typeof(ProductsGalleryActivity));
                intent.PutExtra("isFavourites", true);
                StartActivity(intent);
            }
            else if (entry is Galnoria_ItemsTM)
            {
                OpenItem((Galnoria_ItemsTM)entry);
            }
        }

        /// <summary>
        /// The messages of the current channel, the first one when none is chosen yet.
        /// </summary>
        private void OpenMessages()
        {
            MessagesModel.Instance.CurrentChannel = MessagesModel.Instance.CurrentChannel ?? MessagesModel.Instance.Channels.FirstOrDefault();
            StartActivity(typeof(MessagesListActivity));
        }

        /// <summary>
        /// Opens the current item's page: a search result, a link or a moved item set it; until
        /// the licence is accepted and the instructions read, their pages (127, 73) come first.
        /// </summary>
        private bool OpenCurrentItem()
        {
            if (!Model.Instance.IsLicenseAccepted || !Model.Instance.IsInstructionRead)
            {
                var gate = Model.Instance.Items.FirstOrDefault(t => t.Id == (Model.Instance.IsLicenseAccepted ? 73 : 127));
                if (gate != null)
                {
                    Model.Instance.CurrentItem = gate;
                }
            }

            if (Model.Instance.CurrentItem == null)
            {
                return false;
            }
            OpenItem(Model.Instance.CurrentItem);
            return true;
        }

        /// <summary>
        /// Opens the item's page with "ItemId": the weather map for item 50, the notification
        /// settings for item 149, the account for the rating for item 128, the volunteer duty for
        /// the item of category 112, the settings for their item (72), else the item page. An
        /// item with no text of its own and a single related item forwards to that one.
        /// </summary>
        private void OpenItem(Galnoria_ItemsTM item)
        {
            _itemOpening = true;
            var target = VM.CanGoThroughtItem(item) ?? item;
            Model.Instance.CurrentItem = target;
            var screen = target.Id == 50 ? typeof(ProductInfoViewWeatherMap)
                : target.Id == 149 ? typeof(SettingsPushActivity)
                : target.Id == 128 ? typeof(Views.AccountSettings.SocialNetworkSettingsActivity)
                : target.CatId == 112 ? typeof(Views.VolunteerActivity)
                : target.Id == AppSettings.SettingsId ? typeof(SettingsActivity)
                : typeof(ProductInfoViewSimple);
            var intent = new Intent(this, screen);
            intent.PutExtra("ItemId", target.Id.ToString());
            StartActivity(intent);
        }

        private void ShowCategory(Galnoria_CategoriesTM category)
        {
            if (category == null)
            {
                return;
            }

            Model.Instance.CurrentItem = null;
            Model.Instance.CurrentCategory = category;
            VM.SetCurrentCategory(category);
            if (category.Id == AppSettings.RootCategoryId)
            {
                HideBackButton();
                SetCustomTitle(AppSettings.AppTitle);
            }
            else
            {
                ShowBackButton();
                SetCustomTitle(category.Name);
            }
            Favourites.SetImageResource(Resource.Drawable.star_off);
            _adapter.NotifyDataSetChanged();
            _navigationAadapter.NotifyDataSetChanged();
            if (ItemsListView.Count > 0)
            {
                ItemsListView.SetSelection(0);
            }
        }

        private void LoadFavouritesList()
        {
            VM.SetFavouritesWithPicCategory();
            _adapter.NotifyDataSetChanged();

            if (ItemsListView.Count > 0)
            {
                ItemsListView.SetSelection(0);
            }

            SetCustomTitle(Resources.GetString(Resource.String.bookmarks));
            ShowBackButton();
            Favourites.SetImageResource(Resource.Drawable.star_on);

            _navigationAadapter.NotifyDataSetChanged();
        }

        #endregion

        #region TemplateUpdate

        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.listItemTemplateNavigation, null);
            }
            var label = convertView.FindViewById<TextView>(Resource.Id.textString);

            convertView.SetBackgroundColor(ColorFactory.GetColor(2));
            label.SetTextColor(ColorManager.GetCategoryTextColor(99));

            // A null name marks the tree root and shows the localized root label.
            if (item.Name == null)
            {
                label.Text = Resources.GetString(Resource.String.rootCategory);
            }
            else
            {
                label.Text = item.Name;
            }

            return convertView;
        }

        private View UpdateTemplate(int position, IViewItem item, View convertView)
        {
            View view = null;
            if (item is Galnoria_CategoriesTM)
                view = GetCategoryView(position, item as Galnoria_CategoriesTM, convertView);
            if (item is Galnoria_ItemsTM)
                view = GetItemView(position, item as Galnoria_ItemsTM, convertView);
            return view;
        }

        private View GetItemView(int position, Galnoria_ItemsTM item, View convertView)
        {
            int style = item.ItemType;

            convertView = LayoutInflater.Inflate(Resource.Layout.CategoriesItemTemplate, null);
            convertView.Tag = style;

            TextView mTextView = convertView.FindViewById<TextView>(Resource.Id.textString);
            mTextView.SetMaxLines(2);
            mTextView.Ellipsize = TextUtils.TruncateAt.End;
            mTextView.Text = ItemNameBuilder.GetItemName(item.Name, item.CatId);
            mTextView.SetTextColor(ColorManager.GetItemTextColor(style));

            ImageView imageView = convertView.FindViewById<ImageView>(Resource.Id.arrowImage);
            imageView.SetImageDrawable(ColorManager.GetItemImageDrawable(style, Resources.GetDrawable(Resource.Drawable.arrow)));

            // Favourite rows get no unviewed marker.
            LinearLayout infoMarker = convertView.FindViewById<LinearLayout>(Resource.Id.itemInfoMarker);
            infoMarker.SetBackgroundColor(Color.Argb(255, 255, 0, 0));
            infoMarker.Visibility = item.ItemType != SharedResources.ItemType.Favourites && !item.IsViewed ? ViewStates.Visible : ViewStates.Invisible;

            return convertView;
        }

        private View GetCategoryView(int position, Galnoria_CategoriesTM item, View convertView)
        {
            int style = item.CategoryType;

            convertView = LayoutInflater.Inflate(Resource.Layout.CategoriesItemTemplate, null);
            convertView.SetBackgroundColor(ColorFactory.GetColor(1));
            TextView mTextView = convertView.FindViewById<TextView>(Resource.Id.textString);
            mTextView.Text = ItemNameBuilder.GetCategoryName(item.Name, item.ParentId);
            mTextView.SetTextColor(ColorManager.GetCategoryTextColor(style));

            ImageView imageView = convertView.FindViewById<ImageView>(Resource.Id.arrowImage);
            imageView.SetImageDrawable(ColorManager.GetCategoryImageDrawable(style, Resources.GetDrawable(Resource.Drawable.arrow)));

            // The category's "icon" picture, as the quiz screen draws it.
            ImageView image = convertView.FindViewById<ImageView>(Resource.Id.imageResult);
            var icon = VM.GetCategoryImageName(item).FirstOrDefault(t => t.Item3.Contains("icon"));
            if (icon != null)
            {
                image.SetUrlDrawable(icon.Item2, icon.Item1);
            }

            LinearLayout infoMarker = convertView.FindViewById<LinearLayout>(Resource.Id.itemInfoMarker);
            TextView infoMarkerText = convertView.FindViewById<TextView>(Resource.Id.itemInfoMarkerText);
            if (item.ItemType != SharedResources.ItemType.Favourites && Model.Instance.GetNumberUnviewedItemsForCategory(item.Id) > 0)
            {
                infoMarkerText.Text = "New";
                infoMarker.Visibility = ViewStates.Visible;
            }
            else
            {
                infoMarker.Visibility = ViewStates.Invisible;
            }

            return convertView;
        }

        #endregion

        private void HideBackButton()
        {
            BackButton.Visibility = ViewStates.Gone;
            HeaderLogo.Visibility = ViewStates.Visible;
            MenuButton.Visibility = ViewStates.Visible;
        }

        private void ShowBackButton()
        {
            BackButton.Visibility = ViewStates.Visible;
            HeaderLogo.Visibility = ViewStates.Gone;
            MenuButton.Visibility = ViewStates.Visible;
        }

        private void Downloaded(bool result)
        {
            // Download results can arrive on a worker thread, so UI work is posted to the UI
            // thread; it is skipped once the activity is finishing.
            RunOnUiThread(() =>
            {
                if (IsFinishing)
                {
                    return;
                }

                HideWaitDialog();
                if (result)
                {
                    if (_itemOpening || OpenCurrentItem())
                    {
                        return;
                    }
                    // The update replaced the model's objects: the current category is found again
                    // by its id.
                    var root = Model.Instance.GetCategory(AppSettings.RootCategoryId);
                    ShowCategory(VM.CurrentCategory == null ? root : Model.Instance.GetCategory(VM.CurrentCategory.Id) ?? root);
                }
                else
                {
                    Toast.MakeText(this, Resource.String.catalog_update_error, ToastLength.Long).Show();
                }
            });
        }
    }
}
