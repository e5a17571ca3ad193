using SharedResources;

namespace CatalogueForms
{
    /// <summary>
    /// The catalogue database and its image hosts.
    /// </summary>
    public static class ServerSettings
    {
        public static readonly string dbName = SettingsBuilder.GetDbName();
        public static readonly string ServerImageAddress = SettingsBuilder.GetServerImageAddress();
        /// <summary>
        /// Images of the second database (items and categories with negative ids).
        /// </summary>
        public static readonly string SecondDbServerImageAddress = ImageServer.ServerDemo;
    }
}
