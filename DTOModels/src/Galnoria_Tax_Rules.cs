/*
 * Tax rule row linking a tax rate by TaxRateId to a country id and a client type text.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Tax_Rules
    {
       public virtual Int32 Id{ get; set; }
        public virtual Int32 TaxRateId { get; set; }
        public virtual String Name { get; set; }
        public virtual Int32 CountryId { get; set; }
        public virtual String ClientType { get; set; }
    }
}
