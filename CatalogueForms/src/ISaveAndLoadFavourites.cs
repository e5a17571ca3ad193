/*
 * Saves and loads favourites as a dictionary from int keys to lists of int pairs.
 */
using System;
using System.Collections.Generic;

namespace CatalogueForms
{
	public interface ISaveAndLoadFavourites
	{
        void Save(Dictionary<int, List<Tuple<int,int>>> mFavouritesId);

        Dictionary<int, List<Tuple<int, int>>> Load();
	}
}
