/*
 * Holds per-catalog constants (folders, package names, share links, titles, tracking ids, root
 * categories, database and web names, image servers) plus shared type codes and colour keys. The
 * per-catalog classes reuse member names such as Jalvelin or CatalogsEn, so one catalog's settings
 * are found by taking the same member from each class. Coverage is uneven: a catalog present in
 * one class can be absent or renamed in another, such as Fond appearing as Ssf in ShareLink. All
 * values are const, so C# copies them into every compiled caller, and a change takes effect there
 * only after those callers are rebuilt.
 */
using System;

namespace SharedResources
{
    #region Domain-Specific Resources
    /// <summary>
    /// Codes start at 1, so no member is 0.
    /// </summary>
    public static class CheckPromoCodeError
    {
        public const int IncorrectCode = 1;
        public const int OutOfDate = 2;
        public const int Locked = 3;
    }

    /// <summary>
    /// These paths are relative, with no leading slash. The class has no Test, Branorex, SelviRex
    /// or SelviRexEn entries, which mDirectory has.
    /// </summary>
    public static class mDirectoryIOS
    {
        public const string DirectoryJalvelin = "Library/Caches/Catalog_Jalvelin";
        public const string DirectorySoltemex = "Library/Caches/Catalog_Soltemex";
        public const string DirectoryJalrelix = "Library/Caches/Catalog_Jalrelix";
        public const string DirectoryTours = "Library/Caches/Catalog_Tours";
        public const string DirectoryFond = "Library/Caches/Catalog_Fond";
        public const string DirectoryCylaDex = "Library/Caches/Catalog_cylaDex";
        public const string DirectoryBooks = "Library/Caches/Catalog_Books";
        public const string DirectoryCatalogs = "Library/Caches/Catalog_Catalogs";
        public const string DirectoryCatalogsEn = "Library/Caches/Catalog_CatalogsEn";
    }

    /// <summary>
    /// These paths are absolute and the folder names begin with "!". The Fond folder here is
    /// "!Catalog_NewFond", while mDirectoryIOS uses "Catalog_Fond". SelviRex and SelviRexEn drop
    /// the "Directory" prefix on the member name.
    /// </summary>
    public static class mDirectory
    {
        public const string DirectoryJalvelin = "/mnt/sdcard/!Catalog_Jalvelin";
        public const string DirectorySoltemex = "/mnt/sdcard/!Catalog_Soltemex";
        public const string DirectoryJalrelix = "/mnt/sdcard/!Catalog_Jalrelix";
        public const string DirectoryTours = "/mnt/sdcard/!Catalog_Tours";
        public const string DirectoryFond = "/mnt/sdcard/!Catalog_NewFond";
        public const string DirectoryCylaDex = "/mnt/sdcard/!Catalog_cylaDex";
        public const string DirectoryTest = "/mnt/sdcard/!Catalog_Test";
        public const string DirectoryBooks = "/mnt/sdcard/!Catalog_Books";
        public const string DirectoryCatalogs = "/mnt/sdcard/!Catalog_Catalogs";
        public const string DirectoryCatalogsEn = "/mnt/sdcard/!Catalog_CatalogsEn";
        public const string DirectoryBranorex = "/mnt/sdcard/!Branorex";
        public const string SelviRex = "/mnt/sdcard/!SelviRex";
        public const string SelviRexEn = "/mnt/sdcard/!SelviRex_en";
    }

    /// <summary>
    /// Default and Test hold the same string, so a package name alone cannot tell those two apart.
    /// </summary>
    public static class PackageName
    {
        public const string Default = "by.cyrarel.j_dir";
        public const string Test = "by.cyrarel.j_dir";
        public const string Soltemex = "by.cyrarel.j_dir_soltemex";
        public const string Jalvelin = "by.cyrarel.j_dir_jalvelin";
        public const string Tours = "by.cyrarel.j_dir_tours";
        public const string Jalrelix = "by.cyrarel.j_dir_jalrelix";
        public const string Fond = "by.cyrarel.j_dir_ssf";
        public const string CylaDex = "by.cyrarel.j_dir_cyladex";
        public const string Books = "by.cyrarel.j_dir_books";
        public const string Catalogs = "by.cyrarel.j_dir_catalogs";
        public const string CatalogsEn = "by.cyrarel.j_dir_catalogs_en";
        public const string Branorex = "by.cyrarel.RealEstateCanada";
        public const string SelviRex = "by.cyrarel.selvirex";
        public const string SelviRexEn = "by.cyrarel.selvirex_en";
    }

