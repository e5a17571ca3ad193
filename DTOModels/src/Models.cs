/*
 * Data transfer models for messages, emergencies, track points and a catalog of categories and
 * items, serialized both with protobuf-net (ProtoMember tags) and Newtonsoft.Json (JsonProperty
 * names). Message and Emergency map server JSON fields onto properties, while TransferModel
 * bundles catalog lists, colors, notifications and a promo code into one protobuf payload. Several
 * TM types have constructors that copy fields from a matching entity type. Galnoria_CategoriesTM
 * links categories into a tree through ChildCategories and Items and sums unviewed items
 * recursively across it. TrackPoint and Galnoria_Items_CategoriesTM override Equals and
 * GetHashCode so duplicates collapse in hashing collections and Distinct.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;
using Newtonsoft.Json;
using DTO.Utils;
using SharedResources;

namespace DTO.Models
{

    /// <summary>
    /// Each property carries a protobuf tag and a separate JSON name; the tag number is the binary
    /// identity, so changing or reusing a tag makes earlier protobuf data read into the wrong
    /// property, while renaming a property leaves both formats untouched.
    /// </summary>
    [ProtoContract]
    public class Message: IViewItem, IModelItem
    {
        [ProtoMember(1)]        
        [JsonProperty(PropertyName = "msg_id")]
        public int Id { get; set; }
        [ProtoMember(2)]        
        [JsonProperty(PropertyName = "msg_text")]
        public string Text { get; set; }
        [ProtoMember(3)]
        [JsonProperty(PropertyName = "calc_msg_icons")]
        public string Icons { get; set; }
        [ProtoMember(4)]
        [JsonProperty(PropertyName = "msg_parent_id")]
        public int? ParentId { get; set; }
        [ProtoMember(5)]        
        [JsonProperty(PropertyName = "msg_author_id")]
        public int AuthorId { get; set; }
        [ProtoMember(6)]        
        [JsonProperty(PropertyName = "msg_emergency_id")]
        public int? EmergencyId { get; set; }
        [ProtoMember(7)]
        [JsonProperty(PropertyName = "msg_map_id")]
        public int ChannelId { get; set; }
        [ProtoMember(8)]
        [JsonProperty(PropertyName = "msg_sent_date"), JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime SentDate { get; set; }
        [ProtoMember(9)]  
        [JsonProperty(PropertyName = "msg_expire_date"), JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime? ExpireDate { get; set; }
        [ProtoMember(10)]  
        [JsonProperty(PropertyName = "msg_isViewedByDispatcher"), JsonConverter(typeof(BoolConverter))]
        public bool IsViewedByDispatcher { get; set; }
        [ProtoMember(11)]  
        [JsonProperty(PropertyName = "msg_isViewedByMobileUsers"), JsonConverter(typeof(BoolConverter))]
        public bool IsViewedByMobileUsers { get; set; }
        /// <summary>
        /// Latitude and Longitude come from the automatic coordinate fields, while Latitude2 and
        /// Longitude2 come from the manual ones; all four are nullable.
        /// </summary>
        [ProtoMember(12)]  
        [JsonProperty(PropertyName = "msg_latitudeAuto_dgt")]
        public double? Latitude { get; set; }
        [ProtoMember(13)]  
        [JsonProperty(PropertyName = "msg_longitudeAuto_dgt")]
        public double? Longitude { get; set; }
        [ProtoMember(14)]  
        [JsonProperty(PropertyName = "msg_latitudeManual_dgt")]
        public double? Latitude2 { get; set; }
        [ProtoMember(15)]  
        [JsonProperty(PropertyName = "msg_longitudeManual_dgt")]
        public double? Longitude2 { get; set; }
        [ProtoMember(16)] 
        [JsonProperty(PropertyName = "msg_date"), JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime ChangeDate { get; set; }
        [ProtoMember(17)] 
        [JsonProperty(PropertyName = "calc_phone")]
        public string Author { get; set; }
        [ProtoMember(18)]
        [JsonProperty(PropertyName = "msg_new_date"), JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime ChangeNewDate { get; set; }

        /// <summary>
        /// Tag 100 with JsonIgnore means IsViewed travels only in protobuf data and is never read
        /// from or written to JSON.
        /// </summary>
        [ProtoMember(100)]
        [JsonIgnore]
        public bool IsViewed { get; set; }

        [JsonIgnore]
        public DateTime RealSentDate
        {
            get
            {
                // Uses the same five-year test as IsPinned and removes ten years from such dates,
                // so a SentDate ten years and one day ahead of now gives a date one day ahead. The
                // result depends on the local clock at the moment of reading.
                return SentDate > DateTime.Now.AddYears(5) ? SentDate.AddYears(-10) : SentDate;
            }
        }

        [JsonIgnore]
        public bool IsPinned
        {
            // Evaluated against DateTime.Now on every access, so the result can change over time
            // for the same stored SentDate.
            get { return SentDate > DateTime.Now.AddYears(5); }
        }

        [JsonIgnore]
        public string Name
        {
            // Name and Description both return Text, so any code that shows an IViewItem displays
            // the message body in both places.
            get { return Text; }
        }

        [JsonIgnore]
        public string Description
        {
            get { return Text; }
        }
    }

    /// <summary>
    /// The three added properties have no ProtoMember tag, so they appear only in JSON. UserImei
    /// and UserDevice are left out of JSON output when null, while UserCode is written even when it
    /// is null.
    /// </summary>
    [ProtoContract]
    public class MessageWithUser: Message
    {        
        [JsonProperty(PropertyName = "usr_mobilesession_id")]
        public string UserCode { get; set; }
        [JsonProperty(PropertyName = "usr_imei", NullValueHandling = NullValueHandling.Ignore)]
        public string UserImei { get; set; }
        [JsonProperty(PropertyName = "usr_device", NullValueHandling = NullValueHandling.Ignore)]
        public string UserDevice { get; set; }
    }

    [ProtoContract]
    public class Emergency: IViewItem, IModelItem
    {
        [ProtoMember(1)]
        [JsonProperty(PropertyName = "emergency_id")]
        public int Id { get; set; }
        [ProtoMember(2)]
        [JsonProperty(PropertyName = "emergency_name")]
        public string Name { get; set; }
        [ProtoMember(3)]
        [JsonProperty(PropertyName = "emergency_icon")]
        public string Icon { get; set; }
        [ProtoMember(4)]
        [JsonProperty(PropertyName = "emergency_keywords")]
        public string Keywords { get; set; }
        [ProtoMember(5)]
        [JsonProperty(PropertyName = "emergency_expire_date"), JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime? ExpireDate { get; set; }

        /// <summary>
        /// Description returns Keywords, so views that show an IViewItem description list the
        /// emergency's keywords.
        /// </summary>
        public string Description
        {
            get { return Keywords; }
        }

        /// <summary>
        /// Returning Name lets list controls and string formatting show the emergency name without
        /// a template.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Each call returns a new placeholder whose Id is 0 and whose Name is a fixed prompt text,
        /// meant to head a selection list and to be told apart by its zero Id.
        /// </summary>
        public static Emergency Empty()
        {
            return new Emergency { Name = "Выберите тип ЧС", Id = 0 };
        }
    }

    /// <summary>
    /// The tags are 2, 3, 4, 5, 8 and 9, not a contiguous run; any new member needs a tag that none
    /// of these already uses.
    /// </summary>
    [ProtoContract]
    public class TrackPoint
    {

        [ProtoMember(2)]
        public double Longitude { get; set; }
        [ProtoMember(3)]
        public double Latitude { get; set; }
        [ProtoMember(4)]
        public double Accuracy { get; set; }
        [ProtoMember(5)]
        public long TimeStamp { get; set; }
        [ProtoMember(8)]
        public double Altitude { get; set; }
        [ProtoMember(9)]
        public double Speed { get; set; }

        public object[] ToArray()
        {
            // The array order is Longitude, Latitude, Accuracy, TimeStamp, Altitude, Speed, with
            // longitude first, and callers read by position.
            return new object[] { Longitude, Latitude, Accuracy, TimeStamp, Altitude, Speed };
        }

        public override bool Equals(object obj)
        {
            bool t = false;
            TrackPoint x = obj as TrackPoint;
            if (x != null)
            {
                // Only Latitude, Longitude and TimeStamp count, so two fixes at the same place and
                // time are equal even when Accuracy, Altitude or Speed differ.
                t = this.Latitude == x.Latitude && this.Longitude == x.Longitude && this.TimeStamp == x.TimeStamp;
            }
            return t;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same three fields Equals compares, keeping equal points in the same
                // bucket; unchecked lets the multiplications by 397 wrap around instead of
                // throwing on overflow.
                return (Latitude.GetHashCode() * 397 ^ Longitude.GetHashCode()) * 397 ^ TimeStamp.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Public fields rather than properties for most members; the lists hold whatever the sender
    /// assigned and are not created here. Tags 16 to 19 are unused.
    /// </summary>
    [ProtoContract]
    public class TransferModel
    {
        [ProtoMember(1)]
        public List<Galnoria_CategoriesTM> Categories;
        [ProtoMember(2)]
        public List<Galnoria_Items_CategoriesTM>    ItemsCategories;
        [ProtoMember(3)]
        public List<Galnoria_ItemsTM>           Items;
        [ProtoMember(4)]
        public List<Galnoria_Items_GroupsTM>    ItemsGroups;        
        [ProtoMember(5)]
        public List<Galnoria_ImagesTM>          Images;
        [ProtoMember(6)]
        public List<Galnoria_FilesTM>           Files;
        [ProtoMember(7)]
        public List<Galnoria_Extra_FieldsTM>    ExtraFields;
        [ProtoMember(8)]
        public List<Galnoria_Extra_Fields_GroupsTM>  ExtraFieldsGroups;
        [ProtoMember(9)]
        public List<Galnoria_Extra_Fields_OptionsTM> ExtraFieldsOptions;
        [ProtoMember(10)]
        public List<Galnoria_Extra_Fields_Values_DateTM> ExtraFieldsValueDate;
        [ProtoMember(11)]   
        public List<Galnoria_Extra_Fields_Values_IntTM>  ExtraFieldsValueInt;
        [ProtoMember(12)]   
        public List<Galnoria_Extra_Fields_Values_TextTM> ExtraFieldsValueText;
        [ProtoMember(13)]
        public List<Galnoria_Items_RelatedTM>            ItemsRelated;
        [ProtoMember(14)]
        public List<Galnoria_CategoriesTM>               RootCategories;
        [ProtoMember(15)]
        public List<Template_StylesTM> TemplateStyles;
        /// <summary>
        /// ErrorMessage is given its value at declaration rather than being left null.
        /// </summary>
        [ProtoMember(20)]
        public string ErrorMessage = "";
        [ProtoMember(21)]
        public List<NotificationTM> Notifications;
        [ProtoMember(22)]
        public List<NotifyConnectionTM> NotifyConnections;
        [ProtoMember(23)]
        public ColorsTM Colors;
        [ProtoMember(24)]
        public PromoCodeTM PromoCode;
        [ProtoMember(25)]
        public DateTime? LastUpdate { get; set; }
        [ProtoMember(26)]
        public List<PelderaGlobalParamsTM> PelderaGlobalParams;
        [ProtoMember(27)]
        public ColorsTM DemoDbColors;
        [ProtoMember(28)]
        public List<TestResultStats> TestResultText;
        [ProtoMember(29)]
        public string Hash { get; set; }
    }

    [ProtoContract]
    public class PelderaGlobalParamsTM
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Name { get; set; }
        [ProtoMember(3)]
        public string Value { get; set; }

        /// <summary>
        /// The empty constructor lets serializers and callers create an instance without a source
        /// entity.
        /// </summary>
        public PelderaGlobalParamsTM()
        {
        }

        /// <summary>
        /// Unlike the category and link constructors, this one does not check for null, so a null
        /// globalParams throws a NullReferenceException.
        /// </summary>
        public PelderaGlobalParamsTM(Peldera_Global_Params globalParams)
        {
            Id = globalParams.Id;
            Name = globalParams.Name;
            Value = globalParams.Value;
        }
    }

    [ProtoContract]
    public class PromoCodeTM
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Value { get; set; }
        [ProtoMember(3)]
        public string Description { get; set; }
        [ProtoMember(4)]
        public string Phone { get; set; }
        [ProtoMember(5)]
        public string Email { get; set; }
        [ProtoMember(6)]
        public int ParentId { get; set; }
        [ProtoMember(7)]
        public string Name { get; set; }
        [ProtoMember(8)]
        public int CategoryType { get; set; }
        [ProtoMember(9)]
        public string FieldName1 { get; set; }
        [ProtoMember(10)]
        public string FieldName2 { get; set; }
    }

    [ProtoContract]
    public class NotificationTM
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int ShowAfter { get; set; }
        [ProtoMember(3)]
        public int RepeatTimes { get; set; } //сколько раз повторять
        [ProtoMember(4)]
        public string Value { get; set; } //само уведомление
    }

    /// <summary>
    /// Pairs an item, through ConnectedItemId, with a notification, through NotificationId, and
    /// keeps the CurrentRepeatTimes and CurrentShowTimes counters alongside the RepeatTimes and
    /// ShowAfter limits.
    /// </summary>
    [ProtoContract]
    public class NotifyConnectionTM
    {
        [ProtoMember(1)]
        public int CurrentRepeatTimes { get; set; }
        [ProtoMember(2)]
        public int RepeatTimes { get; set; }
        [ProtoMember(3)]
        public int ShowAfter { get; set; }
        [ProtoMember(4)]
        public int CurrentShowTimes { get; set; }
        [ProtoMember(5)]
        public int ConnectedItemId { get; set; }
        [ProtoMember(6)]
        public int NotificationId { get; set; }
    }

    [ProtoContract]
    public class ColorsTM
    {
        [ProtoMember(1)]
        public string MainColor { get; set; }
        [ProtoMember(2)]
        public string BackgroundColor { get; set; }
        [ProtoMember(3)]
        public string SearchColor { get; set; }
        [ProtoMember(4)]
        public string SearchBackgroundColor { get; set; }
        [ProtoMember(5)]
        public string MainTextColor { get; set; }
        [ProtoMember(6)]
        public string TextColor { get; set; }
        [ProtoMember(7)]
        public string TextColorPressed { get; set; }
        [ProtoMember(8)]
        public string TextColor2 { get; set; }
        [ProtoMember(9)]
        public string TextColor2Pressed { get; set; }
        [ProtoMember(10)]
        public string ImageSliderPagination { get; set; }

        /// <summary>
        /// Every color starts with a fixed hex value, so any color a sender never sets keeps this
        /// default instead of being null.
        /// </summary>
        public ColorsTM() 
        {
            MainColor = "#cfddff";
            BackgroundColor = "#FFFFFF";
            SearchColor = "#FFFFFF";
            SearchBackgroundColor = "#E8E8E8";
            MainTextColor = "#000000";
            TextColor = "#445ba5";
            TextColorPressed = "#445ba5";
            TextColor2 = "#445ba5";
            TextColor2Pressed = "#445ba5";
            ImageSliderPagination = "#E8E8E8";
        }
    }

    /// <summary>
    /// The serialized fields describe one category, while the three collections hold the links that
    /// make up the tree at run time.
    /// </summary>
    [ProtoContract]
    public class Galnoria_CategoriesTM: IViewItem, IModelItem, INotifyPropertyChanged
    {        
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Name { get; set; }
        [ProtoMember(3)]
        public string Description { get; set; }
        [ProtoMember(4)]
        public int ParentId { get; set; }
        [ProtoMember(5)]
        public PublishCode Published { get; set; }
        [ProtoMember(6)]
        public int Ordering { get; set; }
        [ProtoMember(7)]
        public int CategoryType { get; set; }
        [ProtoMember(8)]
        public int ItemType { get; set; }
        [ProtoMember(9)]
        public DateTime Modified { get; set; }
        [ProtoMember(10)]
        public int PromoCodeId { get; set; }
        [ProtoMember(11)]
        public int NotificationId { get; set; }
        [ProtoMember(12)]
        public int TimesOpened { get; set; }
        [ProtoMember(13)]
        public int SearchAvailable { get; set; }
        [ProtoMember(14)]
        public string Metakey { get; set; }
        [ProtoMember(15)]
        public string Metadesc { get; set; }
        [ProtoMember(16)]
        public bool IsMapOpened { get; set; }
        [ProtoMember(17)]
        public bool AloneItemOpened { get; set; }
        [ProtoMember(18)]
        public bool Searchable { get; set; }
        [ProtoMember(19)]
        public int TestTime { get; set; }
        [ProtoMember(20)]
        public int TestTimeLeft { get; set; }
        [ProtoMember(21)]
        public int TestStatus { get; set; }
        [ProtoMember(22)]
        public DateTime? TestDateCompleted { get; set; }
        [ProtoMember(23)]
        public DateTime? TestTakesPartDate { get; set; }
        [ProtoMember(60)]
        public int TestTimePassing { get; set; }

        /// <summary>
        /// ParentCategories, Items and ChildCategories have no ProtoMember tag, so they are not
        /// part of the protobuf contract and must be filled by code after loading.
        /// </summary>
        public ObservableCollection<Galnoria_CategoriesTM> ParentCategories { get; set; }

        public ObservableCollection<Galnoria_ItemsTM>      Items { get; set; }

        public ObservableCollection<Galnoria_CategoriesTM> ChildCategories { get; set; }

        public int NumberUnviewedItems { get
        {
            // Distinct relies on Galnoria_ItemsTM equality to merge an item added to Items more than
            // once.
            int count = Items.Distinct().Count(x => x.IsViewed == false);
            // Recurses into every child category, so a category with 2 unviewed items and children
            // reporting 1 and 3 returns 6. A category that reaches itself through ChildCategories
            // would recurse without end, and setting a collection to null makes this throw.
            int sumChild = ChildCategories.Sum(x => x.NumberUnviewedItems);
            return count + sumChild;
        } }

        /// <summary>
        /// Creating the three collections here means NumberUnviewedItems works on a fresh instance
        /// and returns 0 for it.
        /// </summary>
        public Galnoria_CategoriesTM()
        {
            Items = new ObservableCollection<Galnoria_ItemsTM>();
            ChildCategories = new ObservableCollection<Galnoria_CategoriesTM>();
            ParentCategories = new ObservableCollection<Galnoria_CategoriesTM>();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the collections exist even when item is
        /// null and the fields keep their defaults.
        /// </summary>
        public Galnoria_CategoriesTM(Galnoria_Categories item): this()
        {
            if (item != null)
            {
                Id = item.Id;
                Name = item.Name;
                Description = item.Description;
                ParentId = item.ParentId;
                // The numeric Published value is cast straight to PublishCode, so a number with no
                // matching enum member is kept as an unnamed value without error.
                Published = (PublishCode) item.Published;
                Ordering = item.Ordering;
                CategoryType = item.CategoryType;
                ItemType = item.ItemType;
                Modified = item.Modified;
                PromoCodeId = item.PromoCodeId;
                NotificationId = item.NotificationId;
                TimesOpened = item.TimesOpened;
                SearchAvailable = item.SearchAvailable;
                Metakey = item.Metakey;
                Metadesc = item.Metadesc;
                // The three flags are stored as integers on the entity; only exactly 1 maps to
                // true, and 0 or any other value maps to false.
                AloneItemOpened = item.AloneItemOppened == 1;
                IsMapOpened = item.MapOppened == 1;
                Searchable = item.Searchable == 1;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsPropertyChangedHandled { get { return this.PropertyChanged != null; } }

        /// <summary>
        /// No property setter raises PropertyChanged; bindings update only when a caller passes the
        /// property's name here, for example Refresh("NumberUnviewedItems") after items change.
        /// </summary>
        public void Refresh(string propertyName)
        {
            NotifyPropertyChanged(propertyName);
        }

        private void NotifyPropertyChanged(String propertyName)
        {
            // Without a subscriber the notification is skipped, which avoids invoking a null
            // delegate.
            if (this.IsPropertyChangedHandled)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Link row joining one item to one category, identified by the pair of ids.
    /// </summary>
    [ProtoContract]
    public class Galnoria_Items_CategoriesTM
    {
        [ProtoMember(1)]
        public int ItemId { get; set; }
        [ProtoMember(2)]
        public int CategoryId { get; set; }

        public Galnoria_Items_CategoriesTM() { }

        /// <summary>
        /// A null entity leaves both ids at 0.
        /// </summary>
        public Galnoria_Items_CategoriesTM(Galnoria_Items_Categories item)
        {
            if (item != null)
            {
                ItemId = item.ItemId;
                CategoryId = item.CategoryId;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Galnoria_Items_CategoriesTM item = obj as Galnoria_Items_CategoriesTM;
            if (item == null)
            {
                return false;
            }
            // Two links are equal when both ids match, so the same item-category pair collapses
            // into one entry in a HashSet or Distinct.
            if (ItemId == item.ItemId && CategoryId == item.CategoryId)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Builds the hash from a string such as "12$3" for item 12 and category 3; the
            // separator keeps item 1 with category 23 ("1$23") from producing the same string.
            return (ItemId.ToString() + "$" + CategoryId.ToString()).GetHashCode();
        }
    }
}
