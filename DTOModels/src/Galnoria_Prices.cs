/*
 * One price of an item for one extra field group, keyed by ItemId and GroupId with matching Item
 * and Group references.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Prices
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual Int32 GroupId { get; set; }
        public virtual Double Price { get; set; }
        public virtual Galnoria_Items Item { get; set; }
        public virtual Galnoria_Extra_Fields_Groups Group { get; set; }
    }
}