    /// <summary>
    /// Default is the bare "/c" path with no catalog segment. Soltemex points at the "welrorel"
    /// segment, matching Database.DbWelrorel rather than its own name. Jalvelin, Tours, Books, Test
    /// and SelviRexEn have no entry.
    /// </summary>
    public static class ShareLink
    {
        public const string CylaDex = "http://catalogs.example/c/cyladex";
        public const string Ssf = "http://catalogs.example/c/ssf";
        public const string Soltemex = "http://catalogs.example/c/welrorel";
        public const string Default = "http://catalogs.example/c";
        public const string Catalogs = "http://catalogs.example/c/catalogs";
        public const string CatalogsEn = "http://catalogs.example/c/catalogs_en";
        public const string DemoEn = "http://catalogs.example/c/demo_en";
        public const string Demo = "http://catalogs.example/c/demo";
        public const string Jalrelix = "http://catalogs.example/c/jalrelix";
        public const string Branorex = "http://catalogs.example/c/branorex";
        public const string SelviRex = "http://catalogs.example/c/selvirex";
    }

    /// <summary>
    /// The SelviRexEn title matches the SelviRex title rather than being a separate English text.
    /// </summary>
    public static class Title
    {
        public const String Default = "Каталог";
        public const String Soltemex = "Свадьба";
        public const String Jalvelin = "JALVELIN Machinery";
        public const String Tours = "Туры";
        public const String Jalrelix = "Магазин";
        public const String Fond = "Фонд Инфо";
        public const String CylaDex = "Tour Guide";
        public const String Books = "Книги";
        public const String Catalogs = "PELDERA Каталог";
        public const String CatalogsEn = "PELDERA Catalog";
        public const String Branorex = "Branorex";
        public const String SelviRex = "Парк миниатюр";
        public const String SelviRexEn = "Парк миниатюр";

        /// <summary>
        /// Equals RootCategory.Default, both 0.
        /// </summary>
        public const int ROOT_CATEGORY_ID = 0;
        /// <summary>
        /// Int32.MaxValue is the largest int, so this id differs from
        /// KnownCategoryId.PromoCodeCategoryId (35) and
        /// KnownItemId.PROMOCODE_ID_DISPLAY_DEMO_CATALOG (12).
        /// </summary>
        public const int PROMOCODE_ID = Int32.MaxValue;
    }

    /// <summary>
    /// Default, Jalvelin, Tours, Test and Books all hold "0000", so that value does not identify a
    /// catalog. SelviRexEn has no entry.
    /// </summary>
    public static class TrackingId
    { 
        public const String Default = "0000";
        public const String Soltemex = "UA-XXXXXXXX-4";
        public const String Jalvelin = "0000";
        public const String Tours = "0000";
        public const String Jalrelix = "UA-XXXXXXXX-6";
        public const String Fond = "UA-XXXXXXXX-5";
        public const String CylaDex = "UA-XXXXXXXX-2";
        public const String Test = "0000";
        public const String Books = "0000";
        public const String Catalogs = "UA-XXXXXXXX-7";
        public const String CatalogsEn = "UA-XXXXXXXX-8";
        public const String Branorex = "UA-XXXXXXXX-10";
        public const String SelviRex = "UA-XXXXXXXX-12";
    }

    /// <summary>
    /// Only Jalvelin starts from a category other than 0.
    /// </summary>
    public static class RootCategory
    {
        public const int Default = 0;
        public const int Jalvelin = 2;
        public const int Soltemex = 0;
        public const int Jalrelix = 0;
        public const int Tours = 0;
        public const int Fond = 0;
        public const int CylaDex = 0;
        public const int Test = 0;
        public const int Books = 0;
        public const int Catalogs = 0;
        public const int CatalogsEn = 0;
        public const int Branorex = 0;
        public const int SelviRex = 0;
        public const int SelviRexEn = 0;
    }

    /// <summary>
    /// Pairs by member name with ColorNames. For example, MainColor maps key "b001" to "#1974A9".
    /// TextColor2 and TextColor2Pressed share "#289ED7", so the pressed state shows no change.
    /// BackgroundColor, SearchColor and TextColor are all white.
    /// </summary>
    public static class StandardColor
    {
        public const string MainColor = "#1974A9";
        public const string BackgroundColor = "#FFFFFF";
        public const string SearchColor = "#FFFFFF";
        public const string SearchBackgroundColor = "#E8E8E8";
        public const string MainTextColor = "#000000";
        public const string ImageSliderPagination = "#E8E8E8";
        public const string TextColor = "#FFFFFF";
        public const string TextColorPressed = "#0D3E5B";
        public const string TextColor2 = "#289ED7";
        public const string TextColor2Pressed = "#289ED7";
    }

