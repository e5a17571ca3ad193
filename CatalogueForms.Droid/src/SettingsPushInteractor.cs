/*
 * Loads push settings from a SettingsPushRepository once, at construction, and hands out that one
 * model instance for editing and saving.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class SettingsPushInteractor : ISettingsPushModel
    {
        ISettingsPushRepository repository;
        DTO.Models.Settings.SettingsPushModel model;

        public SettingsPushInteractor()
        {
            repository = new SettingsPushRepository();
            model = repository.GetSettings();
        }

        public DTO.Models.Settings.SettingsPushModel GetModel()
        {
            return model;
        }

        /// <summary>
        /// Persists the same instance that GetModel returned, including any changes callers made to
        /// it.
        /// </summary>
        public void SaveModel()
        {
            repository.SaveSettings(model);
        }

    }
}
