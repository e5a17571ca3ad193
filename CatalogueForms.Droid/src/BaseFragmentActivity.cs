using System.Threading;
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Base of the app's screens: the wait dialog, the custom title, the data update and the
    /// drawer panels.
    /// </summary>
    public class BaseFragmentActivity : FragmentActivity
    {
        private string _customTitle;

        public RedButtonHelper redButtonHelper;

        public ProgressDialog WaitDialog { get; set; }

        public View RightPanel
        {
            get { return FindViewById<View>(Resource.Id.rightPanel); }
        }

        public DrawerLayout SlidingPanel
        {
            get { return FindViewById<DrawerLayout>(Resource.Id.drawer_layout); }
        }

        public virtual void OnRedButtonClick()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            redButtonHelper?.StartButtonListen();
        }

        protected override void OnPause()
        {
            base.OnPause();
            redButtonHelper?.StopButtonListen();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionHelper.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Safe off the UI thread; a dialog already shown is kept, and one the screen set up (its
        /// texts, its cancel button) is the one shown.
        /// </summary>
        public void ShowWaitDialog()
        {
            RunOnUiThread(() =>
            {
                if (WaitDialog == null)
                {
                    WaitDialog = new ProgressDialog(this);
                    WaitDialog.SetMessage("Пожалуйста, подождите");
                }
                if (!WaitDialog.IsShowing)
                {
                    WaitDialog.Show();
                }
            });
        }

        /// <summary>
        /// Safe off the UI thread and with no dialog.
        /// </summary>
        public void HideWaitDialog()
        {
            RunOnUiThread(() =>
            {
                if (WaitDialog != null && WaitDialog.IsShowing)
                {
                    WaitDialog.Dismiss();
                }
            });
        }

        public void SetCustomTitle(string title)
        {
            _customTitle = title;
            var titleView = FindViewById<TextView>(Resource.Id.titleView);
            if (titleView != null)
            {
                titleView.Text = title;
            }
        }

        public string GetCustomTitle()
        {
            return _customTitle;
        }

        public virtual void UpdateData()
        {
            ShowWaitDialog();
            DoUpdateData();
        }

        public virtual void DoUpdateData(ManualResetEvent mre = null)
        {
            Model.Instance.Update();
        }

        public void Saved(bool result)
        {
            HideWaitDialog();
        }

        public void HideKeyboard(View view)
        {
            var inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }
    }
}
