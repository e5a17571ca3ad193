/*
 * Plain holder of a test identifier, not marked for protobuf serialization.
 */
namespace DTO.Models
{
    public class Test
    {
        public int TestId { get; set; }
        public Test()
        {
        }
    }
}
