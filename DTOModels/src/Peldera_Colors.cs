/*
 * Named color row holding a value string and a class name string.
 */
namespace DTO.Models
{
    public class Peldera_Colors
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Value { get; set; }
        public virtual string ClassName { get; set; }
    }
}
