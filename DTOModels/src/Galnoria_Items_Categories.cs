using System;

namespace DTO.Models
{
    /// <summary>
    /// Composite-key link row; identity is the pair ItemId and CategoryId.
    /// </summary>
    public class Galnoria_Items_Categories
    {
        public virtual Int32 ItemId  { get; set; }
        public virtual Int32 CategoryId { get; set; }

        // override object.Equals
        public override bool Equals(object obj)
        {
            // See the full list of guidelines at
            //   http://go.microsoft.com/fwlink/?LinkID=85237  
            // and also the guidance for operator== at
            //   http://go.microsoft.com/fwlink/?LinkId=85238

            if (obj == null)
            {
                return false;
            }
            
            // If parameter cannot be cast to Galnoria_Items_Categories return false.
            Galnoria_Items_Categories p = obj as Galnoria_Items_Categories;
            // The object cast makes this a reference null check, whatever operators may exist.
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            if (this.ItemId == p.ItemId && this.CategoryId == p.CategoryId)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hash of "itemId$categoryId"; the separator keeps 1,23 and 12,3 from sharing a key
            // string.
            return (ItemId.ToString() + "$" + CategoryId.ToString()).GetHashCode();
        }
    }
}
