/*
 * Stores favourites as one JSON string in a private preferences file and reads them back. Save
 * serializes the whole dictionary and commits it synchronously. Load returns null when nothing is
 * stored, when the stored text cannot be parsed, or when any other error occurs. A parse failure
 * also wipes that preferences file.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json;

namespace CatalogueForms.Droid
{
    public class FavouritesHelper : ISaveAndLoadFavourites
    {
        public void Save(Dictionary<int, List<Tuple<int, int>>> mFavouritesId)
        {
            ISharedPreferencesEditor editor = ContextHolder.GetContext().GetSharedPreferences(FavouritesController.FNAME, FileCreationMode.Private).Edit();
            // Json.NET writes the int keys as property-name strings and each Tuple as an object
            // with Item1 and Item2 fields.
            editor.PutString(FavouritesController.MODEL_NAME, JsonConvert.SerializeObject(mFavouritesId));
            editor.Commit();
        }

        public Dictionary<int, List<Tuple<int, int>>> Load()
        {
            try
            {
                var favoritePrefs = ContextHolder.GetContext().GetSharedPreferences(FavouritesController.FNAME, FileCreationMode.Private);
                var favorit = favoritePrefs.GetString(FavouritesController.MODEL_NAME, null);
                if (favorit != null)
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<Dictionary<int, List<Tuple<int, int>>>>(favorit);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // Clear empties every key in this preferences file, not just
                            // MODEL_NAME, so data that cannot be parsed is never read again.
                            favoritePrefs.Edit().Clear().Commit();
                            return null;
                        }
                        catch (Exception exc)
                        {
                            return null;
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