    /// <summary>
    /// In the text keys, the "_0" and "_1" suffixes split one colour into its normal and pressed
    /// forms: "t001_0" and "t001_1" for TextColor, "t002_0" and "t002_1" for TextColor2.
    /// </summary>
    public static class ColorNames
    {
        public const string BackgroundColor = "b000";
        public const string MainColor = "b001";
        public const string SearchBackgroundColor = "b003";
        public const string SearchColor = "b004";
        public const string MainTextColor = "t000";
        public const string ImageSliderPagination = "t003";
        public const string TextColor = "t001_0";
        public const string TextColorPressed = "t001_1";
        public const string TextColor2 = "t002_0";
        public const string TextColor2Pressed = "t002_1";
    }
    #endregion

    #region General Resources
    /// <summary>
    /// Each value is set explicitly, so casting an int from 0 to 2 gives these members. Casting any
    /// other int still succeeds in C# and gives an unnamed enum value, so callers must check the
    /// range themselves.
    /// </summary>
    public enum PublishCode
    {
        Unpublished = 0,
        Published = 1,
        Removed = 2
    }

    /// <summary>
    /// Database names do not always equal the catalog web name: "welrorel" matches, but "soc-fond"
    /// pairs with the web name "peldera-ssf".
    /// </summary>
    public static class Database
    {
        #region Database Name
        /// <summary>
        /// DbDemoCatalog is "demo", while CatalogWebName.DemoCatalog is "peldera_demo", so the demo
        /// catalog too needs both names kept apart.
        /// </summary>
        public const String DbJalvelin = "jalvelin";
        public const String DbWelrorel = "welrorel";
        public const String DbJalrelix = "jalrelix";
        public const String DbTours = "tours";
        public const String DbFond = "soc-fond";
        public const String DbCylaDex = "cyladex";
        public const String DbTest = "test";
        public const String DbBooks = "books";
        public const String DbCatalogs = "catalogs";
        public const String DbCatalogsEn = "catalogs_en";
        public const String DbDemoCatalog = "demo";
        public const String DbDemoCatalogEn = "demo_en";
        public const String DbBranorex = "branorex";
        public const String DbSelviRex = "selvirex";
        public const String DbSelviRexEn = "selvirex_en";
        #endregion
    }

    /// <summary>
    /// Ids 33 to 38 run consecutively. ShowAfter (403) and RepeatTimes (404) share this class but
    /// sit well outside that run.
    /// </summary>
    public static class KnownCategoryId
    {
        public const int ContactsCategoryId = 33;
        public const int NotificationCategoryId = 34;
        public const int PromoCodeCategoryId = 35;
        public const int AboutCategoryId = 36;
        public const int StoresCategoryId = 37;
        public const int GoodsCategoryId = 38;
        public const int ShowAfter = 403;
        public const int RepeatTimes = 404;
    }

    public static class KnownItemId
    {
        public const int PROMOCODE_ID_DISPLAY_DEMO_CATALOG = 12;
    }

    /// <summary>
    /// Values 1 to 4 match ItemType by name and number, but 5 differs: here it is TextOnBottom, in
    /// ItemType it is DetailedText. A number must therefore be read against the right class.
    /// Favourites is -1 here, 10 in ItemType and -123456 in CategoryId.
    /// </summary>
    public static class CategoryType
    {
        public const int ImageOnBackground = 1;
        public const int ImageOnLeft = 2;
        public const int Text = 3;
        public const int TextHtml = 4;
        public const int TextOnBottom = 5;
        public const int SimpleText = 6;
        public const int Favourites = -1;
    }

    public static class ItemType
    {
        public const int ImageOnBackground = 1;
        public const int ImageOnLeft = 2;
        public const int Text = 3;
        public const int TextHtml = 4;
        public const int DetailedText = 5;
        public const int ImagesColumn1 = 6;
        public const int ImagesColumn2 = 7;
        public const int ImagesColumn3 = 8;
        public const int DetailedItemInfo = 9;
        public const int Favourites = 10;
        public const int Answer = 11;
    }

    public static class CategoryId
    {
        /// <summary>
        /// Being negative, it cannot equal ROOT_CATEGORY_ID (0) or any KnownCategoryId value.
        /// </summary>
        public const int Favourites = -123456;
    }

