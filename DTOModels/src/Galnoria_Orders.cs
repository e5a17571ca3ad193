/*
 * Holds one order header: numbering, dates, totals, payment method, currency, status, and the
 * customer's contact and billing details.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Orders
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 OrderNumber { get; set; }
        public virtual String InvoiceNumber { get; set; }
        public virtual Int32 UserId { get; set; }
        /// <summary>
        /// CreatedDate and InvoiceDate are non-nullable, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime CreatedDate { get; set; }
        public virtual DateTime InvoiceDate { get; set; }
        /// <summary>
        /// Total, GrandTotal and Tax are independent Double values; this class computes none of
        /// them from order lines.
        /// </summary>
        public virtual Double Total { get; set; }
        public virtual Double GrandTotal { get; set; }
        public virtual Double Tax { get; set; }
        public virtual String PaymentMethod { get; set; }
        public virtual String Currency { get; set; }
        public virtual String Status { get; set; }
        public virtual String Email { get; set; }
        public virtual String FirstName { get; set; }
        public virtual String LastName { get; set; }
        public virtual String Company { get; set; }
        public virtual String Position { get; set; }
        public virtual String Address { get; set; }
        public virtual String City { get; set; }
        public virtual String PostCode { get; set; }
        /// <summary>
        /// Country is stored both as text and as CountryId, and nothing here keeps them matched.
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
