/*
 * Presenter contract for test ratings, with an initialization step, view binding and Bundle state
 * saving.
 */
using Android.OS;

namespace CatalogueForms.Droid.Views.TestRating
{
    internal interface ITestRatingPresenter
    {
        void Init();

        void SetView(ITestRatingView view);

        void SaveState(Bundle bundle);

        void RestoreState(Bundle bundle);
    }
}
