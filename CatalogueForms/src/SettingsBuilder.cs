/*
 * Returns fixed configuration values: a database name, an image base address, a local directory
 * path, and the root and hidden category ids. Each getter returns a literal without any lookup.
 */
namespace CatalogueForms
{
    public static class SettingsBuilder
    {

        public static string GetDbName()
        {

            return "elrario";

        }

        public static string GetServerImageAddress()
        {

            return "http://m.catalogue-server.example/media/djcatalog2/images/";

        }

        public static string GetDirectoryName()
        {

            return "/mnt/sdcard/!Catalogue";

        }

        public static int GetRootCategoryId()
        {

            return 0;

        }

        public static int GetHiddenId()
        {

            return 95;

        }

    }
}
