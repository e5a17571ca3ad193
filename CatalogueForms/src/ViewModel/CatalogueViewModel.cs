/*
 * Builds the lists a catalogue screen shows from the shared Model singleton: the current
 * category's items and child categories, search results, favourites, images, extra fields and ad
 * messages. The constructor runs Init, which picks a category (the root one if none is set) and
 * passes it to SetCurrentCategory. That method fills CurrentViewItems and CurrentNavigationList
 * from the item–category dictionary and the child categories, then calls
 * FilterViewItems(string.Empty) to copy the visible subset into FilteredViewItems. Most list
 * properties query Model.Instance on every read, so they reflect whatever the model holds at that
 * moment. Resume and Pause attach and detach handlers on the model's static events; a successful
 * data update reruns Init before OnDataDownloaded is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DTO.Models;
using System.Globalization;
using System.ComponentModel;
namespace CatalogueForms.ViewModel
{
    public class CatalogueViewModel : BaseViewModel
    {
        #region Lists
        /// <summary>
        /// Each read re-queries the model and returns a new list sorted by Ordering, so code that
        /// reads it repeatedly in a loop pays for the sort every time.
        /// </summary>
        public List<Galnoria_ItemsTM> Items { get { return Model.Instance.Items.OrderBy(t => t.Ordering).ToList(); } }
        public List<Tuple<int, string,string>> Images
        {
            get
            {
                List<Tuple<int, string, string>> toReturn = new List<Tuple<int, string, string>>();
                // Returns the images of type "category" belonging to the current category, sorted
                // by Ordering, as (image id, URL, caption). GetImageUrl gets true only for images
                // with a negative id. The property reads CurrentCategory.Id, so a current category
                // must be set before it is read.
                foreach (Galnoria_ImagesTM item in Model.Instance.Images.Where(t => t.ItemId == CurrentCategory.Id && t.Type == "category").OrderBy(t=>t.Ordering))
                {
                    if (item.Id >= 0)
                    {
                        toReturn.Add(new Tuple<int, string, string>(item.Id, ImageUtils.GetImageUrl(item, false), item.Caption));
                    }
                    else
                    {
                        toReturn.Add(new Tuple<int, string, string>(item.Id, ImageUtils.GetImageUrl(item, true), item.Caption));
                    }
                }
                return toReturn;
            }
        }
        public Galnoria_ItemsTM CurrentItem
        {
            // CurrentItem and CurrentCategory are stored on Model.Instance, so any other code
            // using that model instance sees the same values.
            get { return Model.Instance.CurrentItem; }
            set { Model.Instance.CurrentItem = value; }
        }
        public Galnoria_CategoriesTM CurrentCategory
        {
            get { return Model.Instance.CurrentCategory; }
            set { Model.Instance.CurrentCategory = value; }
        }
        /// <summary>
        /// Holds the full, unfiltered contents of the current category or favourites view.
        /// SetCurrentCategory and both favourites methods replace it with a new list.
        /// FilterViewItems reads it when the search text is empty.
        /// </summary>
        public List<IViewItem> CurrentViewItems { get; set; }
        #endregion
        #region Collections
        public List<Galnoria_CategoriesTM> Categories { get { return Model.Instance.Categories.OrderBy(t => t.Ordering).ToList(); } }
        /// <summary>
        /// FilterViewItems clears and refills this collection in place rather than replacing it.
        /// </summary>
        public ObservableCollection<IViewItem> FilteredViewItems { get; set; }
        public ObservableCollection<IViewItem> PreviousNavigationList { get; set; }
        public ObservableCollection<IViewItem> CurrentNavigationList { get; set; }
        #endregion
        #region Other properties
        private Galnoria_CategoriesTM PromoCode { get; set; }
        public List<IViewItem> CurrentCategoryChilds { get; set; }
        #endregion
        /// <summary>
        /// Init needs all three collections to exist because it clears them.
        /// </summary>
        public CatalogueViewModel()
        {
            FilteredViewItems = new ObservableCollection<IViewItem>();
            CurrentNavigationList = new ObservableCollection<IViewItem>();
            PreviousNavigationList = new ObservableCollection<IViewItem>();
            Init();
        }
#region Methods
        /// <summary>
        /// When no category is set, the root category is chosen by AppSettings.RootCategoryId.
        /// Otherwise the same category is passed in again so its contents are rebuilt from the
        /// model's current data. If no category has the root id, SetCurrentCategory receives null
        /// and the lists stay empty.
        /// </summary>
        private void Init()
        {
            FilteredViewItems.Clear();
            NavigationList.Clear();
            PreviousNavigationList.Clear();
            CurrentNavigationList.Clear();
            if (CurrentCategory == null)
            {
                SetCurrentCategory(Categories.FirstOrDefault(t => t.Id == AppSettings.RootCategoryId));
            }
            else
            {
                SetCurrentCategory(CurrentCategory);
            }
            HierarhyUpdate();
        }
        /// <summary>
        /// Filters container
        /// </summary>
        /// <param name="text">string for search</param>
        public void FilterViewItems(string text)
        {
            // Does nothing until a category or favourites view has set CurrentViewItems. A search
            // with text ignores the current category. It lists every item whose name contains the
            // text, then every category whose name contains it, comparing lower-cased strings. For
            // example, "lamp" matches "Desk Lamp". Empty or whitespace-only text restores the
            // current view instead.
            if (CurrentViewItems != null)
            {
                if (!string.IsNullOrWhiteSpace(text))
                {
                    FilteredViewItems.Clear();
                    foreach (var item in Items)
                    {
                        if (item.Name.ToLower().Contains(text.ToLower()))
                        {
                            FilteredViewItems.Add(item);
                        }
                    }
                    foreach (var item in Categories)
                    {
                        if (item.Name.ToLower().Contains(text.ToLower()))
                        {
                            FilteredViewItems.Add(item);
                        }
                    }
                }
                else
                {
                    FilteredViewItems.Clear();
                    foreach (var t in CurrentViewItems)
                    {
                        // Entries with Id 91 or AppSettings.HiddenId stay in CurrentViewItems but
                        // are left out of the shown list.
                        if (t.Id != 91 && t.Id != AppSettings.HiddenId)
                        {
                            FilteredViewItems.Add(t);
                        }
                    }
                }
            }
        }
        public delegate int OnGetFavouritesCountDelegate();
        public event OnGetFavouritesCountDelegate OnGetFavouritesCount;
        public void SetCurrentCategory(int categoryId)
        {
            // An unknown id passes null to the overload below, which skips the rebuild and only
            // runs HierarhyUpdate.
            SetCurrentCategory(Categories.FirstOrDefault(t => t.Id == categoryId));
        }
        /// <summary>
        /// For a non-null category, the method first snapshots the visible list into
        /// PreviousNavigationList. It then refills both lists with the items linked to the
        /// category, followed by its direct child categories. Both groups keep Ordering order
        /// because Items and Categories are sorted.
        /// </summary>
        public void SetCurrentCategory(Galnoria_CategoriesTM category)
        {
            if (category != null)
            {
                CurrentCategory = category;
                CurrentViewItems = new List<IViewItem>();
                PreviousNavigationList = new ObservableCollection<IViewItem>();
                PreviousNavigationList = new ObservableCollection<IViewItem>(FilteredViewItems);
                CurrentNavigationList.Clear();
                // The dictionary is refilled before it is read, so links added by a data update
                // are picked up.
                Model.Instance.FillItemsCategoriesDictionary();
                // A category with no entry in the dictionary contributes only its child
                // categories.
                List<int> relItems = Model.Instance.ItemsCategoriesDictionary.ContainsKey(category.Id) ? Model.Instance.ItemsCategoriesDictionary[category.Id] : null;
                if (relItems != null && relItems.Any())
                {
                    // The result follows the Ordering of Items, not the order of ids in the
                    // dictionary list.
                    List<Galnoria_ItemsTM> items = Items.Where(t => relItems.Any(tt => tt == t.Id)).ToList();
                    CurrentViewItems.AddRange(items);
                    CurrentNavigationList.AddRange(items);
                }
                IEnumerable<Galnoria_CategoriesTM> categories = Categories.Where(t => t.ParentId == category.Id);
                CurrentViewItems.AddRange(categories);
                CurrentNavigationList.AddRange(categories);
                // For category Id 0, a Favourites entry is appended when either favourites
                // controller holds at least one entry. Its Ordering is int.MaxValue, and a
                // separate instance is added to each list.
                if (category.Id == 0)
                {
                    if (FavouritesController.Instance.Count > 0 || PicFavouritesController.Instance.Count > 0)
                    {
                        CurrentViewItems.Add(new Galnoria_CategoriesTM()
                        {
                            Id = AppSettings.FavouritesId,
                            ParentId = 0,
                            CategoryType = 99,
                            Name = GetLocalizedString("Favourites"),
                            Ordering = int.MaxValue,
                            ItemType = SharedResources.ItemType.Favourites
                        });
                        CurrentNavigationList.Add(new Galnoria_CategoriesTM()
                        {
                            Id = AppSettings.FavouritesId,
                            ParentId = 0,
                            CategoryType = 99,
                            Name = GetLocalizedString("Favourites"),
                            Ordering = int.MaxValue,
                            ItemType = SharedResources.ItemType.Favourites
                        });
                    }
                }

                // Entries with Id 117 are removed when the messages model is not authorized, and
                // entries with Id 118 are removed when there are no channels. Both removals apply
                // only to CurrentViewItems, so CurrentNavigationList still contains those entries.
                if (!MessagesModel.Instance.IsAuthorized)
                {
                    CurrentViewItems.RemoveAll(t => t.Id == 117);
                }
                if (MessagesModel.Instance.Channels.Count == 0)
                {
                    CurrentViewItems.RemoveAll(t => t.Id == 118);
                }
                // Rebuilds FilteredViewItems from the new contents, so any search text in effect
                // is dropped.
                FilterViewItems(string.Empty);
            }
            try
            {
                // Runs whether or not a category was given, and any exception it throws is
                // discarded here.
                HierarhyUpdate();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Makes a new Favourites category current and lists the favourite entries. Each dictionary
        /// value is flattened into (key, Item1, Item2) and sorted by Item2 in descending order,
        /// keeping (key, Item1). For example, {5: [(12, 3), (5, 9)]} becomes (5, 5) then (5, 12).
        /// For (5, 5), the category with Id 5 is added, plus any item with CatId 5 and Id 5. For
        /// (5, 12), item 12 in category 5 is added. CurrentNavigationList and
        /// PreviousNavigationList are left untouched.
        /// </summary>
        public void SetFavouritesCategory(Dictionary<int, List<Tuple<int, int>>> favourites)
        {
            Galnoria_CategoriesTM category = new Galnoria_CategoriesTM();
            category.Name = GetLocalizedString("Favourites");
            category.Id = AppSettings.FavouritesId;
            category.ItemType = SharedResources.ItemType.Favourites;
            CurrentCategory = category;
            CurrentViewItems = new List<IViewItem>();

            List<Tuple<int, int>> categoryItems = favourites.SelectMany(t => t.Value.Select(tt => new Tuple<int, int, int>(t.Key, tt.Item1, tt.Item2))).OrderByDescending(t => t.Item3).Select(t => new Tuple<int, int>(t.Item1, t.Item2)).ToList();
            for (int i = 0; categoryItems != null && i < categoryItems.Count; i++)
            {

                // An item matches only when both its CatId and its Id match the pair. Because `&`
                // on bools evaluates both sides, the result is the same as with &&.
                List<Galnoria_ItemsTM> items = Items.Where(t => t.CatId == categoryItems[i].Item1 & t.Id == categoryItems[i].Item2).ToList();
                if (categoryItems[i].Item1 == categoryItems[i].Item2)
                {
                    List<Galnoria_CategoriesTM> cats = Categories.Where(t => t.Id == categoryItems[i].Item2).ToList();
                    CurrentViewItems.AddRange(cats);
                }
                // ItemType is set on the objects returned by Items, not on copies. AddRange
                // enumerates the lazy Select immediately, so the assignment runs once per matched
                // item.
                CurrentViewItems.AddRange(items.Select(t => { t.ItemType = SharedResources.ItemType.Favourites; return t; }));
            }
            FilterViewItems(string.Empty);
        }
        /// <summary>
        /// Builds the same list as SetFavouritesCategory from FavouritesController's dictionary,
        /// then appends the picture favourites after it.
        /// </summary>
        public void SetFavouritesWithPicCategory()
        {
            Dictionary<int, List<Tuple<int, int>>> favourites = FavouritesController.Instance.Favourites;
            Dictionary<int, List<int>> picFavourites = PicFavouritesController.Instance.Favourites;
            Galnoria_CategoriesTM category = new Galnoria_CategoriesTM();
            category.Name = GetLocalizedString("Favourites");
            category.Id = AppSettings.FavouritesId;
            category.ItemType = SharedResources.ItemType.Favourites;
            CurrentCategory = category;
            CurrentViewItems = new List<IViewItem>();

            List<Tuple<int, int>> categoryItems = favourites.SelectMany(t => t.Value.Select(tt => new Tuple<int, int, int>(t.Key, tt.Item1, tt.Item2))).OrderByDescending(t => t.Item3).Select(t => new Tuple<int, int>(t.Item1, t.Item2)).ToList();
            for (int i = 0; categoryItems != null && i < categoryItems.Count; i++)
            {

                List<Galnoria_ItemsTM> items = Items.Where(t => t.CatId == categoryItems[i].Item1 & t.Id == categoryItems[i].Item2).ToList();
                if (categoryItems[i].Item1 == categoryItems[i].Item2)
                {
                    List<Galnoria_CategoriesTM> cats = Categories.Where(t => t.Id == categoryItems[i].Item2).ToList();
                    CurrentViewItems.AddRange(cats);
                }
                CurrentViewItems.AddRange(items.Select(t => { t.ItemType = SharedResources.ItemType.Favourites; return t; }));
            }

            // Picture favourites are keyed by item id, and each is added after all normal
            // favourites as a copy with ItemType 8, so the catalogue's own item keeps its type.
            for (int i = 0; i < picFavourites.Count; i++)
            {
                // The key list is rebuilt on each pass and indexed by i, so keys are visited in
                // dictionary enumeration order. Only the keys are used; the List<int> values are
                // not read.
                List<int> keys = picFavourites.Keys.ToList();
                var itemsForModule = Items.Where(x => x.Id == keys[i]);

                // The clone is made when AddRange enumerates the query, giving one copy per
                // matching item.
                itemsForModule = itemsForModule.Select(t => { t = ProtoBuf.Serializer.DeepClone(t); t.ItemType = 8; return t; });
                CurrentViewItems.AddRange(itemsForModule);
            }
            FilterViewItems(string.Empty);
        }

        #region Navigation Methods
        /// <summary>
        /// Returns the item to open directly in place of the category. This happens only when
        /// AloneItemOpened is set, the category has no child categories, and exactly one item is
        /// linked to it in ItemsCategoriesDictionary; otherwise it returns null. The dictionary is
        /// read as last filled and is not refilled here.
        /// </summary>
        public static Galnoria_ItemsTM ItemToGoThroughtCategory(Galnoria_CategoriesTM category)
        {
            if (category == null) return null;
            if (category.AloneItemOpened && Model.Instance.Categories.All(t => t.ParentId != category.Id))
            {
                List<int> relItems = Model.Instance.ItemsCategoriesDictionary.ContainsKey(category.Id) ? Model.Instance.ItemsCategoriesDictionary[category.Id] : null;
                if (relItems != null && relItems.Any())
                {
                    List<Galnoria_ItemsTM> items = Model.Instance.Items.Where(t => relItems.Any(tt => tt == t.Id)).ToList();
                    if (items.Count() == 1)
                    {
                        return items.FirstOrDefault();
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the only related item when the item's Description is null or empty and it has
        /// exactly one related entry; otherwise it returns null. The related-items dictionary is
        /// filled on first use. Any exception, including one from a null item, also yields null.
        /// </summary>
        public Galnoria_ItemsTM CanGoThroughtItem(Galnoria_ItemsTM item)
        {
            try
            {
                if (Model.Instance.RelatedItemsDictionary == null)
                {
                    Model.Instance.FillRelatedItemsDictionary();
                }
                Dictionary<int, Galnoria_ItemsTM> items = Model.Instance.RelatedItemsDictionary.ContainsKey(item.Id) ? Model.Instance.RelatedItemsDictionary[item.Id] : new Dictionary<int, Galnoria_ItemsTM>();
                if (string.IsNullOrEmpty(item.Description) && items.Count == 1)
                {
                    return items.FirstOrDefault().Value;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Collects the item's text, integer and date field values. A value is included only when
        /// its field definition exists and has the requested Visibility. The result is sorted by
        /// the field's Ordering. A null value collection is skipped. Because OrderBy is stable,
        /// fields with equal Ordering keep the order text, then integer, then date.
        /// </summary>
        public List<Wrap> GetExtraFields(Galnoria_ItemsTM item, int visibility)
        {
            List<Wrap> itemFields = new List<Wrap>();
            if (Model.Instance.ExtraFieldsValueText != null)
            {
                foreach (Galnoria_Extra_Fields_Values_TextTM itemField in Model.Instance.ExtraFieldsValueText.Where(t => t.ItemId == item.Id))
                {
                    Galnoria_Extra_FieldsTM field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemField.FieldId);
                    if (field != null && field.Visibility == visibility)
                    {
                        itemFields.Add(new Wrap()
                        {
                            fieldId = field.Id,
                            name = field.Name,
                            value =  itemField.Value,
                            order = field.Ordering,
                            type = field.Type
                        });
                    }
                }
            }
            if (Model.Instance.ExtraFieldsValueInt != null)
            {
                foreach (Galnoria_Extra_Fields_Values_IntTM itemField in Model.Instance.ExtraFieldsValueInt.Where(t => t.ItemId == item.Id))
                {
                    Galnoria_Extra_FieldsTM field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemField.FieldId);
                     // Integers are formatted with the ru-RU group separator and no decimals.
                     // NumberDecimalDigits can be changed here because a newly created CultureInfo
                     // is writable. For example, 1234567 is written as 1 234 567 using that
                     // culture's separator.
                     var numberFormatInfo = new CultureInfo("ru-RU").NumberFormat;
                     numberFormatInfo.NumberDecimalDigits = 0;

                  if (field != null && field.Visibility == visibility)
                    {
                        itemFields.Add(new Wrap()
                        {
                            fieldId = field.Id,
                            name = field.Name,
                            value = itemField.Value.ToString("N",numberFormatInfo),
                            order = field.Ordering,
                            type = field.Type
                        });
                    }
                }
            }

            if (Model.Instance.ExtraFieldsValueDate != null)
            {
                foreach (Galnoria_Extra_Fields_Values_DateTM itemField in Model.Instance.ExtraFieldsValueDate.Where(t => t.ItemId == item.Id))
                {
                    Galnoria_Extra_FieldsTM field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemField.FieldId);
                    if (field != null && field.Visibility == visibility)
                    {
                        itemFields.Add(new Wrap()
                        {
                            fieldId = field.Id,
                            name = field.Name,
                            value = itemField.Value.ToString(),
                            order = field.Ordering,
                            type = field.Type
                        });
                    }
                }
            }
            return itemFields.OrderBy(t => t.order).ToList();
        }
        public Tuple<int, string,string> GetItemIcon(Galnoria_ItemsTM item)
        {
            Tuple<int, string, string> toReturn = null; 
            // Holding Model.lockObject keeps this read of Images in step with other code that
            // locks the same object.
            lock (Model.lockObject)
            {
                // Takes the first image of type "item" for this item whose caption contains
                // "icon"; the match is case-sensitive. Returns null if no such image exists.
                Galnoria_ImagesTM icon = Model.Instance.Images.Where(t => t.ItemId == item.Id && t.Type == "item" && t.Caption.Contains("icon")).FirstOrDefault();
                if (icon != null)
                {
                    // Unlike the Images property, the URL flag here depends on the sign of the
                    // item's id, not the image's id.
                    if (item.Id >= 0)
                    {
                        toReturn = new Tuple<int, string, string>(icon.Id, ImageUtils.GetImageUrl(icon, false), icon.Caption);
                    }
                    else
                    {
                        toReturn = new Tuple<int, string, string>(icon.Id, ImageUtils.GetImageUrl(icon, true), icon.Caption);
                    }
                }
            }
            return toReturn;
        }
        /// <summary>
        /// Works like the Images property but for the given category and under the model lock. The
        /// URL flag depends on the sign of the category's id.
        /// </summary>
        public List<System.Tuple<int, string, string>> GetCategoryImageName(Galnoria_CategoriesTM item)
        {
            List<System.Tuple<int, string, string>> toReturn = new List<Tuple<int, string, string>>();
            lock (Model.lockObject)
            {
                foreach (Galnoria_ImagesTM data in Model.Instance.Images.Where(t => t.ItemId == item.Id && t.Type == "category").OrderBy(t => t.Ordering))
                {
                    if (item.Id >= 0)
                    {
                        toReturn.Add(new Tuple<int, string, string>(data.Id, ImageUtils.GetImageUrl(data, false), data.Caption));
                    }
                    else
                    {
                        toReturn.Add(new Tuple<int, string, string>(data.Id, ImageUtils.GetImageUrl(data, true), data.Caption));
                    }
                }
            }

            return toReturn;
        }
        public delegate void OnAdShowDelegate(string value);
        /// <summary>
        /// Walks the ad connections for the item, skipping any whose ad is missing. For each one,
        /// it either shows the ad or counts a view. With ShowAfter 2 and a count of 0, the first
        /// two calls raise the count to 1 and then 2, and the third call shows the ad and resets
        /// the count. Because the repeat check uses &lt;=, RepeatTimes 1 allows two showings. The
        /// counters are stored on model objects, so they persist across calls. After one ad is
        /// shown, later connections are not counted on that call.
        /// </summary>
        public void ShowAdMessage(IViewItem item, OnAdShowDelegate action)
        {
            foreach (NotifyConnectionTM adConnection in Model.Instance.AdMessageConnections.Where(t => t.ConnectedItemId == item.Id))
            {
                NotificationTM ad = Model.Instance.AdMessages.FirstOrDefault(t => t.Id == adConnection.NotificationId);
                if (ad != null)
                {
                    if (adConnection.CurrentShowTimes >= adConnection.ShowAfter && adConnection.CurrentRepeatTimes <= adConnection.RepeatTimes)
                    {
                        adConnection.CurrentShowTimes = 0;
                        adConnection.CurrentRepeatTimes += 1;
                        if (action != null)
                            action(ad.Value);
                        break;
                    }
                    else
                    {
                        adConnection.CurrentShowTimes += 1;
                    }
                }
            }
        }
        #endregion
        #region Save and load methods
        public delegate void OnDataDownloadedDelegate(bool result);
        public event OnDataDownloadedDelegate OnDataDownloaded;
        public event OnDataDownloadedDelegate OnDataSaved;
        /// <summary>
        /// Model's events are static, so each Resume needs a matching Pause. A second Resume
        /// without a Pause in between attaches the handlers twice, and each event then runs them
        /// twice.
        /// </summary>
        public void Resume()
        {
            Model.OnDataUpdated += Model_Instance_OnDataUpdated;
            Model.OnDataSaved += Model_Instance_OnDataSaved;
        }
        public void Pause()
        {
            Model.OnDataUpdated -= Model_Instance_OnDataUpdated;
            Model.OnDataSaved -= Model_Instance_OnDataSaved;
        }
        /// <summary>
        /// This view model learns the outcome only through the OnDataUpdated handler attached in
        /// Resume.
        /// </summary>
        public void UpdateData(bool _showUnpublished = false)
        {
            Model.Instance.Update(null, _showUnpublished);
        }
        private void Model_Instance_OnDataUpdated(bool result)
        {
            if (result)
            {
                // Init rebuilds the lists before subscribers are notified, so they read fresh
                // data. After a failed update the existing lists are left as they were.
                Init();
                if (OnDataDownloaded != null)
                {
                    OnDataDownloaded(result);
                }
            }
            else
            {
                if (OnDataDownloaded != null)
                {
                    OnDataDownloaded(result);
                }
            }
        }

        private void Model_Instance_OnDataSaved(bool result)
        {
            // Passes the model's save result through to this view model's subscribers.
            if (OnDataSaved != null)
            {
                OnDataSaved(result);
            }
        }
        #endregion


        #region CheckPassword

        public bool CheckPassword(string password)
        {
            // Uses a plain string equality check, which is ordinal and case-sensitive, against the
            // catalogue's unpublished password.
            if (password == Model.Instance.CataloguePreferences.UnpublishedPassword)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
