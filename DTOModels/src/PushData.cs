/*
 * Protobuf-net message carrying the ids for one push and the item, message and map it points to,
 * plus a Notify integer and text.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class PushData
    {
        /// <summary>
        /// The ProtoMember numbers are the wire tags, so renumbering a field makes data serialized
        /// earlier read into the wrong member.
        /// </summary>
        [ProtoMember(1)] public int PushId;
        [ProtoMember(2)] public int ItemId;
        [ProtoMember(3)] public int Notify;
        [ProtoMember(4)] public int MessageId;
        [ProtoMember(5)] public int MapId;
        [ProtoMember(6)] public string Text;
    }

}
