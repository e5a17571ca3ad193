/*
 * Describes one extra field definition: its identity, display and filter settings, and links to
 * its group, its option list and the values stored for it. Those values are split into separate
 * date, integer and text collections by value type.
 */
using System;
using System.Collections.Generic;

namespace DTO.Models
{
    public class Galnoria_Extra_Fields: IModelItem
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 GroupId { get; set; }
        public virtual String Name { get; set; }
        public virtual String Alias { get; set; }
        public virtual String ImageLabel { get; set; }
        public virtual String Type { get; set; }
        public virtual String FilterType { get; set; }
        public virtual Int32 Published { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int32 Filterable { get; set; }
        public virtual Int32 Searchable { get; set; }
        public virtual Int32 Visibility { get; set; }
        public virtual Int32 SeparateColumn { get; set; }
        /// <summary>
        /// Required and Sortable are Int16 while the other settings are Int32, so assigning an int
        /// to them needs a cast.
        /// </summary>
        public virtual Int16 Required { get; set; }
        public virtual Int16 Sortable { get; set; }
        /// <summary>
        /// ExtraFieldGroup is the object form of GroupId, and this class does not keep the two in
        /// sync.
        /// </summary>
        public virtual Galnoria_Extra_Fields_Groups ExtraFieldGroup { get; set; }
        public virtual IList<Galnoria_Extra_Fields_Values_Date> ExtraFieldValuesDate { get; set; }
        public virtual IList<Galnoria_Extra_Fields_Values_Int> ExtraFieldValuesInt { get; set; }
        public virtual IList<Galnoria_Extra_Fields_Values_Text> ExtraFieldValuesText { get; set; }
        public virtual IList<Galnoria_Extra_Fields_Options> ExtraFieldOptions { get; set; }
    }
}
