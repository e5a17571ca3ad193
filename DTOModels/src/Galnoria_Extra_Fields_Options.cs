/*
 * One selectable option of an extra field, ordered by Ordering and linked through both FieldId and
 * the Field reference.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Extra_Fields_Options: IModelItem
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 FieldId { get; set; }
        public virtual String Value { get; set; }
        public virtual Int32 Ordering { get; set; }
        
        public virtual Galnoria_Extra_Fields Field { get; set; }
    }
}
