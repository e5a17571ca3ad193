using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DTO.Models;

namespace CatalogueForms
{
    /// <summary>
    /// Holds the search state between screens and searches items and categories for the words in
    /// _wordsToFind.
    /// </summary>
    public class SearchController
    {
        private string[] _wordsToFind;

        public ObservableCollection<IViewItem> Results { get; set; }

        public string SearchQuery { get; set; }
        public bool WasInSearch { get; set; }
        public bool SearchBackPressed { get; set; }
        public int SearchItemId { get; set; }
        public int SearchSelectedItemPosition { get; set; }
        public Galnoria_CategoriesTM LastCategory { get; set; }

        public SearchController()
        {
            Results = new ObservableCollection<IViewItem>();
        }

        /// <summary>
        /// Copies of the model lists taken on first access, so clearing or refilling them leaves
        /// Model.Instance's lists untouched.
        /// </summary>
        public List<Galnoria_ItemsTM> _items;
        public List<Galnoria_CategoriesTM> _categories;
        public List<Galnoria_Items_CategoriesTM> _itemsCategories;

        public List<Galnoria_ItemsTM> Items
        {
            get { return _items ?? (_items = new List<Galnoria_ItemsTM>(Model.Instance.Items)); }
        }

        public List<Galnoria_CategoriesTM> Categories
        {
            get { return _categories ?? (_categories = new List<Galnoria_CategoriesTM>(Model.Instance.Categories)); }
        }

        public List<Galnoria_Items_CategoriesTM> ItemsCategories
        {
            get { return _itemsCategories ?? (_itemsCategories = new List<Galnoria_Items_CategoriesTM>(Model.Instance.ItemsCategories)); }
        }

        /// <summary>
        /// Searches the whole model for the words of text, as deep as the catalogue's search_type
        /// setting allows.
        /// </summary>
        public void Execute(string text)
        {
            SearchQuery = text;
            Results.Clear();
            _wordsToFind = (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (_wordsToFind.Length == 0)
                return;
            InitData();
            DoSearch(Model.Instance.CataloguePreferences.SearchType);
        }

        /// <summary>
        /// Tells whether a search for text finds nothing. The screens call it off the UI thread,
        /// while Results belongs to the screen on the UI thread, so it searches on a controller of
        /// its own.
        /// </summary>
        public bool IsEmpty(string text)
        {
            var probe = new SearchController();
            probe.Execute(text);
            return probe.Results.Count == 0;
        }

        public void Clear()
        {
            Results.Clear();
            SearchQuery = null;
            SearchItemId = 0;
            SearchSelectedItemPosition = 0;
        }

        void InitData()
        {
            // Clear then refill rather than replace, so the list instances handed out earlier stay
            // valid.
            Items.Clear();
            Items.AddRange(Model.Instance.Items);
            Categories.Clear();
            Categories.AddRange(Model.Instance.Categories);
        }

        /// <summary>
        /// Walks the category tree below subCategory depth first, adding matching items and every
        /// matching subcategory; an item is skipped if Results already holds it.
        /// </summary>
        private void SearchInCategory(Galnoria_CategoriesTM subCategory)
        {
            // Rebuilds the lookup from category id to item ids before it is read below.
            Model.Instance.FillItemsCategoriesDictionary();

            if (Model.Instance.ItemsCategoriesDictionary.ContainsKey(subCategory.Id))
            {
                var queryItem = Model.Instance.ItemsCategoriesDictionary[subCategory.Id];
                foreach (var item in Items.Where(x => queryItem.Contains(x.Id) && !Results.Contains(x)))
                {
                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        if (item.Name.ContainsAll(_wordsToFind))
                        {
                            Results.Add(item);
                        }
                    }
                }
            }

            

            // Recurses through Model.Instance.Categories rather than the Categories copy, so it
            // sees the model's current list.
            foreach (var category in Model.Instance.Categories.Where(x => x.ParentId == subCategory.Id))
            {
                if (category.Name != null)
                {
                    // Unlike items, subcategories are not checked against Results, so a category
                    // can be added more than once.
                    if (category.Name.ContainsAll(_wordsToFind))
                    {
                        Results.Add(category);
                    }
                }

                SearchInCategory(category);
            }
        }

