/*
 * Declares settings storage: read the saved container, save one, or get a default container.
 */
using DTO.Models.Settings;

namespace CatalogueForms
{
    public interface ISettingsDb
    {
        SettingsContainer GetSettings();
        void SaveSettings(SettingsContainer model);
        SettingsContainer GetDefaultSettings();
    }
}
