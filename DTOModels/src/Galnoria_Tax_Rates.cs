/*
 * Tax rate row: an id, a name and a Double Value.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Tax_Rates
    {
        public virtual Int32 Id { get; set; }
        public virtual String Name { get; set; }
        public virtual Double Value { get; set; }
    }
}
