/*
 * Copies an image attached to an item into a protobuf message, member for member, with tags 1 to
 * 11. It mirrors the file DTO, except that Type and FullName are strings and the last member is a
 * short Exclude flag instead of a hit count. A null source leaves defaults.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_ImagesTM : IModelItem
    {
        public Galnoria_ImagesTM()
        {
        }

        public Galnoria_ImagesTM(Galnoria_Images item)
        {
            if (item != null)
            {
                Id = item.Id;
                ItemId = item.ItemId;
                Type = item.Type;
                FullName = item.FullName;
                Name = item.Name;
                Ext = item.Ext;
                Path = item.Path;
                FullPath = item.FullPath;
                Caption = item.Caption;
                Ordering = item.Ordering;
                Exclude = item.Exclude;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int ItemId { get; set; }

        [ProtoMember(3)]
        public string Type { get; set; }

        [ProtoMember(4)]
        public string FullName { get; set; }

        [ProtoMember(5)]
        public string Name { get; set; }

        [ProtoMember(6)]
        public string Ext { get; set; }

        [ProtoMember(7)]
        public string Path { get; set; }

        [ProtoMember(8)]
        public string FullPath { get; set; }

        [ProtoMember(9)]
        public string Caption { get; set; }

        [ProtoMember(10)]
        public int Ordering { get; set; }

        /// <summary>
        /// A short that is copied straight from the entity. No mapping to bool is done here.
        /// </summary>
        [ProtoMember(11)]
        public short Exclude { get; set; }
    }
}
