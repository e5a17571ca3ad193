/*
 * Presents the message channels, newest first. The constructor fills FilteredViewItems at once
 * from MessagesModel.Instance.Channels. UpdateData asks MessagesModel to load channels, and while
 * Resume's subscription is active, each MessagesModel.OnDataUpdated rebuilds the list and is
 * raised again as OnDataDownloaded. Resume and Pause must be paired, since each Resume adds one
 * more handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DTO.Models;

namespace CatalogueForms.ViewModel.Messages
{
    public class ChannelsViewModel : BaseViewModel
    {
        public ObservableCollection<IViewItem> FilteredViewItems { get; set; }

        public ChannelsViewModel()
        {
            FilteredViewItems = new ObservableCollection<IViewItem>();
            Init();
        }

        private void Init()
        {
            FilteredViewItems.Clear();

            HierarhyUpdate();

            ReloadChannels();
        }

        /// <summary>
        /// Each read of this and of Items builds a fresh list sorted by Ordering.
        /// </summary>
        public List<Galnoria_CategoriesTM> Categories
        {
            get
            {
                return Model.Instance.Categories.OrderBy(t => t.Ordering).ToList();
            }
        }

        public List<Galnoria_ItemsTM> Items
        {
            get
            {
                return Model.Instance.Items.OrderBy(t => t.Ordering).ToList();
            }
        }

        public List<Channel> Channels
        {
            get
            {
                // Sorted by Time descending, so the latest channel comes first.
                return MessagesModel.Instance.Channels.OrderByDescending(x => x.Time).ToList();
            }
        }

        private void ReloadChannels()
        {
            FilteredViewItems.Clear();

            FilteredViewItems.AddRange(Channels);
        }

        /// <summary>
        /// The callback goes straight to LoadChannels; the list itself only changes when
        /// OnDataUpdated arrives while resumed.
        /// </summary>
        public void UpdateData(Action<bool> callback = null)
        {
            MessagesModel.Instance.LoadChannels(callback);
        }
		
		#region Events
		
		public delegate void OnDataDownloadedDelegate(bool result);
		
		public event OnDataDownloadedDelegate OnDataDownloaded;
        public event OnDataDownloadedDelegate OnDataSaved;
        #endregion

		#region Resume / Pause

		public void Resume()
		{
            MessagesModel.OnDataUpdated += Model_Instance_OnDataUpdated;
            MessagesModel.OnDataSaved += Model_Instance_OnDataSaved;		    
		}

		public void Pause()
		{
            MessagesModel.OnDataUpdated -= Model_Instance_OnDataUpdated;
            MessagesModel.OnDataSaved -= Model_Instance_OnDataSaved;
		}
		#endregion

		#region Model Action

		void Model_Instance_OnDataUpdated(bool result)
		{
            // The rebuild and the event both run inside Model.RunOnUI.Run; on false, the list is
            // left as it was and only the result is passed on.
            Model.RunOnUI.Run(() =>
            {
                if (result)
                {
                    Init();
                    if (OnDataDownloaded != null)
                        OnDataDownloaded(result);
                }
                else
                {
                    if (OnDataDownloaded != null)
                        OnDataDownloaded(result);
                }
            });
		}

		void Model_Instance_OnDataSaved(bool result)
		{
		    // Forwarded on the thread that raised it, without RunOnUI.
		    if (OnDataSaved != null)
		        OnDataSaved(result);
		}

		#endregion
    }
}
