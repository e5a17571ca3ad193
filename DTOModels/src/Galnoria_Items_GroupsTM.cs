/*
 * Links an item to a group by two ids and serializes only those ids. Equality and hashing use
 * exactly this pair, so duplicate links collapse in sets and dictionaries.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Items_GroupsTM
    {
        public Galnoria_Items_GroupsTM() { }

        public Galnoria_Items_GroupsTM(Galnoria_Items_Groups item)
        {
            if (item != null)
            {
                ItemId = item.ItemId;
                GroupId = item.GroupId;
            }
        }

        [ProtoMember(1)]
        public int ItemId { get; set; }
        [ProtoMember(2)]
        public int GroupId { get; set; }
        
        /// <summary>
        /// Item and Group carry no tag and take no part in equality. Both are typed as items and
        /// are set only outside this class.
        /// </summary>
        public Galnoria_ItemsTM Item { get; set; }
        public Galnoria_ItemsTM Group { get; set; }

        #region EQUALITY


        /// <summary>
        /// Two links are equal when both ItemId and GroupId match. A null or a different type gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Galnoria_Items_GroupsTM other = obj as Galnoria_Items_GroupsTM;
            if (other == null)
            {
                return false;
            }

            if (this.ItemId == other.ItemId && this.GroupId == other.GroupId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes the text "ItemId$GroupId", e.g. 12 and 3 give "12$3". The separator keeps 1 and
        /// 23 ("1$23") apart from 12 and 3, and the hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.ItemId.ToString() + "$" + this.GroupId.ToString()).GetHashCode();
        }
        #endregion

    }
}
