/*
 * Template style row: template name, Int16 client id, home, title and parameters, all text except
 * the two ids.
 */
using System;

namespace DTO.Models
{
    public class Template_Styles
    {
        public virtual Int32 Id { get; set; }
        public virtual String Template { get; set; }
        public virtual Int16 ClientId { get; set; }
        public virtual String Home { get; set; }
        public virtual String Title { get; set; }
        public virtual String Params { get; set; }
    }
}
