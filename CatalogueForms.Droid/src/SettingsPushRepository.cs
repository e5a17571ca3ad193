/*
 * Exposes the push settings held by the shared SettingsController instance: reads return its
 * current model's SettingsPush, and saves are passed to its SavePushModel.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class SettingsPushRepository : ISettingsPushRepository
    {
        public SettingsPushRepository() { }

        public SettingsPushModel GetSettings()
        {
            return SettingsController.Instance.Model.SettingsPush;
        }

        public void SaveSettings(SettingsPushModel model)
        {
            SettingsController.Instance.SavePushModel(model);
        }
    }
}
