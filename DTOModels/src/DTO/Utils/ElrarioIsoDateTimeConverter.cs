/*
 * Inherits the lenient date reading of BadDateFixingConverter unchanged and adds nothing.
 */
using Newtonsoft.Json;

namespace DTO.Utils
{
    public class ElrarioIsoDateTimeConverter : BadDateFixingConverter
    { }
}
