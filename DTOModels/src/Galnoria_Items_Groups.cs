using System;

namespace DTO.Models
{
    /// <summary>
    /// Composite-key link between an item and a group; Group is typed as an item, not a group row.
    /// </summary>
    public class Galnoria_Items_Groups
    {
        public virtual Int32 ItemId  { get; set; }
        public virtual Int32 GroupId { get; set; }

        public virtual Galnoria_Items Item { get; set; }
        public virtual Galnoria_Items Group { get; set; }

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
            
            // If parameter cannot be cast to Galnoria_Items_Groups return false.
            Galnoria_Items_Groups p = obj as Galnoria_Items_Groups;
            // Reference null check that does not pass through operator overloads.
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            if (this.ItemId == p.ItemId && this.GroupId == p.GroupId)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Built from the same two keys as Equals, so equal pairs share a hash.
            return (ItemId.ToString() + "$" + GroupId.ToString()).GetHashCode();
        }
    }
}
