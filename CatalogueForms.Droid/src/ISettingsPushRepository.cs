/*
 * Loads and stores the push settings model as one whole object.
 */
using DTO.Models;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsPushRepository
    {
        SettingsPushModel GetSettings();
        void SaveSettings(SettingsPushModel model);
    }
}
