/*
 * Link row tying a recipient to an item, compared by value. Equality and hashing use only ItemId
 * and RecipientId, never the Item or Recipient references.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Recipient_Items
    {
        public virtual Int32 RecipientId { get; set; }
        public virtual Int32 ItemId { get; set; }

        public virtual Galnoria_Items Item { get; set; }
        public virtual Recipient Recipient { get; set; }

        // override object.Equals
        public override bool Equals(object obj)
        {         
            if (obj == null)
            {
                return false;
            }
            
            // If parameter cannot be cast to Galnoria_Recipient_Items return false.
            Galnoria_Recipient_Items p = obj as Galnoria_Recipient_Items;
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            if (this.ItemId == p.ItemId && this.RecipientId == p.RecipientId)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // The hash text puts ItemId first, so ItemId 5 with RecipientId 7 hashes "5$7". Equals
            // matches the same two ids, so equal links hash alike.
            return (ItemId.ToString() + "$" + RecipientId.ToString()).GetHashCode();
        }

    }
}
