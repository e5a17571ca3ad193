/*
 * Saves and loads picture favourites as a dictionary from int keys to int lists.
 */
using System.Collections.Generic;

namespace CatalogueForms
{
	public interface ISaveAndLoadPicFavourites
	{
        void Save(Dictionary<int, List<int>> mFavouritesId);

        Dictionary<int, List<int>> Load();
	}
}
