/*
 * Commands for a choice prompt. CancelCommand does nothing when executed, and EnableGPSCommand
 * opens the system location settings screen before running the base no-op.
 */
using Android.Content;

namespace CatalogueForms.Droid
{
    public class CancelCommand : CatalogueForms.Droid.Interfaces.ICommand
        {
            protected Android.App.Activity mActivity;
            public CancelCommand(Android.App.Activity activity)
            {
                this.mActivity = activity;
            }

            public void Execute()
            {
                // Do nothing
            }
        }


    public class EnableGPSCommand : CancelCommand, CatalogueForms.Droid.Interfaces.ICommand
    {
        public EnableGPSCommand(Android.App.Activity activity)
            : base(activity)
        {

        }

        /// <summary>
        /// This method hides the base Execute rather than overriding it, so a call made through a
        /// CancelCommand-typed reference runs the empty base version instead.
        /// </summary>
        public new void Execute()
        {
            mActivity.StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));

            base.Execute();
        }
    }
}
