/*
 * Copies the Id and Name of an extra-field group into a protobuf message. A null source leaves Id
 * 0 and Name null.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Extra_Fields_GroupsTM : IModelItem
    {
        public Galnoria_Extra_Fields_GroupsTM()
        {
        }

        public Galnoria_Extra_Fields_GroupsTM(Galnoria_Extra_Fields_Groups item)
        {
            if (item != null)
            {
                Id = item.Id;
                Name = item.Name;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }
    }
}
