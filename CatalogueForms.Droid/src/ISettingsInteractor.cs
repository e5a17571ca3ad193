/*
 * Exposes the red-button settings model and a save call that takes no argument.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsInteractor
    {
        SettingsRedButtonModel GetModel();
        void SaveModel();
    }
}
