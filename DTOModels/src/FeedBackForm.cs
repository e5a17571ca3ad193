/*
 * Holds one feedback submission as a protobuf message with tags 1 to 6. Every field is a string,
 * so any field that was not set stays null.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class FeedBackForm
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string Message;
        [ProtoMember(3)]
        public string Phone;
        [ProtoMember(4)]
        public string EmailTo;
        [ProtoMember(5)]
        public string Item;
        [ProtoMember(6)]
        public string EmailFrom;
    }
}
