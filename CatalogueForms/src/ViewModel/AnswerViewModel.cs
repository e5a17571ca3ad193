/*
 * Builds a navigation list from the shared model's categories and items, splits the current item's
 * phone numbers, paces ad messages per item, and forwards model data events and feedback-send
 * results to its own events. The constructor fills NavigationList through Init before reading the
 * current item. Resume and Pause attach and detach the model-event handlers. A successful data
 * update rebuilds the navigation list before OnDataDownloaded is raised.
 */
using System;
using System.Collections.Generic;
using DTO;
using DTO.Models;
using System.Collections.ObjectModel;
using System.Linq;

namespace CatalogueForms.ViewModel
{
    public class AnswerViewModel : BaseViewModel
    {
        /// <summary>
        /// Cache for Phones; it stays null until the first read and is never reset after that.
        /// </summary>
        private List<string> _phones;

        public Galnoria_ItemsTM CurrentItem { get; set; }
        public ObservableCollection<IViewItem> NavigationList { get; set; }
        public ObservableCollection<Galnoria_ItemsTM> RelatedItems { get; set; }

        /// <summary>
        /// Runs at construction and after each successful data update.
        /// </summary>
        private void Init()
        {
            this.NavigationList.Clear();
            HierarhyUpdate();
        }

        public AnswerViewModel()
        {
            // Must exist before Init runs, because Init clears it.
            NavigationList = new ObservableCollection<IViewItem>();
            Init();

            CurrentItem = Model.Instance.CurrentItem;

            if (CurrentItem == null)
            {
                RelatedItems = new ObservableCollection<Galnoria_ItemsTM>();
                return;
            }

            RelatedItems = new ObservableCollection<Galnoria_ItemsTM>();
        }

        public delegate void OnAdShowDelegate(string value);

        /// <summary>
        /// Walks the connections for item in order. Each connection whose ad exists either fires,
        /// if it is due, or has its show counter advanced. At most one ad is shown per call.
        /// </summary>
        public void ShowAdMessage(IModelItem item, OnAdShowDelegate action)
        {
            foreach (var adConnection in Model.Instance.AdMessageConnections.Where(t => t.ConnectedItemId == item.Id))
            {
                var ad = Model.Instance.AdMessages.FirstOrDefault(t => t.Id == adConnection.NotificationId);
                // Connections whose ad is missing from AdMessages are skipped and their counters
                // stay unchanged.
                if (ad != null)
                {
                    // Example with ShowAfter 2 and RepeatTimes 1: the first two calls raise
                    // CurrentShowTimes to 2, and the third call shows the ad and sets the repeat
                    // count to 1. Two more calls later it shows again and the repeat count becomes
                    // 2. From then on it never shows, because the <= test lets RepeatTimes + 1
                    // showings through.
                    if (adConnection.CurrentShowTimes >= adConnection.ShowAfter && adConnection.CurrentRepeatTimes <= adConnection.RepeatTimes)
                    {
                        adConnection.CurrentShowTimes = 0;
                        adConnection.CurrentRepeatTimes++;

                        if (action != null)
                        {
                            action(ad.Value);
                        }
                        // Connections after the one shown are not counted on this call.
                        break;
                    }
                    else
                    {
                        adConnection.CurrentShowTimes++;
                    }
                }
            }
        }

        /// <summary>
        /// Built once, on the first read, so CurrentItem must be set by then, and later changes to
        /// it are not reflected. For example, Phone "111;222" with Mobile "333" gives ["111",
        /// "222", "333"], with Phone's entries first.
        /// </summary>
        public List<string> Phones
        {
            get
            {
                if (_phones == null)
                {
                    _phones = new List<string>();
                    if (!String.IsNullOrEmpty(CurrentItem.Phone))
                    {
                        _phones.AddRange(CurrentItem.Phone.Split(';'));
                    }
                    if (!String.IsNullOrEmpty(CurrentItem.Mobile))
                    {
                        _phones.AddRange(CurrentItem.Mobile.Split(';'));
                    }
                }

                return _phones;
            }
        }


