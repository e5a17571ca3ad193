/*
 * Adapts the red-button part of the SettingsController singleton to the repository interface;
 * first use creates the controller, which loads and repairs the stored settings.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class SettingsRedButtonRepository : ISettingsRedButtonRepository
    {
        public SettingsRedButtonRepository()
        {
        }

        public SettingsRedButtonModel GetSettings()
        {
            return SettingsController.Instance.Model.SettingsRedButton;
        }

        public void SaveSettings(SettingsRedButtonModel model)
        {
            SettingsController.Instance.SaveRedButtonModel(model);
        }
    }
}
