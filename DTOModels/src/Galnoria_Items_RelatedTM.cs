/*
 * Links an item to a related item by two ids and serializes only those ids. Equality and hashing
 * use exactly this pair, so duplicate relations collapse in sets and dictionaries.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Items_RelatedTM
    {
        public Galnoria_Items_RelatedTM() { }

        public Galnoria_Items_RelatedTM(Galnoria_Items_Related item)
        {
            if (item != null)
            {
                ItemId = item.ItemId;
                RelatedItemId = item.RelatedItemId;
            }
        }

        [ProtoMember(1)]
        public int ItemId { get; set; }

        [ProtoMember(2)]
        public int RelatedItemId { get; set; }

        /// <summary>
        /// Item and RelatedItem carry no tag and take no part in equality. They are set only
        /// outside this class.
        /// </summary>
        public Galnoria_ItemsTM Item { get; set; }
        public Galnoria_ItemsTM RelatedItem { get; set; }

        #region EQUALITY


        /// <summary>
        /// Two relations are equal when both ItemId and RelatedItemId match. A null or a different
        /// type gives false. Direction counts, so (1, 2) differs from (2, 1).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Galnoria_Items_RelatedTM other = obj as Galnoria_Items_RelatedTM;
            if (other == null)
            {
                return false;
            }

            if (this.ItemId == other.ItemId && this.RelatedItemId == other.RelatedItemId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes the text "ItemId$RelatedItemId", e.g. 5 and 40 give "5$40". The separator keeps
        /// distinct pairs from forming the same text.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.ItemId.ToString() + "$" + this.RelatedItemId.ToString()).GetHashCode();
        }
        #endregion

    }
}
