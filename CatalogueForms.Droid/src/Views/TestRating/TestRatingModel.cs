/*
 * Holds the data for the rating screen: the result of the test just taken, the user's own ranked
 * result and the rating list. RestoreState builds the current result from the shared Model data
 * and the social network account, and reads back the JSON that SaveState wrote. LoadDataFromServer
 * sends the current result, then asks for the rating of the same test. OnModelChange is raised
 * once the request chain ends, whether it succeeded or not. A returned own result also stores its
 * date on the test's category and saves the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.OS;
using DTO.Models;
using Newtonsoft.Json;
using Model = CatalogueForms.Model;
using Android.App;

namespace CatalogueForms.Droid.Views.TestRating
{
	
	class TestRatingModel : ITestRatingModel
	{
		public const string TESTID = "testid";
		public const string PERCENT = "percent";
		public const string TIME = "time";
		public const string USER_RATING = "user_rating";
		public const string TOP10_RATING = "top10_rating";

        /// <summary>
        /// The service is built with the app's package version code.
        /// </summary>
        DataService _dataService = new DataService("http://catalogue.example", ".php", new AndroidRequestApi(), Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode);

        /// <summary>
        /// The own result as returned by the server or restored from the bundle; null until then.
        /// </summary>
        TestResult userRating;
		/// <summary>
		/// Starts as an empty list, not null.
		/// </summary>
		List<TestResult> ratings = new List<TestResult>();
        /// <summary>
        /// Set only by RestoreState and sent by LoadDataFromServer.
        /// </summary>
        TestResult currentTestResult;
       


        public event OnModelChangeHandler OnModelChange;

		public void LoadDataFromServer()
		{				
			// Without a test ("testid" or a saved state) there is no result to send or rank: the
			// waiting UI is released with the empty rating.
			if (currentTestResult == null)
			{
				if (OnModelChange != null)
				{
					OnModelChange();
				}
				return;
			}
			// The rating request is made only inside the send callback, so it always follows the
			// send. A null answer skips storing the own result but still fetches the rating.
			_dataService.SendTestResult ((result) =>
				{	
					if(result != null)
					{
                        userRating = result;
                        SaveTestDate();
					}

					_dataService.GetRating((list) =>
						{
							if(list!=null)
							{
                                // Results are kept sorted by Place in ascending order, first place
                                // first.
                                ratings = list.OrderBy(testResult => testResult.Place).ToList();
							}
							if(OnModelChange != null)
							{
								OnModelChange();
							}
						}, (exception) =>
							{
							if(OnModelChange != null)
							{
								OnModelChange();
							}
						}, currentTestResult.TestId);
			}, new ErrorCallback((errorresult) =>
			{
				if(OnModelChange != null)
				{
					OnModelChange();
				}
			}),currentTestResult);
        }

		public DTO.Models.TestResult GetCurrentPlace()
		{
			return userRating;
		}

		public void RestoreState(Bundle bundle)
		{
			// The test id selects both the category and its questions.
			int testId = bundle.GetInt(TESTID);
            Galnoria_CategoriesTM test = Model.Instance.Categories.Where(x => x.Id == testId).FirstOrDefault();
            // For example, TestTime 600 and TestTimeLeft 150 give a time of 450.
            int time = test.TestTime - test.TestTimeLeft;
            var usedQuestions = Model.Instance.Items.Where(item => item.CatId == testId);
            // Percent of questions answered right, by integer division: 7 right of 10 gives 70,
            // and 2 of 3 gives 66.
            int ratio = usedQuestions.Where(item => item.QuestionStatus == (byte)QuestionStatus.RIGHT).Count()*100/ usedQuestions.Count();
            SocialNetwork network = SocialNetworksService.Instance.GetNetwork();
            // The completion date falls back to now when the test has none.
            currentTestResult = new TestResult(testId, time, ratio, network.UserName, network.Id, network.Type, test.TestDateCompleted ?? DateTime.Now);
			// The saved rating list and own result are read only when present, so a bundle with
			// only the test id leaves them as they are.
			string ratingsJson = bundle.GetString(TOP10_RATING);
			if(ratingsJson!=null)
			{ 
				ratings = JsonConvert.DeserializeObject<List<TestResult>>(ratingsJson);
			}
			string userRatingJ = bundle.GetString(USER_RATING);
			if(userRatingJ!=null)
			{ 
				userRating = JsonConvert.DeserializeObject<TestResult>(userRatingJ);
			}

		}
		public DTO.Models.TestResult GetTopCurrentUser()
		{
			return userRating;
		}

		public List<TestResult> GetRatings()
		{
			return ratings;
		}

		public void SaveState(Bundle bundle)
		{
            // The test id is stored only when RestoreState has run, since currentTestResult is otherwise null.
            if(currentTestResult != null)
            {
                bundle.PutInt(TESTID, currentTestResult.TestId);
            }
			// Both values are stored as JSON strings for RestoreState to read back.
			if(ratings!=null)
			{
				bundle.PutString(TOP10_RATING,JsonConvert.SerializeObject(ratings));
			}
			if(userRating !=null)
			{
				bundle.PutString (USER_RATING, JsonConvert.SerializeObject (userRating));
			}
		}

        /// <summary>
        /// Copies the server's TestDate onto the test's category as TestTakesPartDate and starts an
        /// asynchronous save of all data. It returns with no change when there is no date or no
        /// matching category.
        /// </summary>
        private void SaveTestDate()
        {
            if(userRating==null || ! userRating.TestDate.HasValue) return;
            Galnoria_CategoriesTM test = Model.Instance.Categories.Where(x => x.Id == userRating.TestId).FirstOrDefault();
            if (test == null)
                return;
            test.TestTakesPartDate = userRating.TestDate;
            Model.Instance.SaveCurrentDataToFileAsync();
        }




	}
}
