/*
 * Loads and stores the red-button settings model as one whole object.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsRedButtonRepository
    {
        SettingsRedButtonModel GetSettings();
        void SaveSettings(SettingsRedButtonModel model);
    }
}
