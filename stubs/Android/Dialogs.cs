// Stand-in for Mono.Android: Android.App dialogs, which the device shows until it answers them.
using Android.Content;
using StandIn;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public bool IsShowing { get; private set; }

        public void Show()
        {
            if (!IsShowing)
            {
                IsShowing = true;
                Host.Current.Show(this);
            }
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                Host.Current.Dismiss(this);
            }
        }
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context)
        {
        }

        internal string Message { get; private set; }

        public void SetMessage(string message)
        {
            Message = message;
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }
    }
}
