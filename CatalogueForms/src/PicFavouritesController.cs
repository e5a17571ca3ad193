using System.Collections.Generic;
using System.Linq;

namespace CatalogueForms
{
    /// <summary>
    /// Favourite pictures: item id to the ids of its favourite images. Loaded through
    /// Model.FavouritesPicHelper.
    /// </summary>
    public class PicFavouritesController
    {
        public const string FNAME = "picFavourites";
        public const string MODEL_NAME = "picFavouritesModel";

        private static PicFavouritesController instance;

        public static PicFavouritesController Instance
        {
            get { return instance ?? (instance = new PicFavouritesController()); }
        }

        public Dictionary<int, List<int>> Favourites { get; private set; }

        private PicFavouritesController()
        {
            Favourites = (Model.FavouritesPicHelper != null ? Model.FavouritesPicHelper.Load() : null)
                ?? new Dictionary<int, List<int>>();
        }

        public int Count
        {
            get { return Favourites.Values.Sum(t => t.Count); }
        }
    }
}
