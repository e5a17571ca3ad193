using DTO.Models;

namespace CatalogueForms
{
    /// <summary>
    /// Image addresses of the catalogue and messages servers. The Android project has its own
    /// CatalogueForms.Droid.ImageUtils for bitmaps, so it names this one in full.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// Path/Name.Ext on the main image server, or on the second database's server when
        /// secondDb is true (callers pass true for negative ids).
        /// </summary>
        public static string GetImageUrl(Galnoria_ImagesTM image, bool secondDb = false)
        {
            return (secondDb ? ServerSettings.SecondDbServerImageAddress : ServerSettings.ServerImageAddress)
                + image.Path + "/" + image.Name + "." + image.Ext;
        }

        /// <summary>
        /// A file name is put under the messages server's icons address; an empty name or a full
        /// http(s) address is returned as it is.
        /// </summary>
        public static string GetMessagesIconUrl(string icon)
        {
            if (string.IsNullOrEmpty(icon) || icon.StartsWith("http"))
                return icon;

            return MessagesModel.ServerOptions.IconsAddress + icon;
        }
    }
}
