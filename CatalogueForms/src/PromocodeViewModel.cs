/*
 * Submits a code through RegisterUser and reports the result through OnCodeAccepted. Once a code
 * is accepted it is stored in preferences and a model update is started. Between Resume and Pause
 * the view model forwards the model's update and save events. On a save it finds what the promo
 * item leads to: first an item linked through ItemsRelated, otherwise a category holding the promo
 * item. It sets CurrentItem or CurrentCategory and NewItemAdded.
 */
using DTO.Models;

namespace CatalogueForms
{
    public class PromoCodeViewModel : BaseViewModel
    {
        public PromoCodeViewModel()
        {
            NewItemAdded = false;
        }

        public bool NewItemAdded { get; set; }

        public void SetPromoCode(string userCode, string deviceId)
        {
            // OnCodeAccepted(code, result, codeCorect, message) is raised as follows: a null reply
            // or a transport error gives (false, false); a non-empty group list gives (true,
            // true); an empty list gives (true, false, "User not found"). The phone argument is
            // sent as an empty string.
            Model.DataService.RegisterUser(new RequestCallback<System.Collections.Generic.List<UserGroup>>((result) =>
                {
                    if (result == null)
                    {
                        if (OnCodeAccepted != null)
                            OnCodeAccepted(userCode, false, false, null);
                    }
                    else
                    {
                        if (result.Count > 0)
                        {
                            // The code is saved and listeners are told before Update starts. The
                            // refreshed data reaches this view model only later, through the model
                            // events, and only while it is resumed.
                            Model.UserPreference.SetPreferenceString("Promocode", userCode);
                            if (OnCodeAccepted != null)
                                OnCodeAccepted(userCode, true, true, null);
                            Model.Instance.Update(userCode);
                        }
                        else
                        {
                            if (OnCodeAccepted != null)
                                OnCodeAccepted(userCode, true, false, "User not found");
                        }
                    }
                }),
                new ErrorCallback((t) =>
                {
                    if (OnCodeAccepted != null)
                        OnCodeAccepted(userCode, false, false, null);
                }),
                Model.Instance.GCMRegistrationID,
                deviceId,
                userCode,
                "");
        }

        public delegate void OnDataDownloadedDelegate(bool result);
        public event OnDataDownloadedDelegate OnDataDownloaded;
        public event OnDataDownloadedDelegate OnDataSaved;

        public delegate void OnCheckCodeDelegate(string code, bool result, bool codeCorect, string errorMessage);
        public event OnCheckCodeDelegate OnCodeAccepted;

        public void Resume()
        {
            // Model's events are static, so Resume and Pause must be paired; calling Resume twice
            // adds each handler twice.
            Model.OnDataUpdated += Model_Instance_OnDataUpdated;
            Model.OnDataSaved += Model_Instance_OnDataSaved;
        }

        public void Pause()
        {
            Model.OnDataUpdated -= Model_Instance_OnDataUpdated;
            Model.OnDataSaved -= Model_Instance_OnDataSaved;
        }

        private void Model_Instance_OnDataSaved(bool result)
        {
            // Both searches run only when the current PromoCode's Id differs from
            // AppSettings.PromocodeId.
            if (Model.Instance.PromoCode.Id != AppSettings.PromocodeId)
            {
                foreach (var itemRelation in Model.Instance.ItemsRelated)
                {
                    // A relation may point either way. The first item matching either end of the
                    // first matching relation becomes CurrentItem, and CurrentCategory is cleared.
                    if (itemRelation.ItemId == Model.Instance.PromoCode.Id || itemRelation.RelatedItemId == Model.Instance.PromoCode.Id)
                    {
                        foreach (var itemParent in Model.Instance.Items)
                        {
                            if (itemParent.Id == itemRelation.RelatedItemId || itemParent.Id == itemRelation.ItemId)
                            {
                                Model.Instance.CurrentItem = itemParent;
                                Model.Instance.CurrentCategory = null;
                                NewItemAdded = true;
                                break;
                            }
                        }

                        // This breaks the outer loop too once an item is found.
                        if (NewItemAdded)
                        {
                            break;
                        }
                    }
                }

                // NewItemAdded is reset only by the constructor, so after a hit, later saves skip
                // both searches. The fallback ignores the promocode category itself.
                if (!NewItemAdded)
                {
                    foreach (var itemCategory in Model.Instance.ItemsCategories)
                    {
                        if (itemCategory.ItemId == Model.Instance.PromoCode.Id && itemCategory.CategoryId != AppSettings.PromocodeId)
                        {
                            foreach (var cat in Model.Instance.Categories)
                            {
                                if (cat.Id == itemCategory.CategoryId)
                                {
                                    Model.Instance.CurrentCategory = cat;
                                    Model.Instance.CurrentItem = null;
                                    NewItemAdded = true;
                                    break;
                                }
                            }

                            if (NewItemAdded)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // OnDataSaved is raised whether or not anything was found.
            if (OnDataSaved != null)
            {
                OnDataSaved(result);
            }
        }

        private void Model_Instance_OnDataUpdated(bool result)
        {
            if (OnDataDownloaded != null)
                OnDataDownloaded(result);
        }
    }
}
