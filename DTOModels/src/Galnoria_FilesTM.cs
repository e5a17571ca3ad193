/*
 * Copies a file record attached to an item into a protobuf message, member for member, with tags 1
 * to 11. A null source leaves numbers 0 and strings null. Unlike the image DTO it does not
 * implement IModelItem, and its Type and FullName are int rather than string.
 */
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_FilesTM
    {
        public Galnoria_FilesTM()
        {
        }

        public Galnoria_FilesTM(Galnoria_Files item)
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
                Hits = item.Hits;
            }
        }

        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int ItemId { get; set; }

        [ProtoMember(3)]
        public int Type { get; set; }

        /// <summary>
        /// Typed int, unlike the string FullName in Galnoria_ImagesTM. The assignment in the copy
        /// constructor compiles only because the entity's value is assignable to int.
        /// </summary>
        [ProtoMember(4)]
        public int FullName { get; set; }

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
        /// Hits is copied as-is. Nothing in this class counts or changes it.
        /// </summary>
        [ProtoMember(11)]
        public int Hits { get; set; }
    }
}
