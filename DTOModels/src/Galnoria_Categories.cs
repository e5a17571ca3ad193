/*
 * Holds one category row with its text, ordering, type codes, counters, and meta key and
 * description text. Every property is virtual, so a subclass can override it.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Categories
    {
        public virtual Int32 Id { get; set; }
        public virtual String Name { get; set; }
        public virtual String Description { get; set; }
        public virtual Int32 ParentId { get; set; }
        /// <summary>
        /// Published, SearchAvailable and Searchable are Int32 values, not booleans, so compare
        /// them numerically.
        /// </summary>
        public virtual Int32 Published { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int32 CategoryType { get; set; }
        public virtual Int32 ItemType { get; set; }

        /// <summary>
        /// ParentCategory is the object form of ParentId, and nothing here keeps the two in sync.
        /// </summary>
        public virtual Galnoria_Categories ParentCategory { get; set; }
        public virtual Int32 PromoCodeId { get; set; }
        public virtual Int32 NotificationId { get; set; }
        public virtual Int32 TimesOpened { get; set; }
        public virtual Int32 CurrentRepeatTimes { get; set; }
        public virtual DateTime Modified { get; set; }
        public virtual Int32 SearchAvailable { get; set; }
        public virtual String Metakey { get; set; }
        public virtual String Metadesc { get; set; }
        public virtual Int32 MapOppened { get; set; }
        public virtual Int32 AloneItemOppened { get; set; }
        public virtual Int32 Searchable { get; set; }
    }
}
