/*
 * Holds one file attached to an item, with name parts, paths, caption, ordering, a hit counter and
 * a back reference to the owning item.
 */
using System;

namespace DTO.Models
{
    /// <summary>
    /// File row; unlike Galnoria_Images, Type and FullName are integers here.
    /// </summary>
    public class Galnoria_Files
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual Int32 Type { get; set; }
        public virtual Int32 FullName { get; set; }
        public virtual String Name { get; set; }
        public virtual String Ext { get; set; }
        public virtual String Path { get; set; }
        public virtual String FullPath { get; set; }
        public virtual String Caption { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int32 Hits { get; set; }
        /// <summary>
        /// Item mirrors ItemId, and this class does not keep the two consistent.
        /// </summary>
        public virtual Galnoria_Items Item { get; set; }
    }
}
