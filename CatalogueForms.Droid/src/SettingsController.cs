/*
 * Keeps the app's whole settings container in one lazily created instance, loaded from the
 * settings store on first access. The constructor fills in defaults for push and red-button
 * settings that are missing or out of range, saving after each repair, so readers of Model get a
 * completed container. Changes come in by assigning Model or through the two Save methods, and
 * each of them writes the entire container back to the store, not only the part that changed.
 */
using DTO.Models.Settings;
using System;
using System.Collections.Generic;

namespace CatalogueForms.Droid
{
    public class SettingsController
    {
        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static SettingsController mInstance;
        ISettingsDb mSettingsDb;
        private SettingsContainer mModel;
        public SettingsContainer Model
        {
            get { return mModel; }
            // Assigning replaces the held container and persists it at once.
            set
            {
                mModel = value;
                mSettingsDb.SaveSettings(mModel);
            }
        }

        public static SettingsController Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new SettingsController();
                }
                return mInstance;
            }
        }

        private SettingsController()
        {
            mSettingsDb = new SettingsDb();
            mModel = mSettingsDb.GetSettings();
            if (mModel.SettingsPush == null)
            {
                mModel.SettingsPush = new SettingsPushModel();
            }
            // A stored WEEKDAYS period becomes SINGLE on every load, and the push model is saved
            // even when nothing else changed.
            if (mModel.SettingsPush.PeriodType == DayPeriodType.WEEKDAYS)
            {
                mModel.SettingsPush.PeriodType = DayPeriodType.SINGLE;
            }
            SavePushModel(mModel.SettingsPush);
            if (mModel.SettingsPush.DaysStart == null)
            {
                // Nine start times, all 22:00, used only when none were stored.
                mModel.SettingsPush.DaysStart = new List<TimeSpan>()
            {
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0),
                new TimeSpan(22,0,0)
            };
                SavePushModel(mModel.SettingsPush);
            }
            if(mModel.SettingsPush.DaysEnd == null)
            {
                // Nine end times paired by position with the start list: 8:00 everywhere except
                // positions 5, 6 and 8, which get 10:00.
                mModel.SettingsPush.DaysEnd = new List<TimeSpan>()
            {
                new TimeSpan(8,0,0),
                new TimeSpan(8,0,0),
                new TimeSpan(8,0,0),
                new TimeSpan(8,0,0),
                new TimeSpan(8,0,0),
                new TimeSpan(10,0,0),
                new TimeSpan(10,0,0),
                new TimeSpan(8,0,0),
                new TimeSpan(10,0,0)
            };
                SavePushModel(mModel.SettingsPush);
            }
            if (mModel.SettingsPush.IsAffectDay == null)
            {
                mModel.SettingsPush.IsAffectDay = new List<bool>()
            {
                false,
                false,
                false,
                false,
                false,
                false,
                false,
                false,
                false,
            };
                SavePushModel(mModel.SettingsPush);
            }
            if (mModel.SettingsPush.Regions == null)
            {
                // Seven entries, all enabled by default, while the other push lists have nine.
                mModel.SettingsPush.Regions = new List<bool>()
                {
                    true,true,true,true,true,true,true
                };
                SavePushModel(mModel.SettingsPush);
            }

            // A blank or whitespace-only SMS text is replaced by a localized resource string, so
            // the context from ContextHolder must be available when the controller is first
            // created.
            if (string.IsNullOrWhiteSpace(mModel.SettingsRedButton.SmsTextPredefined))
            {
                mModel.SettingsRedButton.SmsTextPredefined = ContextHolder.GetContext().GetString(Resource.String.txt_test_message);
                SaveRedButtonModel(mModel.SettingsRedButton);
            }

            // Catches stored values that match no RedButtonTypeEnum member and falls back to
            // NOTHING.
            if (!Enum.IsDefined(typeof(RedButtonTypeEnum), mModel.SettingsRedButton.RedButtonType))
            {
                mModel.SettingsRedButton.RedButtonType = RedButtonTypeEnum.NOTHING;
                SaveRedButtonModel(mModel.SettingsRedButton);
            }
        }

        /// <summary>
        /// Swaps in the red-button part and writes the whole container; SettingsRedButtonRepository
        /// routes its saves here.
        /// </summary>
        public void SaveRedButtonModel(SettingsRedButtonModel model)
        {
            mModel.SettingsRedButton = model;
            mSettingsDb.SaveSettings(mModel);
        }

        public void SavePushModel(SettingsPushModel model)
        {
            mModel.SettingsPush = model;
            mSettingsDb.SaveSettings(mModel);
        }
    }
}
