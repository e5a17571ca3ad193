/*
 * Carries the outcome of a promo code check as a protobuf message: a validity flag and an error
 * text.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class CheckPromocodeResult
    {
        [ProtoMember(1)]
        public bool IsCorect;

        [ProtoMember(2)]
        public string ErrorMessage;
    }
}
