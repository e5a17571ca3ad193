/*
 * Stores a SettingsContainer as one JSON string under a single key in a private Android
 * shared-preferences file, and builds a default container when nothing usable is stored.
 * GetSettings reads the string and deserializes it; if parsing fails it wipes the preferences file
 * and falls back to GetDefaultSettings, and any other read failure falls back to defaults too.
 * SaveSettings serializes the whole container and commits it, replacing what was stored. All three
 * methods get their Android context from Droid.ContextHolder, so it must be set before they are
 * called.
 */
using Android.App;
using Android.Content;
using DTO.Models;
using DTO.Models.Settings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace CatalogueForms
{
    public class SettingsDb : ISettingsDb
    {
        #region Setup

        /// <summary>
        /// Name of the shared-preferences file; MODEL_NAME is the one key inside it that holds the
        /// JSON.
        /// </summary>
        private const string MODEL_FILE = "SETTINGS_FILE";
        private const string MODEL_NAME = "SETTINGS_MODEL";

        #endregion


        public SettingsDb() { }

        public SettingsContainer GetSettings()
        {
            try
            {
                var prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
                // A null default means an absent key, which leads straight to the defaults below.
                var strModel = prefs.GetString(MODEL_NAME, null);

                if (strModel != null)
                {
                    try
                    {
                        return JsonConvert.DeserializeObject<SettingsContainer>(strModel);
                    }
                    catch (Exception)
                    {
                        //clear
                        try
                        {
                            // Clear removes every key in this preferences file, so one unreadable
                            // JSON string resets all stored settings before the defaults are
                            // returned.
                            prefs.Edit().Clear().Commit();
                            return GetDefaultSettings();
                        }
                        catch (Exception)
                        {
                            return GetDefaultSettings();
                        }
                    }
                }

                return GetDefaultSettings();
            }
            catch (Exception)
            {
                return GetDefaultSettings();
            }
        }

        public void SaveSettings(SettingsContainer model)
        {
            ISharedPreferences prefs = Droid.ContextHolder.GetContext().GetSharedPreferences(MODEL_FILE, FileCreationMode.Private);
            var editor = prefs.Edit();
            editor.PutString(MODEL_NAME, JsonConvert.SerializeObject(model));
            // Commit writes synchronously and blocks until the value is on disk.
            editor.Commit();
        }

        public SettingsContainer GetDefaultSettings()
        {
            var pushModel = new SettingsPushModel();
            // The lists are filled only when the new SettingsPushModel leaves them null: nine
            // start times, all 22:00.
            if (pushModel.DaysStart == null)
            {
                pushModel.DaysStart = new List<TimeSpan>()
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
            }

            if (pushModel.DaysEnd == null)
            {
                // Nine end times: entries six, seven and nine are 10:00 and the rest 08:00.
                pushModel.DaysEnd = new List<TimeSpan>()
                {
                    new TimeSpan(8,0,0),
                    new TimeSpan(8,0,0),
                    new TimeSpan(8,0,0),
                    new TimeSpan(8,0,0),
                    new TimeSpan(8,0,0),
                    new TimeSpan(10,0,0),
                    new TimeSpan(10,0,0),
                    new TimeSpan(8,0,0),
                    new TimeSpan(10,0,0),
                };
            }

            if (pushModel.IsAffectDay == null)
            {
                // Nine flags, all false.
                pushModel.IsAffectDay = new List<bool>()
                {
                    false, false, false, false, false, false, false, false, false
                };
            }

            // PeriodType and the seven Regions flags are set on every call, unlike the lists
            // above, which are set only when null.
            pushModel.PeriodType = DayPeriodType.SINGLE;
            pushModel.Regions = new List<bool>()
            {
                true,true,true,true,true,true,true
            };

            var redButtonModel = new SettingsRedButtonModel();
            redButtonModel.IsCallElrario = true;
            redButtonModel.RedButtonType = RedButtonTypeEnum.CALL_ELRARIO;
            // The predefined SMS text comes from a string resource, so this call also needs the
            // context holder to be set.
            redButtonModel.SmsTextPredefined = Droid.ContextHolder.GetContext().GetString(Droid.Resource.String.subscribe_sms);
            redButtonModel.SimNum = SimNumEnum.sim1;

            return new SettingsContainer()
            {
                SettingsRedButton = redButtonModel,
                SettingsPush = pushModel
            };
        }

    }
}
