/*
 * ISO date converter whose read and write format is fixed by the constructor argument.
 */
using Newtonsoft.Json.Converters;

namespace DTO.Utils
{
    public class CustomDateTimeConverter : IsoDateTimeConverter
    {
        public CustomDateTimeConverter(string format)
        {
            DateTimeFormat = format;
        }
    }
}
