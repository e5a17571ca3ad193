/*
 * Model contract for test ratings. It loads data from a server, returns the current place and the
 * ranking list, and saves or restores state through an Android Bundle.
 */
using Android.OS;
using DTO.Models;
using System.Collections.Generic;

namespace CatalogueForms.Droid.Views.TestRating
{
    internal delegate void OnModelChangeHandler();
    internal interface ITestRatingModel
    {
        void LoadDataFromServer();

        TestResult GetCurrentPlace();

        List<TestResult> GetRatings();

        void SaveState(Bundle bundle);

        void RestoreState(Bundle bundle);

        /// <summary>
        /// Raised when the model changes; the handler takes no arguments.
        /// </summary>
        event OnModelChangeHandler OnModelChange;
    }
}
