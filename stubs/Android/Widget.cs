// Stand-in for Mono.Android: Android.Widget widgets, adapters and toasts.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Text;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";

        public string Hint { get; set; }

        public TextUtils.TruncateAt Ellipsize { get; set; }

        public void SetMaxLines(int maxLines)
        {
        }

        public void SetTextColor(ColorStateList colors)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>The drawable resource shown, by name (star_on), for the device's screen.</summary>
        internal string Image { get; private set; }

        public void SetImageResource(int resId)
        {
            Image = ((BitmapDrawable)Context.Resources.GetDrawable(resId)).Name;
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Image = (drawable as BitmapDrawable)?.Name;
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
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

        public abstract int Count { get; }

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

    public abstract class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        public override int Count
        {
            get { return Adapter?.Count ?? 0; }
        }

        /// <summary>The row views of positions 0..Count-1 as the screen lays them out, each from the adapter's GetView.</summary>
        internal View Row(int position)
        {
            return Adapter.GetView(position, null, this);
        }
    }

    /// <summary>A list: its rows come from the adapter's GetView when the device lays the screen out.</summary>
    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context)
        {
        }

        public void SetSelection(int position)
        {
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
