/*
 * Builds the product list for one category and narrows it by a name search. The constructor
 * snapshots Model.Instance.Items, and CurrentCategory must be set before Init, which copies that
 * category's items into CurrentViewItems and FilteredViewItems. FilterViewItems then rebuilds
 * FilteredViewItems from CurrentViewItems. CurrentItem reads and writes the shared
 * Model.Instance.CurrentItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DTO.Models;

namespace CatalogueForms.ViewModel
{
    public class CatalogueProductsViewModel : BaseViewModel
    {
        #region Properties

        public string CategoryName { get; set; }
        public List<Galnoria_ItemsTM> Items { get; set; }

        public Galnoria_ItemsTM CurrentItem { get { return Model.Instance.CurrentItem; } set { Model.Instance.CurrentItem = value; } }

        public ObservableCollection<IViewItem> FilteredViewItems { get; set; }

        public List<IViewItem> CurrentViewItems { get; set; }

        public Galnoria_CategoriesTM CurrentCategory { get; set; }

        #endregion

        #region Constructor

        public CatalogueProductsViewModel()
        {
            Items = Model.Instance.Items.ToList();

            FilteredViewItems = new ObservableCollection<IViewItem>();
            CategoryName = String.Empty;
        }

        public void Init()
        {
            
            // Throws if CurrentCategory is still null, so it must be set before Init is called.
            CategoryName = CurrentCategory.Name;

            CurrentViewItems = new List<IViewItem>(Items.Where(t => t.CatId == CurrentCategory.Id));

            foreach (var viewItem in CurrentViewItems)
            {
                FilteredViewItems.Add(viewItem);
            }
        }

        #endregion

        #region Methods

        public void FilterViewItems(string text)
        {
            // Before Init, CurrentViewItems is null and the call does nothing.
            if (CurrentViewItems != null)
            {
                if (!String.IsNullOrWhiteSpace(text))
                {
                    FilteredViewItems.Clear();
                    foreach (var viewItem in CurrentViewItems)
                    {
                        // Case-insensitive substring match: the text "tea" keeps "Green Tea" and
                        // drops "Coffee".
                        if (viewItem.Name.ToLower().Contains(text.ToLower()))
                            FilteredViewItems.Add(viewItem);
                    }
                }
                else
                {
                    // Empty or whitespace-only text restores every item of the category.
                    FilteredViewItems.Clear();
                    foreach (var viewItem in CurrentViewItems)
                    {
                        FilteredViewItems.Add(viewItem);
                    }
                }
            }
        }

        #endregion
    }
}
