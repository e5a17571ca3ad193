/*
 * Stores one integer value of an extra field for one item, with the raw ItemId and FieldId keys
 * and the matching object references.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Extra_Fields_Values_Int: IModelItem
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual Int32 FieldId { get; set; }
        public virtual Int32 Value { get; set; }
        
        public virtual Galnoria_Items Item { get; set; }
        public virtual Galnoria_Extra_Fields Field { get; set; }
    }
}
