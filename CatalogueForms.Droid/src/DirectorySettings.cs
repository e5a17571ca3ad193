namespace CatalogueForms.Droid
{
    /// <summary>
    /// Names of the files that keep the catalogue and the messages between runs.
    /// </summary>
    public static class DirectorySettings
    {
        public const string DataFileName = "catalogue.dat";
        public const string CurrentDataFileName = "catalogue_current.dat";
        public const string MessagesDataFileName = "messages.dat";
        public const string CurrentMessagesDataFileName = "messages_current.dat";
    }
}
