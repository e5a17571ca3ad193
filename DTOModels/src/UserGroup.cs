/*
 * Describes a user group as a protobuf message: a title, a guid string and a user id.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class UserGroup
    {
        [ProtoMember(1)]
        public string title { get; set; }
        [ProtoMember(2)]
        public string guid { get; set; }
        [ProtoMember(3)]
        public int usr_id { get; set; }
    }
}
