/*
 * Copies an option of an extra field into a protobuf message with tags 1 to 4. The source entity's
 * Field reference is kept only in memory. A null source leaves all defaults.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Extra_Fields_OptionsTM : IModelItem
    {
        public Galnoria_Extra_Fields_OptionsTM()
        {

        }

        public Galnoria_Extra_Fields_OptionsTM(Galnoria_Extra_Fields_Options item)
        {
            if (item != null)
            {
                Id = item.Id;
                FieldId = item.FieldId;
                Value = item.Value;
                Ordering = item.Ordering;
                ExtraField = item.Field;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int FieldId { get; set; }

        [ProtoMember(3)]
        public string Value { get; set; }

        [ProtoMember(4)]
        public int Ordering { get; set; }

        /// <summary>
        /// Has no ProtoMember tag, so it holds the source entity object in memory but is not
        /// serialized, and it is null after deserialization.
        /// </summary>
        public Galnoria_Extra_Fields ExtraField { get; set; }
    }
}
