/*
 * Link row pairing an item with a related item, compared by value. Two links are equal when both
 * ItemId and RelatedItemId match, whatever their object references hold.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Items_Related
    {
        public virtual Int32 ItemId  { get; set; }
        public virtual Int32 RelatedItemId { get; set; }

        public virtual Galnoria_Items Item { get; set; }
        public virtual Galnoria_Items RelatedItem { get; set; }

        // override object.Equals
        public override bool Equals(object obj)
        {         
            if (obj == null)
            {
                return false;
            }
            
            // If parameter cannot be cast to Galnoria_Items_Related return false.
            Galnoria_Items_Related p = obj as Galnoria_Items_Related;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            if (this.ItemId == p.ItemId && this.RelatedItemId == p.RelatedItemId)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash comes from the text ItemId$RelatedItemId, so 3 and 12 give "3$12" while 31
            // and 2 give "31$2". Without the separator, both pairs would be "312".
            return (ItemId.ToString() + "$" + RelatedItemId.ToString()).GetHashCode();
        }
    }
}
