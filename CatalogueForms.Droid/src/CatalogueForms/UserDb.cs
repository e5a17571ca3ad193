/*
 * Persists a UserModel as JSON under one key in its own private shared-preferences file. LoadData
 * returns UserModel.Empty() when the key is missing, when reading fails, or when the stored JSON
 * cannot be parsed; a parse failure also clears the file first. SaveUser serializes the model and
 * overwrites the stored string.
 */
using Android.App;
using Android.Content;
using DTO.Models;
using Newtonsoft.Json;
using System;

namespace CatalogueForms
{
    public class UserDb
    {
        #region Setup

        private const string MODEL_FILE = "USER_FILE";
        private const string MODEL_NAME = "USER_MODEL";

        #endregion

        public UserDb() { }

        public UserModel LoadData()
        {
            try
            {
                var prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
                // Null is returned only when the key was never written, and that case yields an
                // empty model.
                var strModel = prefs.GetString(MODEL_NAME, null);

                if (strModel != null)
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<UserModel>(strModel);
                    }
                    catch (Exception)
                    {
                        //clear
                        try
                        {
                            // Clearing drops every key in USER_FILE, so the corrupt string is not
                            // parsed again on the next load.
                            prefs.Edit().Clear().Commit();
                            return UserModel.Empty();
                        }
                        catch (Exception)
                        {
                            return UserModel.Empty();
                        }
                    }
                }

                return UserModel.Empty();
            }
            catch (Exception)
            {
                return UserModel.Empty();
            }
        }

        public void SaveUser(UserModel model)
        {
            ISharedPreferences prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
            var editor = prefs.Edit();
            editor.PutString(MODEL_NAME, JsonConvert.SerializeObject(model));
            // Commit is synchronous, so the user is stored by the time SaveUser returns.
            editor.Commit();
        }
    }
}
