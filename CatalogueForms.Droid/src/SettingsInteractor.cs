/*
 * Caches the red-button settings from the repository at construction and gives them to the
 * presenter, which edits that object in place and calls SaveModel to write it back.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class SettingsInteractor : ISettingsInteractor
    {
        ISettingsRedButtonRepository _mSettingsRedButtonRepository;

        private SettingsRedButtonModel mSettingsModel;
        public SettingsRedButtonModel Model
        {
            get
            {
                if (mSettingsModel == null)
                {
                    GetSettings();
                }
                return mSettingsModel;
            }
            // Assignments are discarded; the getter reloads from the repository only while the
            // cache is null.
            set { }
        }

        public SettingsInteractor()
        {
            _mSettingsRedButtonRepository = new SettingsRedButtonRepository();
            GetSettings();
        }

        void GetSettings()
        {
            mSettingsModel = _mSettingsRedButtonRepository.GetSettings();
        }

        public SettingsRedButtonModel GetModel()
        {
            return Model;
        }

        /// <summary>
        /// Passes the cached instance back so the controller stores it and persists the full
        /// container.
        /// </summary>
        public void SaveModel()
        {
            _mSettingsRedButtonRepository.SaveSettings(mSettingsModel);
        }
    }
}
