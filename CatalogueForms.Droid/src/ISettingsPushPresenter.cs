/*
 * Presenter contract for push-notification settings. It receives time, period, day, region and
 * affect toggles from the view.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsPushPresenter
    {
        /// <summary>
        /// The start flag tells whether the time given is the start or the end of the day's range.
        /// </summary>
        void SetTime(int hour, int min, DayValue dayOfWeek, bool start);

        void SetPeriodType(DayPeriodType type);

        void SetIsAffectMessages(bool isAffect);
        void SetIsAffectMap(bool isAffect);
        void SetIsAffectDay(DayValue day, bool isAffect);
        void SetRegionInUse(int region, bool inUse);
        void SetAllRegionsInUse(bool inUse);

        void CallPicker(DayValue day, bool isStart);
        /// <summary>
        /// The view is handed in here instead of through a constructor.
        /// </summary>
        void SetView(ISettingsPushView v);
        void InitView();
    }
}
