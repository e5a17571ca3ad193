/*
 * Copies a date value of an extra field for one item into a protobuf message. It links the item
 * and the field by ItemId and FieldId. A null source leaves Id 0 and Value at DateTime.MinValue.
 */
using ProtoBuf;
using System;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Extra_Fields_Values_DateTM : IModelItem
    {
        public Galnoria_Extra_Fields_Values_DateTM()
        {
        }

        public Galnoria_Extra_Fields_Values_DateTM(Galnoria_Extra_Fields_Values_Date item)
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

        [ProtoMember(4)]
        public DateTime Value { get; set; }

        /// <summary>
        /// Item and Field carry no tag and are never set by the copy constructor. They stay null
        /// unless assigned elsewhere and are not serialized.
        /// </summary>
        public Galnoria_ItemsTM Item { get; set; }
        public Galnoria_Extra_FieldsTM Field { get; set; }
    }
}
