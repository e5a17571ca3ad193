/*
 * Global parameter stored as a name and a string value.
 */
namespace DTO.Models
{
    public class Peldera_Global_Params
    {
        public virtual int Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string Value { get; set; }
    }
}
