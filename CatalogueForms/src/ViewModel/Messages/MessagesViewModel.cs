/*
 * Shows the messages of one channel with two optional filters: sent within the last 60 minutes,
 * and within the server's nearby radius of the current location. Changing either filter calls the
 * update handler with true. So does a location change while the location filter is on. That
 * handler rebuilds the list inside Model.RunOnUI.Run and raises OnDataDownloaded(true). Loading
 * and read marks go through MessagesModel for CurrentChannelId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DTO.Models;

namespace CatalogueForms.ViewModel.Messages
{
    public class MessagesViewModel : BaseViewModel
    {
        public int CurrentChannelId;

        public ObservableCollection<IViewItem> FilteredViewItems { get; set; }

        private readonly TimeSpan filterTimeBorder = TimeSpan.FromMinutes(60);

        private bool _filterByTime = false;
        /// <summary>
        /// The setter acts only on a real change; setting the same value does not rebuild.
        /// </summary>
        public bool FilterByTime
        {
            get
            {
                return _filterByTime;
            }
            set
            {
                if (_filterByTime != value)
                {
                    _filterByTime = value;
                    Model_Instance_OnDataUpdated(true);
                }
            }
        }
        
        private bool _filterByLocation = false;
        public bool FilterByLocation
        {
            get
            {
                return _filterByLocation;
            }
            set
            {
                if (_filterByLocation != value)
                {
                    _filterByLocation = value;
                    Model_Instance_OnDataUpdated(true);
                }
            }
        }

        public double? CurrentLatitude { get; private set; }

        public double? CurrentLongitude { get; private set; }

        /// <summary>
        /// The location is stored even when null; the list is rebuilt only if FilterByLocation is
        /// on.
        /// </summary>
        public void SetCurrentLocation(double? latitude, double? longitude)
        {
            CurrentLatitude = latitude;
            CurrentLongitude = longitude;

            if (FilterByLocation)
                Model_Instance_OnDataUpdated(true);
        }
        
        /// <summary>
        /// Only the channel Id is kept; a null channel throws here.
        /// </summary>
        public MessagesViewModel(Channel currentChannel)
        {
            CurrentChannelId = currentChannel.Id;
            FilteredViewItems = new ObservableCollection<IViewItem>();
            Init();
        }

        private void Init()
        {
            FilteredViewItems.Clear();

            HierarhyUpdate();

            ReloadMessages();
        }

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

        public List<Message> Messages
        {
            get
            {
                // Each read fetches a fresh list from MessagesModel.
                return MessagesModel.Instance.MessagesFromChannelWithSorting(CurrentChannelId).ToList();
            }
        }

        private void ReloadMessages()
        {
            FilteredViewItems.Clear();

            var messages = Messages.AsEnumerable();

            if (FilterByTime)
            {
                // Now is taken once, so every message is measured against the same instant. At
                // 15:00, a message sent at 14:10 (50 minutes) stays and one from 13:50 (70
                // minutes) is dropped. A future send time gives a negative span, which passes.
                var _now = DateTime.Now;
                messages = messages.Where(x => _now - x.RealSentDate < filterTimeBorder);
            }
            
            // If the location is not valid, the location filter is skipped and all messages
            // remain, not none.
            if (FilterByLocation && DistanceHelper.IsValidLocation(CurrentLatitude, CurrentLongitude))
            {
                var radius = MessagesModel.ServerOptions.NearbyMessageRadius;

                // Filter for nearby messages:
                messages = messages
                    .Where(x => {
                        var dist = DistanceHelper.DistanceFrom(x, CurrentLatitude.Value, CurrentLongitude.Value);
                        // Messages with no computable distance are dropped. The comparison is
                        // strict, so a distance equal to the radius is excluded.
                        return dist.HasValue && dist.Value < radius;
                    });
            }

            // The Where filters are lazy and are evaluated when the sequence is enumerated for
            // AddRange.
            FilteredViewItems.AddRange(messages);
        }

        public void ReadMessages()
        {
            MessagesModel.Instance.ReadChannel(CurrentChannelId);
        }

        public void ReadMessage(int messageId)
        {
            MessagesModel.Instance.ReadMessage(messageId);
        }

        /// <summary>
        /// The callback is passed to LoadMessages; the list changes only when OnDataUpdated arrives
        /// while resumed.
        /// </summary>
        public void UpdateData(Action<bool> callback = null)
        {
            MessagesModel.Instance.LoadMessages(CurrentChannelId, callback);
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
            // On false, the list is kept and only the result is passed on.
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
		    // Forwarded directly, outside RunOnUI.
		    if (OnDataSaved != null)
		        OnDataSaved(result);
		}

		#endregion
    }
}