        /// <summary>
        /// searchType: 1 titles, 2 titles and descriptions, 3 titles and extra fields, 4 all three;
        /// any other value matches nothing.
        /// </summary>
        private void DoSearch(int searchType)
        {
            bool searchInTitles = false;
            bool searchInDescription = false;
            bool searchInExtraFields = false;

            switch (searchType)
            {
                case SharedResources.SearchType.Standard:
                    searchInTitles = true;
                    break;
                case SharedResources.SearchType.WithDescription:
                    searchInTitles = true;
                    searchInDescription = true;
                    break;
                case SharedResources.SearchType.WithExtraFields:
                    searchInTitles = true;
                    searchInExtraFields = true;
                    break;
                case SharedResources.SearchType.WithDescriptionAndExtraFields:
                    searchInTitles = true;
                    searchInDescription = true;
                    searchInExtraFields = true;
                    break;
                default:
                    break;
            }

            // item search

            foreach (var item in Items)
            {
                // The else-if chain adds each item at most once, on the first source that matches.
                if (searchInTitles && !string.IsNullOrEmpty(item.Name) && item.Name.ContainsAll(_wordsToFind))
                {
                    Results.Add(item);
                }
                else if (searchInDescription && !string.IsNullOrEmpty(item.Description) && item.Description.ContainsAll(_wordsToFind))
                {
                    Results.Add(item);
                }
                else if (searchInExtraFields)
                {
                    var extraFieldsText = Model.Instance.ExtraFieldsValueText.Where(t => t.ItemId == item.Id).ToList();
                    var extraFieldsInt = Model.Instance.ExtraFieldsValueInt.Where(t => t.ItemId == item.Id).ToList();
                    var extraFieldsDate = Model.Instance.ExtraFieldsValueDate.Where(t => t.ItemId == item.Id).ToList();

                    // The extra field definitions used by this item, so a field name can match as
                    // well as a value.
                    var extraFields = Model.Instance.ExtraFields.Where(t => extraFieldsText.Any(tt => tt.FieldId == t.Id) || extraFieldsInt.Any(tt => tt.FieldId == t.Id) || extraFieldsDate.Any(tt => tt.FieldId == t.Id));

                    // Int and date values are matched through ToString, so dates follow the
                    // current culture's format.
                    if (extraFieldsText.Any(t => t.Value.ContainsAll(_wordsToFind)) || extraFieldsInt.Any(t => t.Value.ToString().ContainsAll(_wordsToFind)) || extraFieldsDate.Any(t => t.Value.ToString().ContainsAll(_wordsToFind)) || extraFields.Any(t => t.Name.ContainsAll(_wordsToFind)))
                    {
                        Results.Add(item);
                    }
                }
            }

            // category search

            foreach (var category in Model.Instance.Categories)
            {
                // Categories are looked up in the extra field values by their own Id, through the
                // same ItemId column that items use.
                if (searchInTitles && category.Name != null && category.Name.ContainsAll(_wordsToFind))
                {
                    Results.Add(category);
                }
                else if (searchInDescription && !string.IsNullOrEmpty(category.Description) && category.Description.ContainsAll(_wordsToFind))
                {
                    Results.Add(category);
                }
                else if (searchInExtraFields)
                {
                    var extraFieldsText = Model.Instance.ExtraFieldsValueText.Where(t => t.ItemId == category.Id).ToList();
                    var extraFieldsInt = Model.Instance.ExtraFieldsValueInt.Where(t => t.ItemId == category.Id).ToList();
                    var extraFieldsDate = Model.Instance.ExtraFieldsValueDate.Where(t => t.ItemId == category.Id).ToList();

                    var extraFields =
                        Model.Instance.ExtraFields.Where(
                            t =>
                            extraFieldsText.Any(tt => tt.FieldId == t.Id) ||
                            extraFieldsInt.Any(tt => tt.FieldId == t.Id) ||
                            extraFieldsDate.Any(tt => tt.FieldId == t.Id));

                    if (extraFieldsText.Any(t => t.Value.ContainsAll(_wordsToFind))
                        || extraFieldsInt.Any(t => t.Value.ToString().ContainsAll(_wordsToFind))
                        || extraFieldsDate.Any(t => t.Value.ToString().ContainsAll(_wordsToFind))
                        || extraFields.Any(t => t.Name.ContainsAll(_wordsToFind))
                        )
                    {
                        Results.Add(category);
                    }
                }
            }
        }
    }
}
