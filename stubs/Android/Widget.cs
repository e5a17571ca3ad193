// Stand-in for Mono.Android: Android.Widget widgets, adapters and toasts.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text { get; set; } = "";

        public string Hint { get; set; }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public interface IListAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    /// <summary>
    /// A list: rows come from the adapter's GetView when the device lays the screen out; positions
    /// count header views first and footer views last, as Android counts them.
    /// </summary>
    public class ListView : AdapterView
    {
        internal readonly List<(View View, bool Selectable)> Headers = new List<(View, bool)>();
        internal readonly List<(View View, bool Selectable)> Footers = new List<(View, bool)>();

        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable)
        {
            Footers.Add((v, isSelectable));
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>Shown by the device with what happened since the last command.</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            if (Looper.MyLooper() == null)
            {
                throw new InvalidOperationException("Can't toast on a thread that has not called Looper.prepare()");
            }
            return new Toast(text);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return MakeText(context, context.Resources.GetString(resId), duration);
        }

        public void Show()
        {
            Host.Current.Record("toast", text);
        }
    }
}
