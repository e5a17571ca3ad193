/*
 * Copies a text value of an extra field for one item into a protobuf message. It also carries
 * CorrectAnswer and ValueCopy, which are serialized but filled only by code outside the copy
 * constructor. A null source leaves all defaults.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Extra_Fields_Values_TextTM : IModelItem
    {
        public Galnoria_Extra_Fields_Values_TextTM()
        {
        }

        public Galnoria_Extra_Fields_Values_TextTM(Galnoria_Extra_Fields_Values_Text item)
        {
            if (item != null)
            {
                Id = item.Id;
                ItemId = item.ItemId;
                FieldId = item.FieldId;
                Value = item.Value;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int ItemId { get; set; }

        [ProtoMember(3)]
        public int FieldId { get; set; }
        
        /// <summary>
        /// Not copied from the entity, so a freshly converted object has CorrectAnswer 0 and
        /// ValueCopy null.
        /// </summary>
        [ProtoMember(4)]
        public int CorrectAnswer { get; set; }

        [ProtoMember(5)]
        public string Value { get; set; }

        /// <summary>
        /// Tags jump from 5 to 8, which leaves 6 and 7 free. Any new member must not reuse a number
        /// already written to stored data.
        /// </summary>
        [ProtoMember(8)]
        public string ValueCopy { get; set; }

        /// <summary>
        /// Item and Field carry no tag and are never set here, so they are not serialized.
        /// </summary>
        public Galnoria_ItemsTM Item { get; set; }
        public Galnoria_Extra_FieldsTM Field { get; set; }
    }
}
