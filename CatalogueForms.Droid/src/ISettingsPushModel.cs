/*
 * Internal contract that returns the push settings model and saves it without taking an argument.
 */
using DTO.Models;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    interface ISettingsPushModel
    {
        SettingsPushModel GetModel();
        void SaveModel();
    }
}
