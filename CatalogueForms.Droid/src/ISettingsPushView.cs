/*
 * View contract that the push settings presenter drives. It shows times, toggles, period type and
 * region states, and opens a time picker.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsPushView
    {
        void CallTimePicker(DayValue dayOfWeek, int hour, int min, bool isStart);
        
        void SetTimeViews(DayValue day, int hour, int min, bool isStart);
        void SetIsAffectMap(bool isAffect);
        void SetIsAffectMessage(bool isAffect);
        void SetIsAffectDay(DayValue day, bool isAffect);
        void SetPeriodType(DayPeriodType type);
        void SetRegionInUse(int region, bool inUse);
        /// <summary>
        /// Unlike the presenter's SetAllRegionsInUse, this takes a needUpdateAll flag as well as
        /// the state.
        /// </summary>
        void SetAllRegionsInUse(bool inUse, bool needUpdateAll);
    }
}
