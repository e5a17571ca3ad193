/*
 * One quote line: the quote id, the item's id and name, and a quantity.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Quote_Items
    {
        public virtual Int32 Id { get; set; }
        public virtual Int32 QuoteId { get; set; }
        public virtual Int32 ItemId { get; set; }
        public virtual String ItemName { get; set; }
        public virtual Int32 Quantity { get; set; }
    }
}
