/*
 * Prepares the detail view of Model.Instance.CurrentItem: its images, related items and
 * extra-field rows drawn from text, integer and date value tables, plus a lazily split phone list
 * and per-item ad display counting. All collections are filled once in the constructor. The Model
 * update handler reruns only Init, which calls HierarhyUpdate and leaves them unchanged. Resume
 * and Pause add and remove the Model event handlers and must be paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DTO.Models;
using System.Collections.ObjectModel;

namespace CatalogueForms.ViewModel
{
    /// <summary>
    /// One extra-field row: a value joined with its field definition; currectAnswer is filled only
    /// from text values.
    /// </summary>
    public class Wrap
    {
        public int fieldId;
        public String value;
        public String name;
        public int order;
        public int groupId;
        public string type;
        public int currectAnswer;
    }


    public class ProductInfoViewModel : BaseViewModel
    {
        public Galnoria_ItemsTM CurrentItem { get; set; }

        public ObservableCollection<Tuple<int, string, string>> Images { get; set; }

        public ObservableCollection<Wrap> Fields { get; set; }

        public bool IsAvailableVisible 
		{
			get { return false; }
		}

		/// <summary>
		/// This and IsDescriptionVisible read CurrentItem, so they require a non-null current item.
		/// </summary>
		public bool IsPriceVisible 
		{
			get { return CurrentItem.Price > 0; }
		}

		public bool IsDescriptionVisible 
		{
			get { return !string.IsNullOrEmpty(CurrentItem.IntroDesc); }
		}

        public ObservableCollection<Galnoria_ItemsTM> RelatedItems { get; set; }

        private void Init () 
		{
		    HierarhyUpdate();

		}

		public ProductInfoViewModel()
		{
			Init();

            Images = new ObservableCollection<Tuple<int, string, string>>();
            Fields = new ObservableCollection<Wrap>();

            CurrentItem = Model.Instance.CurrentItem;

			// Without a current item, every collection stays empty, and RelatedItems is still
			// created.
			if (CurrentItem == null)
            {

                RelatedItems = new ObservableCollection<Galnoria_ItemsTM>();
                return;
            }

            // Only images of this item with Type "item", in Ordering order; each becomes a tuple
            // of Id, URL and caption.
            var imgs = Model.Instance.Images.Where(t=> t.ItemId == CurrentItem.Id && t.Type== "item").OrderBy(t => t.Ordering);
			foreach (var img in imgs)
            {
                // Negative ids go through the GetImageUrl overload with the extra true argument.
                if( img.Id >= 0 )
                    Images.Add(new Tuple<int, string, string>(img.Id, ImageUtils.GetImageUrl(img), img.Caption));
                else
                    Images.Add(new Tuple<int, string, string>(img.Id, ImageUtils.GetImageUrl(img, true), img.Caption));
            }


            // Fills the shared dictionary first; an item with no entry gets an empty collection.
            Model.Instance.FillRelatedItemsDictionary(CurrentItem);
            RelatedItems = Model.Instance.RelatedItemsDictionary.ContainsKey(CurrentItem.Id) ? new ObservableCollection<Galnoria_ItemsTM>(Model.Instance.RelatedItemsDictionary[CurrentItem.Id].Values) : new ObservableCollection<Galnoria_ItemsTM>();

            // Rows are appended text first, then integer, then date; order is only copied, not
            // sorted on here.
            if (Model.Instance.ExtraFieldsValueText != null)
            {
                var fieldsByItem = Model.Instance.ExtraFieldsValueText.Where(t => t.ItemId == CurrentItem.Id);

                // Text values take no visibility check, and a value whose FieldId has no
                // definition is dropped.
                foreach (var itemFieldsObj in fieldsByItem)
                {
                    var wrap = new Wrap();
                    wrap.value = itemFieldsObj.Value;
                    wrap.currectAnswer = itemFieldsObj.CorrectAnswer;
                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {
                        wrap.fieldId = field.Id;
                        wrap.name = field.Name;
                        wrap.order = field.Ordering;
                        wrap.groupId = field.GroupId;
                        wrap.type = field.Type;
                        Fields.Add(wrap);
                    }
                }
            }

            if (Model.Instance.ExtraFieldsValueInt != null)
            {

                var fieldsByItem = Model.Instance.ExtraFieldsValueInt.Where(t => t.ItemId == CurrentItem.Id);


                foreach (var itemFieldsObj in fieldsByItem)
                {
                    var wrap = new Wrap();
                    wrap.value = itemFieldsObj.Value.ToString();

                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {

                        // Integer values are shown only when the field's Visibility is 1 or 3.
                        if (field.Visibility == 1 || field.Visibility == 3)
                        {

                            wrap.fieldId = field.Id;
                            wrap.name = field.Name;
                            wrap.order = field.Ordering;
                            wrap.groupId = field.GroupId;
                            wrap.type = field.Type;
                            Fields.Add(wrap);

                        }
                    }
                }


            }

            if (Model.Instance.ExtraFieldsValueDate != null)
            {
                var fieldsByItem = Model.Instance.ExtraFieldsValueDate.Where(t => t.ItemId == CurrentItem.Id);


                foreach (var itemFieldsObj in fieldsByItem)
                {
                    var wrap = new Wrap();
                    // Dates keep only the day part, in the current culture's short date form.
                    wrap.value = itemFieldsObj.Value.Date.ToString("d");

                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {
                        wrap.fieldId = field.Id;
                        wrap.name = field.Name;
                        wrap.order = field.Ordering;
                        wrap.groupId = field.GroupId;
                        wrap.type = field.Type;
                        Fields.Add(wrap);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the item's ad connections that have a message. A connection fires when
        /// CurrentShowTimes has reached ShowAfter and CurrentRepeatTimes is at most RepeatTimes.
        /// When it fires, it resets the show count, bumps the repeat count, calls action with the
        /// message text and stops, so later connections are not counted in that call. Otherwise its
        /// show count grows by one. With ShowAfter 2 and RepeatTimes 1, starting from zero, calls
        /// three and six show the ad, and later calls never do.
        /// </summary>
        public void ShowAdMessage(IModelItem item, OnAdShowDelegate action)
        {

            foreach (var adConnection in Model.Instance.AdMessageConnections.Where(t => t.ConnectedItemId == item.Id))
            {
                var message = Model.Instance.AdMessages.FirstOrDefault(t => t.Id == adConnection.NotificationId);
                if (message != null)
                {
                    if (adConnection.CurrentShowTimes >= adConnection.ShowAfter && adConnection.CurrentRepeatTimes <= adConnection.RepeatTimes)
                    {
                        adConnection.CurrentShowTimes = 0;
                        adConnection.CurrentRepeatTimes++;
                        if (action != null)
                            action(message.Value);
                        break;
                    }
                    adConnection.CurrentShowTimes++;
                }
            }
        }

		private List<string> _phones;
		public List<string> Phones 
		{
			get {
				// Built once on first read and cached, even if CurrentItem later changes. Phone
				// parts come before Mobile parts, and empty pieces stay, so "1;;2" yields three
				// entries.
				if (_phones == null) 
				{

					_phones = new List<string> ();
					if (!string.IsNullOrEmpty(CurrentItem.Phone))
						_phones.AddRange(CurrentItem.Phone.Split(new char[]{ ';' }));
					
					if (!string.IsNullOrEmpty(CurrentItem.Mobile))					
						_phones.AddRange(CurrentItem.Mobile.Split(new char[]{ ';' }));
					
				}
				return _phones;
				} 
		}



        public delegate int OnGetFavouritesCountDelegate();
		public delegate void OnAdShowDelegate(string value);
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
			Model.Instance.Update();
		}

		#region Model Action

		/// <summary>
		/// Invoked directly on the raising thread, with no RunOnUI step.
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
