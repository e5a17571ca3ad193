/*
 * Extra field group holding only an integer Id and a Name.
 */
using System;

namespace DTO.Models
{
    public class Galnoria_Extra_Fields_Groups: IModelItem
    {
        public virtual Int32 Id { get; set; }
        public virtual String Name { get; set; }
    }
}
