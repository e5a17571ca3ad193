/*
 * Prepares the detail view of MessagesModel.Instance.CurrentMessage: its images, its answers and a
 * list of icon-labelled info rows. All of it is built once in the constructor. The data-update
 * handler only reruns Init, which calls HierarhyUpdate and does not rebuild these collections.
 * Resume and Pause subscribe to Model events, not MessagesModel ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DTO.Models;

namespace CatalogueForms.ViewModel.Messages
{
    /// <summary>
    /// One info row: it carries either a local icon resource name or an icon URL, and id is set
    /// only for the emergency row.
    /// </summary>
    public class MessageInfoItem
    {
        public int id;
        public String value;
        public String iconResName;
        public string iconUrl;
        public bool bold;
    }


    public class MessageInfoViewModel : BaseViewModel
    {
        public Message CurrentMessage { get; set; }

        public ObservableCollection<Tuple<int, string, string>> Images { get; set; }

        public ObservableCollection<MessageInfoItem> Fields { get; set; }
        public ObservableCollection<Message> Comments { get; set; }

        public bool IsAvailableVisible 
		{
			// Always false, whatever the message.
			get { return false; }
		}

        private void Init()
        {
            HierarhyUpdate();
        }

        public MessageInfoViewModel()
        {
            // Init runs before the collections exist, so it must not touch them.
            Init();

            Images = new ObservableCollection<Tuple<int, string, string>>();
            Fields = new ObservableCollection<MessageInfoItem>();
            Comments = new ObservableCollection<Message>();

            CurrentMessage = MessagesModel.Instance.CurrentMessage;

            // With no current message, the three collections stay empty but not null.
            if (CurrentMessage == null)
            {
                return;
            }

            Images.AddRange(MessagesModel.GetImagesForMessage(CurrentMessage));
            Comments.AddRange(MessagesModel.Instance.GetAnswersWithSorting(CurrentMessage.Id));

            Fields.Add(new MessageInfoItem
                           {
                               value = CurrentMessage.RealSentDate.ToString("dd.MM.yyyy HH:mm"),
                               iconResName = "icon_send"
                           });

            // Adds an edit-time row only when the message changed after it was sent; equal times
            // give the send row alone.
            if (CurrentMessage.ChangeDate > CurrentMessage.RealSentDate)
            {
                Fields.Add(new MessageInfoItem
                               {
                                   value = CurrentMessage.ChangeDate.ToString("dd.MM.yyyy HH:mm"),
                                   iconResName = "icon_pencil"
                               });
            }

            var em = MessagesModel.Instance.GetEmergencyForMessage(CurrentMessage);

            if (em != null)
            {
                // id holds the negated emergency Id, so emergency 7 becomes -7, while the other
                // rows keep 0.
                Fields.Add(new MessageInfoItem
                               {
                                   value = em.Name.FirstCharacterToLower(),
                                   iconUrl = ImageUtils.GetMessagesIconUrl(em.Icon),
                                   id = -em.Id,
                                   bold = true
                               });
            }

            // Only messages without a ParentId get the dispatcher row; the negation prefix and the
            // icon both follow IsViewedByDispatcher.
            if (!CurrentMessage.ParentId.HasValue)
            {
                Fields.Add(new MessageInfoItem
                               {
                                   value = (CurrentMessage.IsViewedByDispatcher ? "" : "не ") + "просмотрено диспетчером",
                                   iconResName = CurrentMessage.IsViewedByDispatcher ? "icon_review" : "icon_no_review",
                                   bold = true
                               });
            }
        }

        public delegate int OnGetFavouritesCountDelegate();
        public delegate void OnDataDownloadedDelegate(bool result);

        public event OnGetFavouritesCountDelegate OnGetFavouritesCount;
        public event OnDataDownloadedDelegate OnDataDownloaded;
        public event OnDataDownloadedDelegate OnDataSaved;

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
			// Results arrive through Model.OnDataUpdated, which is handled only between Resume and
			// Pause.
			Model.Instance.Update();
		}

		#region Model Action

		/// <summary>
		/// Called directly on the thread that raises Model.OnDataUpdated, with no RunOnUI step.
		/// </summary>
		void Model_Instance_OnDataUpdated(bool result)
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
		}

		void Model_Instance_OnDataSaved(bool result)
		{
		    if (OnDataSaved != null)
		        OnDataSaved(result);
		}

		#endregion
    }
}
