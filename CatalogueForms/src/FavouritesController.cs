using System;
using System.Collections.Generic;
using System.Linq;

namespace CatalogueForms
{
    /// <summary>
    /// Favourite items: category id to a list of (item id, sort key), newest key highest. Loaded
    /// and saved through Model.FavouritesHelper.
    /// </summary>
    public class FavouritesController
    {
        public const string FNAME = "favourites";
        public const string MODEL_NAME = "favouritesModel";

        private static FavouritesController instance;

        public static FavouritesController Instance
        {
            get { return instance ?? (instance = new FavouritesController()); }
        }

        public Dictionary<int, List<Tuple<int, int>>> Favourites { get; private set; }

        private FavouritesController()
        {
            Favourites = (Model.FavouritesHelper != null ? Model.FavouritesHelper.Load() : null)
                ?? new Dictionary<int, List<Tuple<int, int>>>();
        }

        public int Count
        {
            get { return Favourites.Values.Sum(t => t.Count); }
        }

        public bool isAddedToFavourites(int categoryId, int itemId)
        {
            return Favourites.ContainsKey(categoryId) && Favourites[categoryId].Any(t => t.Item1 == itemId);
        }

        public void Add(int categoryId, int itemId)
        {
            if (isAddedToFavourites(categoryId, itemId))
                return;
            int key = Favourites.Values.SelectMany(t => t).Select(t => t.Item2).DefaultIfEmpty(0).Max() + 1;
            if (!Favourites.ContainsKey(categoryId))
                Favourites.Add(categoryId, new List<Tuple<int, int>>());
            Favourites[categoryId].Add(new Tuple<int, int>(itemId, key));
            Save();
        }

        public void Remove(int categoryId, int itemId)
        {
            if (!Favourites.ContainsKey(categoryId))
                return;
            Favourites[categoryId].RemoveAll(t => t.Item1 == itemId);
            if (Favourites[categoryId].Count == 0)
                Favourites.Remove(categoryId);
            Save();
        }

        private void Save()
        {
            if (Model.FavouritesHelper != null)
                Model.FavouritesHelper.Save(Favourites);
        }
    }
}
