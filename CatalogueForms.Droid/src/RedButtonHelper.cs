/*
 * Controls the pair of floating buttons on a BaseFragmentActivity: redButton, shown in red mode,
 * and redButton2, shown otherwise with a red or green image. InitRedButton creates at most one
 * helper per activity, and the constructor starts in red mode. StartButtonListen and
 * StopButtonListen attach and detach the shared click handler.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Google.Analytics.Tracking;
using System;
using Android.App;

namespace CatalogueForms.Droid
{       
    /// <summary>
    /// хелпер для кнопки экстренного вызова
    /// </summary>
    public class RedButtonHelper
    {
        #region Члены

        private bool _isRedButton = true;
        private ImageButton btn1;
	    private ImageButton btn2;
	    private BaseFragmentActivity _activity;
        
        #endregion
        
        #region Конструктор
        public RedButtonHelper(BaseFragmentActivity activity)
        {
	        _activity = activity;
	        btn1 = _activity.FindViewById<ImageButton>(Resource.Id.redButton);
	        btn2 = _activity.FindViewById<ImageButton>(Resource.Id.redButton2);
	        if(btn1!=null)
		        btn1.BringToFront();
	        if(btn2!=null)
		        btn2.BringToFront();
	        SetRedButton(_isRedButton);
        }

        #endregion

        #region Методы


        public static void InitRedButton(BaseFragmentActivity activity)
        {
	        if (activity.redButtonHelper == null)
	        {
		        activity.redButtonHelper = new RedButtonHelper(activity);
	        }
        }
        /// <summary>
        /// The activity's OnRedButtonClick runs on every click; the analytics event and the dialog
        /// follow only in red mode.
        /// </summary>
        public void OnClick(object sender, EventArgs e)
	    {
		    _activity.OnRedButtonClick();
		    if (_isRedButton)
		    {
			    var tracker = EasyTracker.GetInstance(_activity);
			    tracker.Send(MapBuilder
				    .CreateEvent("RedButtonClick", "Red button click", null, null)
				    .Build());
			    RedButtonDialog.GetInstance("Вы нажали кнопку экстренного вызова").Show(_activity.SupportFragmentManager, RedButtonDialog.TAG);
		    }

		}

        /// <summary>
        /// Visibility changes only when the layout has a mainView; category 46 picks the red image
        /// for redButton2, any other value the green one.
        /// </summary>
        public void SetRedButton(bool isRedButton, int category = 46)
		{
			_isRedButton = isRedButton;

			var mainView = _activity.FindViewById<View>(Resource.Id.mainView);
			if (mainView != null)
			{
				mainView.BringToFront();
				if (_isRedButton)
				{
					btn1.Visibility = ViewStates.Visible;
					btn2.Visibility = ViewStates.Gone;
				}
				else
				{
					btn1.Visibility = ViewStates.Gone;
					btn2.Visibility = ViewStates.Visible;
					btn2.SetImageResource(category == 46 ? Resource.Drawable.radiocat_red : Resource.Drawable.radiocat_green);
				}
			}
		}

        /// <summary>
        /// Handlers are attached only when both buttons exist. Each call adds OnClick again, so
        /// calls should be paired with StopButtonListen or a click is handled more than once.
        /// </summary>
        public void StartButtonListen()
        {
			if(btn1!=null && btn2 != null)
				{
					btn1.Click += OnClick;
					btn2.Click+=OnClick;
				}
        }
        public void StopButtonListen()
        {
	        if (btn1 != null && btn2 != null)
	        {
		        btn1.Click-=OnClick;
		        btn2.Click-=OnClick;
	        }
        }

        #endregion
    }
}
