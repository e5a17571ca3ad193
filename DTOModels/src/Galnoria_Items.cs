/*
 * Holds one catalog item: names and descriptions, prices, address and contact data, coordinates,
 * publication and notification settings, and links to its group, category, images, files and
 * related items. Properties are virtual and carry no logic. Any agreement between a key and its
 * object reference, such as GroupId and Group or CatId and Category, is kept by whatever code
 * fills the object.
 */
using System;
using System.Collections.Generic;

namespace DTO.Models
{
    public class Galnoria_Items
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 ParentId { get; set; }
        public virtual Int32 GroupId { get; set; }
        public virtual Int32 CatId { get; set; }
        public virtual String Name { get; set; }
        public virtual String Description { get; set; }
        public virtual String IntroDesc { get; set; }
        public virtual Double Price { get; set; }
        public virtual Double SpecialPrice { get; set; }
        public virtual String Address { get; set; }
        public virtual String City { get; set; }
        public virtual String PostCode { get; set; }
        public virtual Int32 Country { get; set; }
        public virtual Int32 State { get; set; }
        public virtual String Phone { get; set; }
        public virtual String Fax { get; set; }
        public virtual String Mobile { get; set; }
        public virtual String Website { get; set; }
        public virtual String Email { get; set; }
        public virtual Double Latitude { get; set; }
        public virtual Double Longitude { get; set; }
        public virtual Int32 Available { get; set; }
        public virtual Int32 Published { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int32 IsLastPositionRemembered { get; set; }
        public virtual Int32 IsHorizontalScroll { get; set; }
        public virtual Galnoria_Extra_Fields_Groups Group { get; set; }
        /// <summary>
        /// IsViewed and Notify are the only Boolean properties; other status values such as
        /// Published and Available are Int32.
        /// </summary>
        public virtual Boolean IsViewed { get; set; }
        public virtual IList<Galnoria_Images> Images { get; set; }
        public virtual IList<Galnoria_Files> Files { get; set; }
        /// <summary>
        /// Link rows here compare by ItemId and RelatedItemId, so two links with the same pair
        /// count as one in hashed sets.
        /// </summary>
        public virtual IList<Galnoria_Items_Related> RelatedItems { get; set; }
        public virtual Int32 PromoCodeId { get; set; }
        public virtual Int32 NotificationId { get; set; }
        public virtual Int32 TimesOpened { get; set; }
        public virtual Int32 ContactMe { get; set; }
        public virtual Int32 UsePublicationDates { get; set; }
        public virtual DateTime Modified { get; set; }
        /// <summary>
        /// PublishUp and PublishDown are non-nullable, so an unset date holds DateTime.MinValue.
        /// </summary>
        public virtual DateTime PublishUp { get; set; }
        public virtual DateTime PublishDown { get; set; }
        public virtual Galnoria_Categories Category { get; set; }
        public virtual Boolean Notify { get; set; }
        /// <summary>
        /// CurrentNumberNotifications and NumberNotifications are plain integers, and no bound
        /// between them is enforced here.
        /// </summary>
        public virtual Int32 CurrentNumberNotifications { get; set; }
        public virtual Int32 NumberNotifications { get; set; }
        public virtual String NotificationText { get; set; }
        public virtual Int32 Searchable { get; set; }
    }
}
