/*
 * Decides from the push settings whether a notification may play sound now and whether a
 * region-keyed notification applies to the user. IsTimeForSoundNotification first filters by
 * category and item. It then expands the configured intervals through MakeTimeValueForDay into
 * per-day time ranges and tests the current minute against today's ranges. ShouldShowNotification
 * and IsNotifDanger match string keys against the Regions flags, where the flag at index i enables
 * key i+1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DTO.Models.Settings;
using Android.App;
using Android.Provider;
using Android.Content;

namespace CatalogueForms.Droid
{
    public class NotificationHelper
    {
        /// <summary>
        /// пересечение текущего времени с расписанием из настроек
        /// </summary>
        /// <returns>true, если можно оповещать</returns>
        public static bool IsTimeForSoundNotification(int? categoryId, int? itemId = null)
        {
            var currentDateTime = DateTime.Now;
            int day = 0;
            if (currentDateTime.DayOfWeek == DayOfWeek.Sunday)
            {
                day = 6;
            }
            else
            {
                day = -1;
            }
            // DayOfWeek counts Sunday as 0; the shift gives Monday 0 through Saturday 5 and Sunday
            // 6, the numbering MakeTimeValueForDay uses.
            DayValue notifyDay = (DayValue)((int)currentDateTime.DayOfWeek + day);
            int hourNow = currentDateTime.Hour;
            int minuteNow = currentDateTime.Minute;
            
            var flatListOfSchedule = new List<KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>>();

            //загружаем настройки
            SettingsPushModel pushSettings = SettingsController.Instance.Model.SettingsPush;
            // Seconds are dropped, so the comparison is per minute: 22:59:45 becomes 22:59.
            TimeSpan spanToCompare = new TimeSpan(hourNow, minuteNow, 0);
            bool isTypeAllowed = false;
            // Only categories 45 and 118 and item 50 go through the schedule; any other
            // notification, or one whose IsAffect flag is off, returns true at once. Category is
            // checked first, so category 45 with IsAffectMessages on and item 50 with IsAffectMap
            // off still returns true.
            if (categoryId.HasValue)
            {
                //хоть что-то разрешено для сообщений, проверяем
                if ((categoryId == 45) || (categoryId == 118))
                {
                    if (!pushSettings.IsAffectMessages)
                        return true;

                    isTypeAllowed = true;
                }
            }
            if (itemId == 50)
            {
                if (!pushSettings.IsAffectMap)
                    return true;

                isTypeAllowed = true;
            }

            if (!isTypeAllowed)
                return true;

            // Any other PeriodType leaves the list empty, so the method returns true.
            switch (pushSettings.PeriodType)
            {
                case DayPeriodType.WEEKDAYS:
                    // Here the Weekdays index of DaysStart and DaysEnd applies to days 0–4 and the
                    // Weekend index to days 5–6.
                    for (int d = (int)DayValue.Weekdays; d <= (int)DayValue.Weekend; d++)
                    {
                        if (d == (int)DayValue.Weekdays)
                        {
                            for (int i = 0; i <= 4; i++)
                            {
                                var times = MakeTimeValueForDay(pushSettings.DaysStart[d], pushSettings.DaysEnd[d], i);
                                flatListOfSchedule.AddRange(times);
                            }
                        }
                        if (d == (int)DayValue.Weekend)
                        {
                            for (int i = 5; i <= 6; i++)
                            {
                                var times = MakeTimeValueForDay(pushSettings.DaysStart[d], pushSettings.DaysEnd[d], i);
                                flatListOfSchedule.AddRange(times);
                            }
                        }
                    }
                    break;
                case DayPeriodType.SINGLE:
                    for (int i = 0; i <= 6; i++)
                    {
                        var times = MakeTimeValueForDay(pushSettings.DaysStart[i], pushSettings.DaysEnd[i], i);
                        flatListOfSchedule.AddRange(times);
                    }
                    break;
            }
 
            var currentDaySchedule = flatListOfSchedule.Where(x => x.Key == notifyDay).ToList();
            for (int i = 0; i < currentDaySchedule.Count; i++)
            {
                // Both ends are inclusive: with 09:00–18:00 today, 18:00 returns false and 18:01
                // falls through to true.
                if (currentDaySchedule[i].Value.Item1 <= spanToCompare)
                {
                    if (currentDaySchedule[i].Value.Item2 >= spanToCompare)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Key "5" is accepted when Regions[6] is set, as well as through Regions[4] by the i+1
        /// rule.
        /// </summary>
        public static  bool ShouldShowNotification(List<string> keys)
        {
            var settingsPush = SettingsController.Instance.Model.SettingsPush;
            return (keys.Contains((5).ToString()) && settingsPush.Regions[6]) ||
                settingsPush.Regions.Where((t,i) => t && keys.Contains((i + 1).ToString())).Any();
        }

        /// <summary>
        /// Collects the enabled keys present in data by the same rules as ShouldShowNotification
        /// and returns true if any such entry has a non-empty pop_up_opasn; no matching key gives
        /// false. Key "5" may appear twice, which does not change the result.
        /// </summary>
        public static bool IsNotifDanger(Dictionary<string, ProductInfoViewWeatherMap.ObtalixPhenInfoItem> data)
        {
            var settingsPush = SettingsController.Instance.Model.SettingsPush;
            List<string> keys = settingsPush.Regions
                .Select((t, i) => new { t, key = (i + 1).ToString() })
                .Where(d => d.t && data.Keys.Contains(d.key))
                .Select(d => d.key)
                .ToList();

            if (data.Keys.Contains((5).ToString()) && settingsPush.Regions[6])
                keys.Add((5).ToString());

            return keys.Any(k => !String.IsNullOrEmpty(data[k].pop_up_opasn));
        }


        /// <summary>
        /// A start later than the end is split across midnight: 22:00–07:00 on day 0 becomes day 0
        /// 22:00–23:59 and day 1 00:00–07:00, with day 6 wrapping to 0. The 23:59 end covers the
        /// last minute because compared times have no seconds.
        /// </summary>
        static List<KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>> MakeTimeValueForDay(TimeSpan spanStart, TimeSpan spanEnd, int day)
        {
            var listScheduler = new List<KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>>();
            if (TimeSpan.Compare(spanStart, spanEnd) == 1)
            {
                //разбиваем ночной переход на два дня
                var startTimes = new Tuple<TimeSpan, TimeSpan>(new TimeSpan(spanStart.Hours, spanStart.Minutes, 0), new TimeSpan(23, 59, 0));
                var endTimes = new Tuple<TimeSpan, TimeSpan>(new TimeSpan(0, 0, 0), new TimeSpan(spanEnd.Hours, spanEnd.Minutes, 0));

                var startDaySchedule = new KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>((DayValue)day, startTimes);
                var endDaySchedule = new KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>((DayValue)(day == 6 ? 0 : day + 1), endTimes);

                listScheduler.Add(startDaySchedule);
                listScheduler.Add(endDaySchedule);
            }
            else
            {
                var scheduleForOneDay = new KeyValuePair<DayValue, Tuple<TimeSpan, TimeSpan>>((DayValue)day, new Tuple<TimeSpan, TimeSpan>(spanStart, spanEnd));
                listScheduler.Add(scheduleForOneDay);
            }
            return listScheduler;
        }
    }
}
