using DTO.Models;
using System.Collections.Generic;

namespace CatalogueForms.Droid.Views.TestRating
{
    /// <summary>
    /// View contract that shows the current rating, the full rating list and a progress bar.
    /// </summary>
    internal interface ITestRatingView
    {
        void SetCurrentRating(TestResult result);

        void SetRatingList(List<TestResult> results);

        void SetProgressBarHidden(bool hidden);
    }
}
