/*
 * Plain settings objects without protobuf attributes, with one container holding a push-settings
 * part and a red-button part, each defined here alongside the enums they use.
 */
using System;
using System.Collections.Generic;

namespace DTO.Models.Settings
{
    public class SettingsContainer
    {
        public SettingsPushModel SettingsPush { set; get; }
        public SettingsRedButtonModel SettingsRedButton { set; get; }
    }

    public class SettingsPushModel
    {
        public bool IsAffectMessages = false;
        public bool IsAffectMap = false;

        /// <summary>
        /// DayPeriodType has no zero member, so an unassigned PeriodType holds 0, matching neither
        /// WEEKDAYS nor SINGLE.
        /// </summary>
        public DayPeriodType PeriodType;

        /// <summary>
        /// None of the list fields has an initializer, so each stays null until a caller assigns
        /// it.
        /// </summary>
        public List<TimeSpan> DaysStart;
        public List<TimeSpan> DaysEnd;

        public List<bool> IsAffectDay;

        public List<bool> Regions;
    }

    public class SettingsRedButtonModel
    {
        public string PhoneNumberPredefined { get; set; }
        public string SmsNumberPredefined1 { get; set; }
        public string SmsNumberPredefined2 { get; set; }
        public string SmsTextPredefined { get; set; }
        public SimNumEnum SimNum { get; set; }
        public RedButtonTypeEnum RedButtonType { get; set; }
        public bool IsSendGPS { get; set; }
        public bool IsCallElrario { get; set; }
    }

    public enum DayPeriodType
    {
        WEEKDAYS = 1,
        SINGLE = 2
    }

    public enum RedButtonTypeEnum
    {
        /// <summary>
        /// Zero is CALL_PREDEFINED_NUMBER, so a new SettingsRedButtonModel starts with that type,
        /// just as SimNum starts as sim1.
        /// </summary>
        CALL_PREDEFINED_NUMBER = 0,
        SMS_PREDEFINED_NUMBER = 1,
        CALL_ELRARIO = 2,
        NOTHING = 3,
    }

    public enum SimNumEnum
    {
        /// <summary>
        /// Values are explicit, so reordering members does not change the numbers already stored or
        /// sent.
        /// </summary>
        sim1 = 0,
        sim2 = 1
    }
}
