/*
 * Holds a one-column projection and that column's index.
 */
namespace CatalogueForms.Droid
{
    public class ProfileQuery
    {
        public static string[] PROJECTION = new[] {
                "data1"
        };

        public static int NUMBER = 0;
    }
}
