/*
 * Wraps the model's search controller for a view. Execute passes the query text to the controller,
 * and the result collection and list properties read straight from it. OnResume and OnPause attach
 * and detach the model event handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DTO.Models;

namespace CatalogueForms
{
    /// <summary>
    /// Shows the search controller's results over its copies of the model lists and re-raises the
    /// model's download, load-from-file and save events to its own subscribers.
    /// </summary>
    public class SearchResultViewModel : BaseViewModel
    {
        public delegate void OnDataDownloadedDelegate(bool result);

        public event OnDataDownloadedDelegate OnDataDownloaded;
        public event OnDataDownloadedDelegate OnDataSaved;

        public ObservableCollection<IViewItem> Results { get; set; }

        public List<Galnoria_ItemsTM> Items { get { return Model.Instance.SearchController.Items; } }
        public List<Galnoria_CategoriesTM> Categories { get { return Model.Instance.SearchController.Categories; } }
        public List<Galnoria_Items_CategoriesTM> ItemsCategories { get { return Model.Instance.SearchController.ItemsCategories; } }


        public SearchResultViewModel()
        {
            // Assigned once, so this property refers to the controller's own collection object
            // rather than a separate one.
            Results = Model.Instance.SearchController.Results;
        }

        public void OnResume()
        {
            // Each OnResume must be matched by OnPause. Calling it twice attaches every handler
            // twice, so each re-raised event would fire twice.
            Model.OnDataUpdated += Model_Instance_OnDataUpdated;
            // A load from file is reported to subscribers through OnDataDownloaded, the same as an
            // update.
            Model.OnDataLoadedFromFile += Model_Instance_OnDataUpdated;
            Model.OnDataSaved += Model_Instance_OnDataSaved;
        }

        public void OnPause()
        {
            Model.OnDataUpdated -= Model_Instance_OnDataUpdated;
            Model.OnDataLoadedFromFile -= Model_Instance_OnDataUpdated;
            Model.OnDataSaved -= Model_Instance_OnDataSaved;
        }

        public void Execute(string text)
        {
            Model.Instance.SearchController.Execute(text);
        }

        void Model_Instance_OnDataUpdated(bool result)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (OnDataDownloaded != null)
            {
                OnDataDownloaded(result);
            }
        }

        void Model_Instance_OnDataSaved(bool result)
        {
            if (OnDataSaved != null)
            {
                OnDataSaved(result);
            }
        }
    }
}
