/*
 * Copies a template style record into a protobuf message with tags 1 to 6. A null source leaves Id
 * 0, ClientId 0 and the strings null.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Template_StylesTM
    {
        public Template_StylesTM()
        {
        }

        public Template_StylesTM(Template_Styles item)
        {
            if (item != null)
            {
                Id = item.Id;
                Template = item.Template;
                ClientId = item.ClientId;
                Home = item.Home;
                Title = item.Title;
                Params = item.Params;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Template { get; set; }

        /// <summary>
        /// ClientId is a short, so it must stay assignable from the entity's ClientId.
        /// </summary>
        [ProtoMember(3)]
        public short ClientId { get; set; }

        [ProtoMember(4)]
        public string Home { get; set; }

        [ProtoMember(5)]
        public string Title { get; set; }

        /// <summary>
        /// Params is copied as an opaque string. Nothing here parses it.
        /// </summary>
        [ProtoMember(6)]
        public string Params { get; set; }
    }
}
