/*
 * Builds catalog server addresses by joining a base domain, a per-catalog web name and a fixed
 * suffix, and holds paths to shared configuration files relative to the working directory. The two
 * helpers differ only in the suffix they append.
 */
namespace SharedResources
{
    public static class Constants
    {
        public const string CATALOG_DOMAIN_URL = "http://catalogs.example/";
        public const string JOOMLA_BACKEND_URL_PART = "administrator/index.php";
        public const string CATALOG_IMAGES_RELATIVE_FOLDER_PATH = "media/djcatalog2/images/";
        public const string SHARED_FILES_FOLDER_RELATIVE_PATH = "../SharedFiles/";
        /// <summary>
        /// Both paths are const concatenations resolved at compile time, so they begin with "../"
        /// and depend on the process working directory when opened.
        /// </summary>
        public const string HIBERNATE_CFGS_RELATIVE_FOLDER = SHARED_FILES_FOLDER_RELATIVE_PATH + "hibernateCfgs/";
        public const string CATALOGS_XML_FILE_RELATIVE_PATH = SHARED_FILES_FOLDER_RELATIVE_PATH + "catalogs_info.xml";

        /// <summary>
        /// Example: "peldera-books" gives CATALOG_DOMAIN_URL + "peldera-books/media/djcatalog2/images/".
        /// No check is made on the name, so null or empty leaves "//" after the domain.
        /// </summary>
        public static string GetImageServerByCatalogWebName(string catalogWebName)
        {
            return CATALOG_DOMAIN_URL + catalogWebName + "/" + CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        }

        /// <summary>
        /// Example: "welrorel" gives CATALOG_DOMAIN_URL + "welrorel/administrator/index.php". As
        /// with the image helper, the name is not checked.
        /// </summary>
        public static string GetJoomlaUrlByCatalogWebName(string catalogWebName)
        {
            return CATALOG_DOMAIN_URL + catalogWebName + "/" + JOOMLA_BACKEND_URL_PART;
        }
    }
}