    public static class ImageServer
    {
        /// <summary>
        /// Each entry equals Constants.GetImageServerByCatalogWebName for its web name, but is
        /// fixed at compile time. For example, ServerJalvelin is that method's result for
        /// CatalogWebName.Jalvelin, "peldera-jalvelin". SelviRex and SelviRexEn drop the "Server"
        /// prefix and have no CatalogWebName entry.
        /// </summary>
        public const string ServerJalvelin = Constants.CATALOG_DOMAIN_URL + "peldera-jalvelin/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerJalrelix = Constants.CATALOG_DOMAIN_URL + "peldera-jalrelix100/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerWelrorel = Constants.CATALOG_DOMAIN_URL + "welrorel/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerTours = Constants.CATALOG_DOMAIN_URL + "peldera-tours/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerFond = Constants.CATALOG_DOMAIN_URL + "peldera-ssf/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerCylaDex = Constants.CATALOG_DOMAIN_URL + "cyladex/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerTest = Constants.CATALOG_DOMAIN_URL + "peldera-test/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerBooks = Constants.CATALOG_DOMAIN_URL + "peldera-books/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerCatalogs = Constants.CATALOG_DOMAIN_URL + "peldera-catalogs/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerCatalogsEn = Constants.CATALOG_DOMAIN_URL + "peldera-catalogs_en/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        /// <summary>
        /// Uses "peldera-demo" with a hyphen, while CatalogWebName.DemoCatalog is "peldera_demo" with an
        /// underscore, so the two do not produce the same URL.
        /// </summary>
        public const string ServerDemo = Constants.CATALOG_DOMAIN_URL + "peldera-demo/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        /// <summary>
        /// Like ServerDemo, this uses a hyphen ("peldera-demo_en"), while
        /// CatalogWebName.DemoCatalogEn is "peldera_demo_en".
        /// </summary>
        public const string ServerDemoEn = Constants.CATALOG_DOMAIN_URL + "peldera-demo_en/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string ServerBranorex = Constants.CATALOG_DOMAIN_URL + "peldera-branorex/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string SelviRex = Constants.CATALOG_DOMAIN_URL + "peldera-selvirex/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
        public const string SelviRexEn = Constants.CATALOG_DOMAIN_URL + "peldera-selvirex_en/" + Constants.CATALOG_IMAGES_RELATIVE_FOLDER_PATH;
    }

    /// <summary>
    /// These stop at the catalog folder with a trailing slash.
    /// Constants.GetJoomlaUrlByCatalogWebName("peldera-selvirex") also appends
    /// "administrator/index.php", so the two give different strings.
    /// </summary>
    public static class JoomlaAddress
    {
        public const string SelviRex = Constants.CATALOG_DOMAIN_URL + "peldera-selvirex/";
        public const string SelviRexEn = Constants.CATALOG_DOMAIN_URL + "peldera-selvirex_en/";
    }

    public static class SearchType
    {
        /// <summary>
        /// These are plain levels, not bit flags. WithDescription | WithExtraFields is 2 | 3 = 3,
        /// which is WithExtraFields, not 4, so the combined mode must be chosen by its own value.
        /// </summary>
        public const int Disabled = 0;
        public const int Standard = 1;
        public const int WithDescription = 2;
        public const int WithExtraFields = 3;
        public const int WithDescriptionAndExtraFields = 4;
    }

    public static class FieldType
    {
        /// <summary>
        /// The values are lowercase. C# string == compares case-sensitively, so "Email" would not
        /// match Email.
        /// </summary>
        public const string CheckBox = "checkbox";
        public const string Email = "email";
        public const string Phone = "phone";
        public const string Url = "url";
    }

    public static class XmlCatalogVariablesTagNames
    {
        public const String ID_TAG_NAME = "id";
        /// <summary>
        /// The tag is "catalogWebName", not "url", and its content pairs with the values in
        /// CatalogWebName.
        /// </summary>
        public const String URL_TAG_NAME = "catalogWebName";
        public const String DB_TAG_NAME = "dbName";
        public const String DESCRIPTION_TAG_NAME = "description";
        public const String APPSTORE_REFERENCE_TAG_NAME = "appStore";
        public const String GOOGLEPLAY_REFERENCE_TAG_NAME = "googlePlay";
    }

    /// <summary>
    /// Jalvelin's web name "peldera-jalvelin" differs from its database name "jalvelin", so one cannot
    /// stand in for the other.
    /// </summary>
    public static class CatalogWebName
    {
        public const String Jalvelin = "peldera-jalvelin";
        public const String Jalrelix = "peldera-jalrelix100";
        /// <summary>
        /// Welrorel and CylaDex lack the "peldera-" prefix that the other web names carry.
        /// </summary>
        public const String Welrorel = "welrorel";
        public const String Tours = "peldera-tours";
        public const String Fond = "peldera-ssf";
        public const String CylaDex = "cyladex";
        public const String Test = "peldera-test";
        public const String Books = "peldera-books";
        public const String Catalogs = "peldera-catalogs";
        public const String CatalogsEn = "peldera-catalogs_en";
        /// <summary>
        /// The two demo names use underscores where the other web names use a hyphen after
        /// "peldera".
        /// </summary>
        public const String DemoCatalog = "peldera_demo";
        public const String DemoCatalogEn = "peldera_demo_en";
        public const String Branorex = "peldera-branorex";
    }
    #endregion
}
