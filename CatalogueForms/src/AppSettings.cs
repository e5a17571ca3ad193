using System.Collections.Generic;
using SharedResources;

namespace CatalogueForms
{
    /// <summary>
    /// The build's settings in one place, each read from where its value already stands.
    /// </summary>
    public static class AppSettings
    {
        public static readonly int RootCategoryId = SettingsBuilder.GetRootCategoryId();
        public static readonly int HiddenId = SettingsBuilder.GetHiddenId();
        public const int PromocodeId = Title.PROMOCODE_ID;
        public const int FavouritesId = CategoryId.Favourites;
        /// <summary>
        /// The drawer's Update entry; no catalogue row has this id.
        /// </summary>
        public const int RefreshId = -1;
        /// <summary>
        /// The settings entry; item 72 gives its title.
        /// </summary>
        public const int SettingsId = 72;
        public const bool FavouritesEnabled = true;
        public const bool SearchInItem = true;
        public const bool ReturnToMainActivity = false;
        public static readonly List<int> ItemsWithSounds = new List<int> { 201 };

        public const string AppTitle = Title.Default;
        public const string PackageName = SharedResources.PackageName.Default;
        public const string ShareLink = SharedResources.ShareLink.Default;
        public const string TrackingId = SharedResources.TrackingId.Default;

        /// <summary>
        /// ColorFactory.GetColor codes of the drawer's header: background, text, pressed text.
        /// </summary>
        public const int DrawerHeaderBG = 1;
        public const int DrawerHeader = 6;
        public const int DrawerHeaderActive = 7;

        /// <summary>
        /// Set by the platform at start.
        /// </summary>
        public static string DeviceId { get; set; }

        public static string GCMId
        {
            get { return Model.Instance.GCMRegistrationID; }
        }
    }
}
