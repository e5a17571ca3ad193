/*
 * Small shared contracts: a parameterless command, a presenter init step, and three view setup
 * steps.
 */
using Android.Views;

namespace CatalogueForms.Droid.Interfaces
{
    public interface ICommand
    {
        void Execute();
    }

    interface IPresenterInit
    {
        void Init();
    }

    interface IViewInit
    {
        /// <summary>
        /// The view defaults to null, so a caller may leave it out.
        /// </summary>
        void InitFindView(View view = null);

        void InitEvents();

        void InitViewState();
    }
}