        /// <summary>
        /// Final order: the root category renamed to the localized "Menu", then its child
        /// categories except the promocode one, sorted by Ordering, then the root's items sorted by
        /// Ordering, then an optional Favourites entry, then Update.
        /// </summary>
        public void HierarhyUpdate()
        {
            NavigationList.Clear();

            var categoriesL = Model.Instance.Categories.Where(t => t.ParentId == AppSettings.RootCategoryId && t.Id != AppSettings.PromocodeId).OrderBy(t => t.Ordering);
            NavigationList.AddRange(categoriesL);

            var itemsL = Model.Instance.Items.Where(t => t.CatId == AppSettings.RootCategoryId).OrderBy(t => t.Ordering);
            NavigationList.AddRange(itemsL);

            var root = Model.Instance.Categories.FirstOrDefault(t => t.Id == AppSettings.RootCategoryId);
            if (root != null)
            {
                root.Name = GetLocalizedString("Menu");
                // Inserting at index 0 places the root ahead of the children that were added
                // before it.
                NavigationList.Insert(0, root);
            }

            if (AppSettings.FavouritesEnabled)
            {
                // Favourites appears only when the feature is enabled and at least one of the two
                // favourites stores holds entries.
                if (FavouritesController.Instance.Count > 0 || PicFavouritesController.Instance.Count > 0)
                {
                    NavigationList.Add(new Galnoria_CategoriesTM() { Id = AppSettings.FavouritesId, Name = GetLocalizedString("Favourites") });
                }
            }

            // The Update entry is always last; its id marks it as a refresh action rather than a
            // real category.
            NavigationList.Add(new Galnoria_CategoriesTM() { Id = AppSettings.RefreshId, Name = GetLocalizedString("Update") });
        }

        public delegate int OnGetFavouritesCountDelegate();

        public event OnGetFavouritesCountDelegate OnGetFavouritesCount;

        public delegate void OnDataDownloadedDelegate(bool result);

        public event OnDataDownloadedDelegate OnDataDownloaded;

        public event OnDataDownloadedDelegate OnDataSaved;

        /// <summary>
        /// Calls must be paired with Pause; subscribing twice makes each handler run twice per
        /// model event.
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

        public void UpdateData()
        {
            // The result comes back through Model_Instance_OnDataUpdated, and only while the
            // handlers are attached by Resume.
            Model.Instance.Update();
        }

        /// <summary>
        /// On success NavigationList is rebuilt before OnDataDownloaded is raised, so listeners see
        /// the new list; on failure the list is left as it was. Both branches pass the result
        /// through unchanged.
        /// </summary>
        void Model_Instance_OnDataUpdated(bool result)
        {
            if (result)
            {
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

        /// <summary>
        /// Forwards the model's save result unchanged to this view model's listeners.
        /// </summary>
        void Model_Instance_OnDataSaved(bool result)
        {
            if (OnDataSaved != null)
            {
                OnDataSaved(result);
            }
        }

        #region Sending message

        public delegate void MessageDelegate(string status);
        public event MessageDelegate MessageSended;
        public event MessageDelegate MessageError;

        /// <summary>
        /// Same reporting as FeedbackViewModel.SendMessage.
        /// </summary>
        public string SendMessage(FeedBackForm message)
        {
            // The send finishes asynchronously, so the returned string says nothing about the
            // outcome; callers learn it only from MessageSended or MessageError.
            Model.DataService.SendMessage(new RequestCallback<string>(delegate(string result)
            {
                if (result != null)
                {
                    if (MessageSended != null)
                    {
                        MessageSended(result);
                    }
                }
                else
                {
                    if (MessageError != null)
                    {
                        MessageError("нет связи с сервером");
                    }
                }
            }),
            new ErrorCallback(delegate(Exception error)
            {
                if (MessageError != null)
                {
                    MessageError("server error. Please, try again");
                }
            }),
            message);


            return "in proccess";
        }

        #endregion
    }
}
