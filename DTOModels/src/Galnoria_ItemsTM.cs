/*
 * Converts an item entity into a protobuf-serializable, bindable transfer object. The copy
 * constructor copies scalars and maps the numeric publish state to PublishCode. It turns
 * Searchable into a bool and converts images, files and related-item links through their TM copy
 * constructors, while ItemType comes from a caller argument rather than the entity. Several tagged
 * members, such as the question state, the license flag, Share and IsMyItem, are never filled here
 * and must be set by callers. IsViewed raises PropertyChanged so a bound view can react when an
 * item is marked viewed.
 */
using Newtonsoft.Json;
using ProtoBuf;
using SharedResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_ItemsTM : IViewItem, IModelItem, INotifyPropertyChanged
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Starts all three lists as empty, so items built this way can be enumerated without null
        /// checks.
        /// </summary>
        public Galnoria_ItemsTM() {
            Images = new List<Galnoria_ImagesTM>();
            Files = new List<Galnoria_FilesTM>();
            RelatedItems = new List<Galnoria_Items_RelatedTM>();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves a list null when the entity's list
        /// is null, and a null entity leaves all three lists null. The optional itemType is stored
        /// in ItemType, so a call without it yields 0.
        /// </summary>
        public Galnoria_ItemsTM(Galnoria_Items item, int itemType = 0)
        {
            try
            {
                if (item != null)
                {
                    Id = item.Id;
                    ParentId = item.ParentId;
                    GroupId = item.GroupId;
                    CatId = item.CatId;

                    Name = item.Name;
                    Description = item.Description;
                    IntroDesc = item.IntroDesc;
                    Price = item.Price;
                    SpecialPrice = item.SpecialPrice;
                    Address = item.Address;
                    City = item.City;
                    PostCode = item.PostCode;
                    Country = item.Country;
                    State = item.State;
                    Phone = item.Phone;
                    Fax = item.Fax;
                    Mobile = item.Mobile;
                    Website = item.Website;
                    Email = item.Email;
                    Latitude = item.Latitude;
                    Longitude = item.Longitude;
                    Available = item.Available;
                    // The source number maps to a code: 1 gives Published, 0 gives Unpublished, and any
                    // other value, e.g. 2 or -1, gives Removed.
                    if (item.Published == 1)
                    {
                        Published = PublishCode.Published;
                    }
                    else if (item.Published == 0)
                    {
                        Published = PublishCode.Unpublished;
                    }
                    else
                    {
                        Published = PublishCode.Removed;
                    }
                    Ordering = item.Ordering;
                    Modified = item.Modified;
                    IsViewed = item.IsViewed;

                    // Each list is rebuilt in source order by the element DTO's copy constructor.
                    // Converting an item therefore also converts every attached image, file and
                    // relation.
                    if (item.Images != null)
                    {
                        Images = item.Images.Select(x => new Galnoria_ImagesTM(x)).ToList();
                    }
                    if (item.Files != null)
                    {
                        Files = item.Files.Select(x => new Galnoria_FilesTM(x)).ToList();
                    }

                    if (item.RelatedItems != null)
                    {
                        RelatedItems = item.RelatedItems.Select(x => new Galnoria_Items_RelatedTM(x)).ToList();
                    }

                    #region EXTRA
                    // Copied straight from the entity, except ItemType and Searchable.
                    PromoCodeId = item.PromoCodeId;
                    NotificationId = item.NotificationId;
                    TimesOpened = item.TimesOpened;
                    ContactMe = item.ContactMe;

                    CurrentNumberNotifications = item.CurrentNumberNotifications;
                    NotificationText = item.NotificationText;
                    PublishUp = item.PublishUp;
                    PublishDown = item.PublishDown;
                    UsePublicationDates = item.UsePublicationDates;
                    ItemType = itemType;
                    // Only 1 maps to true. Any other value, e.g. 0 or 2, gives false.
                    Searchable =  item.Searchable == 1 ? true:false;
                    IsLastPositionRemembered = item.IsLastPositionRemembered;
                    IsHorizontalScroll = item.IsHorizontalScroll;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region * PROPERTIES (SAVE)

        /// <summary>
        /// Tags run 1 to 40 and then jump to 50, 60, 62 to 65 and 100. New members must use unused
        /// numbers, because a reused tag would mix with old stored data.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int ParentId { get; set; }

        [ProtoMember(3)]
        public int GroupId { get; set; }

        [ProtoMember(4)]
        public int CatId { get; set; }

        [ProtoMember(5)]
        public string Name { get; set; }

        [ProtoMember(6)]
        public string Description { get; set; }

        [ProtoMember(7)]
        public string IntroDesc { get; set; }

        [ProtoMember(8)]
        public double Price { get; set; }

        [ProtoMember(9)]
        public double SpecialPrice { get; set; }

        [ProtoMember(10)]
        public string Address { get; set; }

        [ProtoMember(11)]
        public string City { get; set; }

        [ProtoMember(12)]
        public string PostCode { get; set; }

        [ProtoMember(13)]
        public int Country { get; set; }

        [ProtoMember(14)]
        public int State { get; set; }

        [ProtoMember(15)]
        public string Phone { get; set; }

        [ProtoMember(16)]
        public string Fax { get; set; }

        [ProtoMember(17)]
        public string Mobile { get; set; }

        [ProtoMember(18)]
        public string Website { get; set; }

        [ProtoMember(19)]
        public string Email { get; set; }

        [ProtoMember(20)]
        public double Latitude { get; set; }

        [ProtoMember(21)]
        public double Longitude { get; set; }

        [ProtoMember(22)]
        public int Available { get; set; }

        /// <summary>
        /// Serialized as the PublishCode enum, not as the entity's raw number.
        /// </summary>
        [ProtoMember(23)]
        public PublishCode Published { get; set; }

        [ProtoMember(24)]
        public int Ordering { get; set; }

        [ProtoMember(25)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// The public backing field carries the tag, so the serializer reads and writes the field
        /// directly. Deserialization therefore never goes through the setter and raises no
        /// PropertyChanged.
        /// </summary>
        [ProtoMember(26)]
        public bool _isViewed;
        /// <summary>
        /// The copy constructor sets this through the setter, but no handler can be attached yet,
        /// so no event fires during construction.
        /// </summary>
        public bool IsViewed
        {
            get { return _isViewed; }
            set
            {
                // Raises the event only on a real change, so setting true on an already viewed
                // item notifies nobody.
                if (_isViewed != value)
                {
                    _isViewed = value;
                    NotifyPropertyChanged("IsViewed");
                }
            }
        }

        [ProtoMember(27)]
        public List<Galnoria_ImagesTM> Images { get; set; }

        [ProtoMember(28)]
        public List<Galnoria_FilesTM> Files { get; set; }

        [ProtoMember(29)]
        public List<Galnoria_Items_RelatedTM> RelatedItems { get; set; }

        [ProtoMember(30)]
        public int PromoCodeId { get; set; }

        [ProtoMember(31)]
        public int NotificationId { get; set; }

        [ProtoMember(32)]
        public int TimesOpened { get; set; }

        [ProtoMember(33)]
        public int CurrentNumberNotifications { get; set; }

        [ProtoMember(34)]
        public int ContactMe { get; set; }

        /// <summary>
        /// JsonIgnore drops both publication dates from Json.NET output. Protobuf still serializes
        /// them through their tags.
        /// </summary>
        [JsonIgnore]
        [ProtoMember(35)]
        public DateTime? PublishUp { get; set; }

        [JsonIgnore]
        [ProtoMember(36)]
        public DateTime? PublishDown { get; set; }

        [ProtoMember(37)]
        public int UsePublicationDates { get; set; }

        [ProtoMember(38)]
        public int ItemType { get; set; }

        [ProtoMember(39)]
        public Boolean Searchable { get; set; }

        [ProtoMember(40)]
        public int IsLastPositionRemembered { get; set; }
        
        [ProtoMember(50)]
        public int IsHorizontalScroll { get; set; }

        [ProtoMember(60)]
        public string NotificationText { get; set; }

        /// <summary>
        /// QuestionStatus, the two members below and IsMyItem are never set by the copy
        /// constructor. They keep their defaults (0, null, false) until a caller assigns them.
        /// </summary>
        [ProtoMember(62)]
        public int QuestionStatus { get; set; }
        
        [ProtoMember(63)]
        public List<int> QuestionAsnwerSelectedList { get; set; }


        [ProtoMember(64)]
        public bool IsLicensAaccept { get; set; }

        [ProtoMember(65)]
        public bool Share { get; set; }

        /// <summary>
        /// Tag 100 sits apart from the other numbers. Any change to it must keep stored data in
        /// mind.
        /// </summary>
        [ProtoMember(100)]
        public bool IsMyItem { get; set; }
        #endregion

        #region PropertyChanged

        /// <summary>
        /// Only IsViewed raises this event. All other properties are plain auto-properties and
        /// change silently.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True when at least one handler is attached. NotifyPropertyChanged uses it to skip
        /// raising the event when no view is listening.
        /// </summary>
        public Boolean IsPropertyChangedHandled
        {
            get { return PropertyChanged != null; }
        }

        /// <summary>
        /// Sends the given property name as-is, so the string must match the property name exactly
        /// for bindings to update.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (IsPropertyChangedHandled)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

    }
}
