using Android.App;
using Android.Content;
using DTO.Models;
using Newtonsoft.Json;
using SharedResources;
using System;

namespace CatalogueForms
{
    /// <summary>
    /// Keeps a single SocialNetwork as JSON in private shared preferences.
    /// </summary>
    public class SocialNetworksDb
    {
        #region Setup

        private const string MODEL_FILE = "SOCIALNETWORKS_FILE";
        private const string MODEL_NAME = "SOCIALNETWORKS_MODEL";

        #endregion

        public SocialNetworksDb() { }

        /// <summary>
        /// Never throws and never returns null. A missing or failing store gives a new
        /// SocialNetwork.
        /// </summary>
        public SocialNetwork Load()
        {
            try
            {
                var prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
                var strModel = prefs.GetString(MODEL_NAME, null);

                if (strModel != null)
                {
                    try
                    {
                        // A stored value that cannot be parsed wipes the whole preferences file,
                        // so the next load starts clean.
                        return JsonConvert.DeserializeObject<SocialNetwork>(strModel);
                    }
                    catch (Exception)
                    {
                        //clear
                        try
                        {
                            prefs.Edit().Clear().Commit();
                            return new SocialNetwork();
                        }
                        catch (Exception)
                        {
                            return new SocialNetwork();
                        }
                    }
                }

                return new SocialNetwork();
            }
            catch (Exception)
            {
                return new SocialNetwork();
            }
        }

        public void Save(SocialNetwork model)
        {
            // When a social login is already stored (a type other than None, or the Error type an
            // empty account has), test results are cleared before the new model is written. The
            // stored value is read again here, so Save costs a Load.
            var storedType = Load().Type;
            if (storedType != SocialNetworksType.None && storedType != SocialNetworksType.Error)
            {
                Model.Instance.ClearTestResults();
            }
            ISharedPreferences prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
            var editor = prefs.Edit();
            editor.PutString(MODEL_NAME, JsonConvert.SerializeObject(model));
            editor.Commit();
        }
    }
}
