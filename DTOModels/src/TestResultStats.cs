/*
 * Carries five text messages as a protobuf message, one for each score threshold named in its
 * members (25, 50, 75, 94 and 100).
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class TestResultStats
    {
        /// <summary>
        /// The tags run in threshold order, 1 for Text25 through 5 for Text100.
        /// </summary>
        [ProtoMember(1)]
        public string Text25 { get; set; }
        [ProtoMember(2)]
        public string Text50 { get; set; }
        [ProtoMember(3)]
        public string Text75 { get; set; }
        [ProtoMember(4)]
        public string Text94 { get; set; }
        [ProtoMember(5)]
        public string Text100 { get; set; }
    }
}
