/*
 * Copies an extra-field entity into a protobuf-serializable transfer object. Scalar settings are
 * copied one to one. The nested group and each of the four child collections are converted by
 * calling the matching TM copy constructors, so building this object also builds its whole
 * converted subtree. A null source, or the parameterless constructor, leaves every property at its
 * default.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace DTO.Models
{
    [ProtoContract]
    public class Galnoria_Extra_FieldsTM : IModelItem
    {
        /// <summary>
        /// Leaves ExtraFieldGroup and all four lists null rather than empty, so callers must
        /// null-check them before enumerating.
        /// </summary>
        public Galnoria_Extra_FieldsTM()
        {
        }

        public Galnoria_Extra_FieldsTM(Galnoria_Extra_Fields item)
        {
            // With a null source the object keeps the defaults: Id 0, strings null, collections
            // null.
            if (item != null)
            {
                Id = item.Id;
                GroupId = item.GroupId;
                Name = item.Name;
                Alias = item.Alias;
                ImageLabel = item.ImageLabel;
                Type = item.Type;
                FilterType = item.FilterType;
                Published = item.Published;
                Ordering = item.Ordering;
                Filterable = item.Filterable;
                Searchable = item.Searchable;
                Visibility = item.Visibility;
                SeparateColumn = item.SeparateColumn;
                Required = item.Required;
                Sortable = item.Sortable;

                // The group is wrapped only when present; otherwise ExtraFieldGroup stays null
                // instead of holding an empty group.
                if (item.ExtraFieldGroup != null)
                {
                    ExtraFieldGroup = new Galnoria_Extra_Fields_GroupsTM(item.ExtraFieldGroup);
                }

                if (item.ExtraFieldValuesDate != null)
                {
                    // Each Select builds a new list in source order. A null source collection
                    // keeps the target null rather than becoming an empty list, and the same holds
                    // for the three blocks below.
                    ExtraFieldValuesDate = item.ExtraFieldValuesDate.Select(x => new Galnoria_Extra_Fields_Values_DateTM(x)).ToList();
                }

                if (item.ExtraFieldValuesInt != null)
                {
                    ExtraFieldValuesInt = item.ExtraFieldValuesInt.Select(x => new Galnoria_Extra_Fields_Values_IntTM(x)).ToList();
                }

                if (item.ExtraFieldValuesText != null)
                {
                    ExtraFieldValuesText = item.ExtraFieldValuesText.Select(x => new Galnoria_Extra_Fields_Values_TextTM(x)).ToList();
                }

                if (item.ExtraFieldOptions != null)
                {
                    ExtraFieldOptions = item.ExtraFieldOptions.Select(x => new Galnoria_Extra_Fields_OptionsTM(x)).ToList();
                }
            }
        }

        /// <summary>
        /// The tag numbers 1 to 20 define the wire format. Renumbering or reusing a tag breaks
        /// reading data written with the old numbers.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public int GroupId { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Alias { get; set; }

        [ProtoMember(5)]
        public string ImageLabel { get; set; }

        [ProtoMember(6)]
        public string Type { get; set; }

        [ProtoMember(7)]
        public string FilterType { get; set; }

        [ProtoMember(8)]
        public int Published { get; set; }

        [ProtoMember(9)]
        public int Ordering { get; set; }

        [ProtoMember(10)]
        public int Filterable { get; set; }

        [ProtoMember(11)]
        public int Searchable { get; set; }

        [ProtoMember(12)]
        public int Visibility { get; set; }

        [ProtoMember(13)]
        public int SeparateColumn { get; set; }

        /// <summary>
        /// Required and Sortable are short, while the other flag-like settings above are int. The
        /// types must stay assignable from the entity's properties.
        /// </summary>
        [ProtoMember(14)]
        public short Required { get; set; }

        [ProtoMember(15)]
        public short Sortable { get; set; }

        /// <summary>
        /// Serialized as a nested message, so a received field carries its group's Id and Name with
        /// it.
        /// </summary>
        [ProtoMember(16)]
        public Galnoria_Extra_Fields_GroupsTM ExtraFieldGroup { get; set; }

        [ProtoMember(17)]
        public List<Galnoria_Extra_Fields_Values_DateTM> ExtraFieldValuesDate { get; set; }

        [ProtoMember(18)]
        public List<Galnoria_Extra_Fields_Values_IntTM> ExtraFieldValuesInt { get; set; }

        [ProtoMember(19)]
        public List<Galnoria_Extra_Fields_Values_TextTM> ExtraFieldValuesText { get; set; }

        [ProtoMember(20)]
        public List<Galnoria_Extra_Fields_OptionsTM> ExtraFieldOptions { get; set; }
    }
}
