/*
 * Protobuf-serializable promocode check result carrying a boolean flag and an error message.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class CheckPromocodeResualt
    {
        [ProtoMember(1)]
        public bool IsCorect;
        [ProtoMember(2)]
        public string ErrorMessage;
    }
}
