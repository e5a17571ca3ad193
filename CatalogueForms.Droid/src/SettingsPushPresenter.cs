/*
 * Presenter for push-notification settings: each setter writes into the settings object returned
 * by the interactor, mirrors the change in the attached view, then saves. SetView must run before
 * the setters that touch the view, since only CallPicker and InitView check for a missing view.
 * InitView pushes the whole stored state to the view, and enabling regions also asks the data
 * service for missed messages and may show one notification.
 */
using System;
using System.Linq;
using Android.Util;
using Android.App;
using CatalogueForms.Droid.Services;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
	internal class SettingsPushPresenter : ISettingsPushPresenter
	{
		ISettingsPushModel model;
		ISettingsPushView view;

		public SettingsPushPresenter ()
		{
			model = new SettingsPushInteractor ();
		}

		/// <summary>
		/// DayValue is cast to int to index the per-day lists: start writes DaysStart, otherwise
		/// DaysEnd, with seconds always zero.
		/// </summary>
		public void SetTime (int hour, int min, DayValue dayOfWeek, bool start)
		{
			var settings = model.GetModel ();
            if (start)
            {
                settings.DaysStart[(int) dayOfWeek] = new TimeSpan(hour, min, 0);
            }
            else
            {
                settings.DaysEnd[(int) dayOfWeek] = new TimeSpan(hour, min, 0);
            }
			view.SetTimeViews (dayOfWeek, hour, min, start);
			model.SaveModel ();
		}

		public void SetPeriodType(DayPeriodType type)
		{
			model.GetModel ().PeriodType = type;
			view.SetPeriodType(type);
			model.SaveModel ();
		}

		public void SetIsAffectMessages(bool isAffect)
		{
			model.GetModel ().IsAffectMessages = isAffect;
			view.SetIsAffectMessage(isAffect);
			model.SaveModel ();
		}

		public void SetIsAffectMap(bool isAffect)
		{
			model.GetModel ().IsAffectMap = isAffect;
			view.SetIsAffectMap(isAffect);
			model.SaveModel ();
		}

		/// <summary>
		/// Unlike the other setters, this updates only the model and leaves the view unchanged.
		/// </summary>
		public void SetIsAffectDay(DayValue day, bool isAffect)
		{
			model.GetModel ().IsAffectDay[(int) day] = isAffect;
			model.SaveModel ();
		}

		public void SetRegionInUse(int region, bool inUse)
		{
			var settings = model.GetModel ();
		    // The region index goes straight into Regions; afterwards the all-regions toggle is
		    // recomputed, e.g. Regions [true, false, true] with region 1 set true gives All true.
		    settings.Regions[region] = inUse;
			model.SaveModel ();
            view.SetAllRegionsInUse(settings.Regions.All(b => b), false);
		    if (inUse)
		    {
                CheckMissedPushes();
            }
		}

	    public void SetAllRegionsInUse(bool inUse)
	    {
            view.SetAllRegionsInUse(inUse, true);
            var settings = model.GetModel();
            // The list is rebuilt with the same count, every entry set to inUse.
            settings.Regions = Enumerable.Repeat(inUse, settings.Regions.Count).ToList();
            model.SaveModel();
            if (inUse)
            {
                CheckMissedPushes();
            }
        }

	    /// <summary>
	    /// Requests messages after Model.Instance.MaxPushId for the current user; from a non-null
	    /// result it shows only the one with item id 50 and the highest PushId. Errors go to an
	    /// empty handler and are dropped.
	    /// </summary>
	    private void CheckMissedPushes()
	    {
	        Model.DataService.GetMissedMessages(messages =>
            {
                if (messages != null)
                {
                    Log.Debug("GCM", "GetMissedMessages :" + messages.Count);
                    var gen = new NotificationGenerator(Application.Context, false);
                    var latestWeatherPush = messages.OrderByDescending(m => m.PushId).FirstOrDefault(m => m.ItemId == 50);
                    if (latestWeatherPush != null)
                    {
                        gen.ShowNotification(latestWeatherPush);
                    }
                }
            }, e =>
            {
                
            },
            Model.Instance.MaxPushId,
            Model.UserService.GetUser().UserCode);
        }

		public void CallPicker(DayValue day, bool isStart)
		{
			var settings = model.GetModel ();
			if (view == null)
				return;
			if (isStart) {
			    var time = settings.DaysStart[(int) day];
				view.CallTimePicker (day, time.Hours, time.Minutes, isStart);
			} else {
			    var time = settings.DaysEnd[(int) day];
				view.CallTimePicker (day, time.Hours, time.Minutes, isStart);
			}
		}

		public void SetView(ISettingsPushView v)
		{
			view = v;
		}

		public void InitView()
		{
			if (view == null)
				return;
			// This local shadows the field and holds the settings object, not the interactor.
			var model = this.model.GetModel ();
			view.SetIsAffectMessage (model.IsAffectMessages);
			view.SetIsAffectMap (model.IsAffectMap);
			view.SetPeriodType (model.PeriodType);

			// Start and end times are read by the same index, so DaysEnd needs at least as many
			// entries as DaysStart.
			for (int i = 0; i < model.DaysStart.Count; i++) {
			    var start = model.DaysStart[i];
			    var end = model.DaysEnd[i];
				view.SetTimeViews ((DayValue)i, start.Hours, start.Minutes, true);
				view.SetTimeViews ((DayValue)i, end.Hours, end.Minutes, false);
			}

			for (int i = 0; i < model.IsAffectDay.Count; i++) {
				view.SetIsAffectDay ((DayValue)i, model.IsAffectDay [i]);
			}

			view.SetAllRegionsInUse(model.Regions.All(b => b), false);

			for (int i = 0; i < model.Regions.Count; i++)
			{
				view.SetRegionInUse(i, model.Regions[i]);
			}
		}
	}
}
