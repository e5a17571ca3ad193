/*
 * One order line: the ordered item's id and name, its quantity, and cost, base cost, tax, tax rate
 * and total as Double values with no arithmetic linking them here.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Order_Items
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 OrderId { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual String ItemName { get; set; }
        public virtual Int32 Quantity { get; set; }
        public virtual Double Cost { get; set; }
        public virtual Double BaseCost { get; set; }
        public virtual Double Tax { get; set; }
        public virtual Double TaxRate { get; set; }
        public virtual Double Total { get; set; }
    }
}
