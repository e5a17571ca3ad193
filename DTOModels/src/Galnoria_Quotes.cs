/*
 * One quote header with its creation date and the customer's contact details. It carries the same
 * customer fields as Galnoria_Orders but no totals, status or payment data.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Quotes
    {
        public virtual Int32 Id { get; set; } 
        public virtual Int32 UserId { get; set; }
        public virtual DateTime CreateDate { get; set; }
        public virtual String Email { get; set; }
        public virtual String FirstName { get; set; }
        public virtual String LastName { get; set; }
        public virtual String Company { get; set; }
        public virtual String Position { get; set; }
        public virtual String Address { get; set; }
        public virtual String City { get; set; }
        public virtual String PostCode { get; set; }
        /// <summary>
        /// The Country text and CountryId are separate values, and nothing keeps them matched.
        /// </summary>
        public virtual String Country { get; set; }
        public virtual Int32 CountryId { get; set; }
        public virtual String Phone { get; set; }
        public virtual String Fax { get; set; }
        public virtual String WWW { get; set; }
        public virtual String VatId { get; set; }
        public virtual String CustomerNote { get; set; }
    }
}
