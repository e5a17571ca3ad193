/*
 * Keeps picture favourites, a map from an int key to a list of ints, as JSON under one key of a
 * private preferences file. Save replaces the stored string with the new one and commits before
 * returning. Load gives null if no string is stored or any step fails. If the string is not valid
 * JSON for this type, the whole file is cleared first.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json;

namespace CatalogueForms.Droid
{
    public class FavouritesPicHelper : ISaveAndLoadPicFavourites
    {
        public void Save(Dictionary<int, List<int>> mFavouritesId)
        {
            ISharedPreferencesEditor editor = ContextHolder.GetContext().GetSharedPreferences(PicFavouritesController.FNAME, FileCreationMode.Private).Edit();
            editor.PutString(PicFavouritesController.MODEL_NAME, JsonConvert.SerializeObject(mFavouritesId));
            editor.Commit();
        }

        public Dictionary<int, List<int>> Load()
        {
            try
            {
                var favoritePrefs = ContextHolder.GetContext().GetSharedPreferences(PicFavouritesController.FNAME, FileCreationMode.Private);
                var favorit = favoritePrefs.GetString(PicFavouritesController.MODEL_NAME, null);
                if (favorit != null)
                {
                    try
                    {
                        // Throws for text that does not match this map shape, for example a value
                        // written by a different type.
                        return JsonConvert.DeserializeObject<Dictionary<int, List<int>>>(favorit);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // After the file is cleared, the next Load finds no string and returns
                            // null.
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
