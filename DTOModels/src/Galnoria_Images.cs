/*
 * Holds one image of an item with type and name as strings, paths, caption, ordering, an Int16
 * Exclude value and a back reference to the owning item.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Images: IModelItem
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual String Type { get; set; }
        public virtual String FullName { get; set; }
        public virtual String Name { get; set; }
        public virtual String Ext { get; set; }
        public virtual String Path { get; set; }
        public virtual String FullPath { get; set; }
        public virtual String Caption { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int16 Exclude { get; set; }
        /// <summary>
        /// Item mirrors ItemId, and this class does not keep the two consistent.
        /// </summary>
        public virtual Galnoria_Items Item { get; set; }
    }
}
