// Stand-in for Mono.Android: Android.App dialogs, which the device shows until it answers them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>What the dialog shows: a dialog fragment's view, for the device's screen.</summary>
        internal Android.Views.View View { get; set; }

        public bool IsShowing { get; private set; }

        public void Show()
        {
            if (!IsShowing)
            {
                IsShowing = true;
                Host.Current.Show(this);
            }
        }

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public View CurrentFocus
        {
            get { return null; }
        }

        public event EventHandler DismissEvent;

        public void SetCancelable(bool flag)
        {
        }

        /// <summary>Off the screen without being dismissed: Show brings it back.</summary>
        public void Hide()
        {
            if (IsShowing)
            {
                IsShowing = false;
                Host.Current.Dismiss(this);
            }
        }

        public void Dismiss()
        {
            if (IsShowing)
            {
                IsShowing = false;
                Host.Current.Dismiss(this);
                DismissEvent?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class AlertDialog : Dialog
    {
        public const int ThemeHoloLight = 3;

        protected AlertDialog(Context context) : base(context)
        {
        }

        internal string Message { get; private set; }

        public void SetMessage(string message)
        {
            Message = message;
        }

        public void SetView(View view)
        {
            View = view;
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        internal string Title { get; private set; }

        /// <summary>The buttons (positive, negative, neutral) and list rows the device can choose.</summary>
        internal List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } = new List<(string, EventHandler<DialogClickEventArgs>)>();

        internal string[] Items { get; set; }

        internal IDialogInterfaceOnCancelListener CancelListener { get; set; }

        /// <summary>The back key on the dialog: it closes, and its cancel listener hears it.</summary>
        internal void Cancel()
        {
            Dismiss();
            CancelListener?.OnCancel(this);
        }

        internal EventHandler<DialogClickEventArgs> ItemHandler { get; set; }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            Buttons.Add((text, handler));
        }

        /// <summary>The user chose button or row N: rows first, then the buttons.</summary>
        internal void Choose(int n)
        {
            var items = Items?.Length ?? 0;
            if (n < items)
            {
                ItemHandler?.Invoke(this, new DialogClickEventArgs(n));
            }
            else
            {
                Buttons[n - items].Handler?.Invoke(this, new DialogClickEventArgs(n - items));
            }
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            /// <summary>The back key cancels the dialog: the listener hears it.</summary>
            public Builder SetOnCancelListener(IDialogInterfaceOnCancelListener onCancelListener)
            {
                dialog.CancelListener = onCancelListener;
                return this;
            }

            public Builder SetIcon(int iconId)
            {
                return this;
            }

            public Builder SetCustomTitle(View customTitleView)
            {
                dialog.SetTitle((customTitleView as Android.Widget.TextView)?.Text);
                return this;
            }

            public Builder SetIconAttribute(int attrId)
            {
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.SetMessage(message);
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton(text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton(text, handler);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetPositiveButton(dialog.Context.Resources.GetString(textId), handler);
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetNegativeButton(dialog.Context.Resources.GetString(textId), handler);
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.ItemHandler = handler;
                return this;
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context, int theme) : base(context)
        {
        }

        public ProgressDialog(Context context) : base(context)
        {
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        public Fragment FindFragmentById(int id)
        {
            return FindFragmentById<Fragment>(id);
        }

        /// <summary>A fragment of the activity's layout, by its id.</summary>
        public T FindFragmentById<T>(int id) where T : Fragment
        {
            return Activity.Fragments.TryGetValue("#" + id, out var fragment) ? (T)fragment : null;
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return Activity.Fragments.TryGetValue(tag, out var fragment) ? fragment : null;
        }

        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        internal Activity Activity { get; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public View View { get; internal set; }

        public Bundle Arguments { get; set; }

        public Context Context
        {
            get { return Activity; }
        }

        public Content.Res.Resources Resources
        {
            get { return Activity.Resources; }
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }
    }

    /// <summary>A fragment shown as a dialog over its activity: its view is what the device shows until it is dismissed.</summary>
    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            Activity.Fragments[tag] = this;
            OnCreate(Arguments);
            Dialog = OnCreateDialog(Arguments) ?? new Dialog(Activity);
            Dialog.View = Dialog.View ?? OnCreateView(Activity.LayoutInflater, null, null);
            OnActivityCreated(null);
            Dialog.Show();
            OnResume();
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return null;
        }

        public void Dismiss()
        {
            Dialog?.Dismiss();
            Activity.Fragments.Remove(Activity.Fragments.FirstOrDefault(f => f.Value == this).Key ?? "");
            OnDestroy();
        }
    }

    /// <summary>A time picker: the device sets its time (type time HH:MM) and answers it with OK.</summary>
    public class TimePickerDialog : AlertDialog
    {
        readonly EventHandler<TimeSetEventArgs> callback;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            callback = callBack;
            Hour = hourOfDay;
            Minute = minute;
            SetButton("OK", (sender, e) => callback?.Invoke(this, new TimeSetEventArgs(Hour, Minute)));
            SetButton("Отмена", null);
        }

        internal int Hour { get; set; }

        internal int Minute { get; set; }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }

            public int Minute { get; }
        }
    }
}
