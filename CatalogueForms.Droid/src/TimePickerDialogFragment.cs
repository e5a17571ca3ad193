/*
 * Opens a 24-hour TimePickerDialog set to the hour and minute in the arguments, then reports the
 * chosen time with the stored day and start flag to the SettingsPushActivity presenter.
 */
using Android.App;
using Android.OS;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class TimePickerDialogFragment : Android.Support.V4.App.DialogFragment
    {
        public const string TAG = "TimePickerDialog";
        public const string MIN_BUNDLE = "MIN";
        public const string HOUR_BUNDLE = "HOUR";
        public const string DAYOFWEEK_BUNDLE = "DAYOFWEEK";
        public const string IS_START_TIME = "ISSTARTTIME";
        public const string IS_SINGLE = "ISSINGLE";
        public const string IS_FERAL = "ISFERAL";

        private int hour = 0;
        private int min = 0;
        private DayValue dayOfWeek;
        private bool isStartTime;
        private bool isSingle = true;
        private bool isFeral = true;

        private TimePickerDialog dialog;

        private ISettingsPushPresenter presenter;

        /// <summary>
        /// Without Arguments the picker starts at 0:00 and uses the default DayValue.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            if (this.Arguments != null)
            {
                this.hour = this.Arguments.GetInt(TimePickerDialogFragment.HOUR_BUNDLE);
                this.min = this.Arguments.GetInt(TimePickerDialogFragment.MIN_BUNDLE);
                // The day is passed as an int and cast back to DayValue.
                this.dayOfWeek = (DayValue)this.Arguments.GetInt(TimePickerDialogFragment.DAYOFWEEK_BUNDLE);
                this.isStartTime = this.Arguments.GetBoolean(TimePickerDialogFragment.IS_START_TIME);
            }
            this.dialog = new TimePickerDialog(this.Context, delegate(object sender, TimePickerDialog.TimeSetEventArgs args) 
            {
                // The presenter is read when the time is set, not when this delegate is built, so
                // assigning it on the next line is early enough.
                this.presenter.SetTime(args.HourOfDay, args.Minute, this.dayOfWeek, this.isStartTime);             
            }, hour, min, true);
            this.presenter = ((SettingsPushActivity)this.Activity).GetPresenter();
            return this.dialog;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            // Fetched again here so the presenter is present even if the activity was recreated.
            this.presenter = ((SettingsPushActivity)this.Activity).GetPresenter();
        }
    }
}
