/*
 * Connects the rating activity to TestRatingModel. The activity attaches itself with SetView,
 * restores state and then calls Init. Init shows results that are already held or starts the
 * server load. Each model change is posted to the main thread, where the list, own place and
 * hidden progress are pushed to the view unless it has been detached.
 */
using System.Collections.Generic;
using Android.OS;
using DTO.Models;

namespace CatalogueForms.Droid.Views.TestRating
{
	class TestRatingPresenter:ITestRatingPresenter
	{
		private ITestRatingView mView;
		private ITestRatingModel mModel;

		public TestRatingPresenter()
		{		
		    mModel = new TestRatingModel();
		    mModel.OnModelChange += () => 
			{
				// Posting to the main looper runs the view updates on the UI thread, whatever
				// thread raised the event.
				Handler handler = new Handler(Looper.MainLooper);
				handler.Post(() =>
					{
						// The view is null after the activity's OnDestroy, and the update is then
						// dropped.
						if (mView == null)
						{
							return;
						}
						mView.SetRatingList(mModel.GetRatings());
                        mView.SetCurrentRating(mModel.GetCurrentPlace());
                        mView.SetProgressBarHidden (true);
						return;
					});
			};

		}

		public void Init()
		{
			// ratings starts as an empty list, so the own result usually decides the branch. With
			// a restored own result the view is filled at once; otherwise the progress shows and
			// the load starts.
			TestResult userRating = mModel.GetCurrentPlace();
			List<TestResult> ratings = mModel.GetRatings();


			if (userRating != null && ratings != null)
			{
				// mView must already be set by SetView before Init.
				mView.SetCurrentRating(userRating);
				mView.SetRatingList(ratings);
			}
			else
			{
				if(mView!=null)
				{
					mView.SetProgressBarHidden (false);
				}
				mModel.LoadDataFromServer();
			}
		}

		public void SetView(ITestRatingView view)
		{
			mView = view;
		}

		public void SaveState(Bundle bundle)
		{
			mModel.SaveState(bundle);
		}

		public void RestoreState(Bundle bundle)
		{
			// Null on a fresh start with no test id, and without the id when saved from such a
			// start; the model then stays empty.
			if(bundle == null || !bundle.ContainsKey(TestRatingModel.TESTID))
				return;
			
			mModel.RestoreState(bundle);
		}
	}
}
