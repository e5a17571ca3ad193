/*
 * One producer row with name, alias, description, meta fields, publication state, ordering, and
 * checkout and creation bookkeeping.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Producers
    {
        public virtual Int32 Id { get; set; }
        public virtual String Name { get; set; }
        public virtual String Alias { get; set; }
        public virtual String Description { get; set; }
        public virtual String Metatitle { get; set; }
        public virtual String Metakey { get; set; }
        public virtual String Metadesc { get; set; }
        public virtual Int32 Published { get; set; }
        public virtual Int32 Ordering { get; set; }
        public virtual Int32 CheckedOut { get; set; }
        /// <summary>
        /// CheckedOutTime and Created are non-nullable DateTime values, so unset ones hold
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime CheckedOutTime { get; set; }
        public virtual DateTime Created { get; set; }
        public virtual Int32 CreatedBy { get; set; }
    }
}
