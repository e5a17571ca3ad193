// Stand-in for Mono.Android: Android.Widget widgets, adapters and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views.InputMethods;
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

        string text = "";
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        /// <summary>Setting the text tells the watchers, as typing does.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                var old = text;
                value = value ?? "";
                if (old == value)
                {
                    return;
                }
                var s = new Java.Lang.String(value);
                foreach (var watcher in watchers.ToArray())
                {
                    watcher.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, value.Length);
                }
                text = value;
                foreach (var watcher in watchers.ToArray())
                {
                    watcher.OnTextChanged(s, 0, old.Length, value.Length);
                }
                TextChanged?.Invoke(this, new TextChangedEventArgs(s));
                var editable = new Editable(value);
                foreach (var watcher in watchers.ToArray())
                {
                    watcher.AfterTextChanged(editable);
                }
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void AddTextChangedListener(ITextWatcher watcher)
        {
            watchers.Add(watcher);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId, KeyEvent e = null)
            {
                ActionId = actionId;
                Event = e;
            }

            public ImeAction ActionId { get; }

            public KeyEvent Event { get; }

            public bool Handled { get; set; }
        }

        public string Hint { get; set; }

        public TextUtils.TruncateAt Ellipsize { get; set; }

        public void SetMaxLines(int maxLines)
        {
        }

        public void SetTextColor(ColorStateList colors)
        {
        }

        public void SetTextColor(Graphics.Color color)
        {
        }

        public Graphics.PaintFlags PaintFlags { get; set; }

        public float TextSize { get; set; } = 14;

        public int LineHeight
        {
            get { return (int)(TextSize * 1.2f); }
        }

        public Graphics.Typeface Typeface { get; set; }

        public Text.Method.IMovementMethod MovementMethod { get; set; }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
        }

        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            Text = text?.ToString();
        }

        /// <summary>The text's line layout: none here, as nothing is laid out in lines.</summary>
        public Text.Layout Layout
        {
            get { return null; }
        }

        public int CompoundDrawablePadding { get; set; }

        readonly Drawable[] compound = new Drawable[4];

        public Drawable[] GetCompoundDrawables()
        {
            return (Drawable[])compound.Clone();
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            compound[0] = left;
            compound[1] = top;
            compound[2] = right;
            compound[3] = bottom;
        }

        public void SetTextSize(Android.Util.ComplexUnitType unit, float size)
        {
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(Text); }
            set { Text = value?.ToString(); }
        }

        public void SetSingleLine(bool singleLine = true)
        {
        }

        public void SetLines(int lines)
        {
        }

        public void SetCursorVisible(bool visible)
        {
        }

        public GravityFlags Gravity { get; set; }

        public InputTypes InputType { get; set; }

        public void SetFilters(IInputFilter[] filters)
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

        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        /// <summary>How the picture fills the view: nothing is drawn here, so nothing follows from it.</summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            public static readonly ScaleType CenterCrop = new ScaleType();
        }

        public void SetImageBitmap(Graphics.Bitmap bm)
        {
            SetImageDrawable(new BitmapDrawable(bm));
        }

        public void SetImageLevel(int level)
        {
        }

        /// <summary>The drawable resource shown, by name (star_on), for the device's screen.</summary>
        internal string Image { get; private set; }

        public void SetImageResource(int resId)
        {
            Image = ((BitmapDrawable)Context.Resources.GetDrawable(resId)).Name;
        }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            Image = (drawable as BitmapDrawable)?.Name;
        }
    }

    public enum Orientation
    {
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public LinearLayout(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context)
        {
        }

        public LinearLayout(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
        {
        }

        protected LinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(Android.App.Application.Context)
        {
        }

        /// <summary>A child of a linear layout gets its kind of layout parameters, as Android gives them.</summary>
        public override void AddView(View child)
        {
            if (!(child.LayoutParameters is LayoutParams))
            {
                child.LayoutParameters = new LayoutParams(child.LayoutParameters.Width, child.LayoutParameters.Height);
            }
            base.AddView(child);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public float Weight { get; set; }

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
            }
        }
    }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
    }

    public interface IListAdapter : IAdapter
    {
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

    /// <summary>Rows of a layout whose TextView shows each object's text.</summary>
    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly T[] objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count
        {
            get { return objects.Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return objects[position]?.ToString();
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = objects[position]?.ToString();
            return view;
        }
    }

    /// <summary>Rows from a string-array resource, one text each.</summary>
    public class ArrayAdapter : ArrayAdapter<string>
    {
        public ArrayAdapter(Context context, int textViewResourceId, string[] objects) : base(context, textViewResourceId, objects)
        {
        }

        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            return new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        }

        /// <summary>The rows of the open drop-down; the device shows the rows as GetView makes them.</summary>
        public void SetDropDownViewResource(int resource)
        {
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public new T Adapter
        {
            get { return base.Adapter as T; }
            set { base.Adapter = value as IListAdapter; }
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public abstract int Count { get; }

        public IListAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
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

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context)
        {
        }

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

        public int DividerHeight { get; set; }

        public int FirstVisiblePosition { get; private set; }

        public void AddFooterView(View v, Java.Lang.Object data, bool isSelectable)
        {
            AddView(v);
        }

        public Drawable Divider { get; set; }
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

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public Button(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context)
        {
        }

        public Button(Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context)
        {
        }

        protected Button(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(Android.App.Application.Context)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context)
        {
        }

        bool isChecked;

        /// <summary>Setting it tells CheckedChange when it changes, as on Android.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }

        /// <summary>A tap checks a radio button within its group, and toggles a check box, before the click is told.</summary>
        public override bool PerformClick()
        {
            if (this is RadioButton && Parent is RadioGroup group)
            {
                group.Check(Id);
            }
            else if (this is RadioButton)
            {
                Checked = true;
            }
            else
            {
                Checked = !Checked;
            }
            return base.PerformClick();
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>Checks the button of that id alone, and tells the listener.</summary>
        public void Check(int id)
        {
            foreach (var button in Children.OfType<RadioButton>())
            {
                button.Checked = button.Id == id;
            }
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    public enum LayoutRules
    {
        Above = 2,
        Below = 3,
    }

    public class RelativeLayout : ViewGroup
    {
        /// <summary>A child of a relative layout gets its kind of layout parameters, as Android gives them.</summary>
        public override void AddView(View child)
        {
            if (!(child.LayoutParameters is LayoutParams))
            {
                child.LayoutParameters = new LayoutParams(child.LayoutParameters.Width, child.LayoutParameters.Height);
            }
            base.AddView(child);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public void AddRule(LayoutRules verb)
            {
            }

            public void AddRule(LayoutRules verb, int subject)
            {
            }
        }

        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public RelativeLayout(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context)
        {
        }
    }

    /// <summary>A drop-down: its rows from the adapter, the chosen one shown; choosing raises ItemSelected.</summary>
    public class Spinner : AbsListView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public int SelectedItemPosition { get; private set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        /// <summary>The device's item command picks a row.</summary>
        public override bool PerformItemClick(View view, int position, long id)
        {
            SetSelection(position);
            return true;
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public int ScrollY { get; private set; }

        public void ComputeScroll()
        {
        }

        public void ScrollBy(int x, int y)
        {
            ScrollY = Math.Max(0, ScrollY + y);
        }
    }

    /// <summary>A grid: its cells are laid out as rows of the list, from the adapter.</summary>
    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context)
        {
        }

        public int NumColumns { get; set; }

        public bool FastScrollEnabled { get; set; }

        public void SetVerticalSpacing(int verticalSpacing)
        {
        }

        public void SetHorizontalSpacing(int horizontalSpacing)
        {
        }

        public void SetSelector(int resID)
        {
        }
    }

    public enum TranscriptMode
    {
        Disabled = 0,
    }

    public interface IExpandableListAdapter
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        Java.Lang.Object GetChild(int groupPosition, int childPosition);
        long GetChildId(int groupPosition, int childPosition);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        Java.Lang.Object GetGroup(int groupPosition);
        long GetGroupId(int groupPosition);
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public virtual void NotifyDataSetChanged()
        {
        }
    }

    /// <summary>Its rows are the groups, each followed by its children while it is expanded; a tap on a child raises ChildClick.</summary>
    public class ExpandableListView : ListView
    {
        readonly HashSet<int> expanded = new HashSet<int>();
        IExpandableListAdapter groups;

        public ExpandableListView(Context context) : base(context)
        {
        }

        public TranscriptMode TranscriptMode { get; set; }

        public bool FastScrollEnabled { get; set; }

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            groups = adapter;
            expanded.Clear();
            Adapter = new Rows(this);
        }

        public void SetGroupIndicator(Drawable groupIndicator)
        {
        }

        public bool ExpandGroup(int groupPos, bool animate)
        {
            return expanded.Add(groupPos);
        }

        public override bool PerformItemClick(View view, int position, long id)
        {
            var (group, child) = ((Rows)Adapter).At(position);
            if (child < 0)
            {
                if (!expanded.Remove(group))
                {
                    expanded.Add(group);
                }
                return true;
            }
            var e = new ChildClickEventArgs(this, view, group, child, groups.GetChildId(group, child));
            ChildClick?.Invoke(this, e);
            return ChildClick != null;
        }

        /// <summary>The flat list of rows the screen shows.</summary>
        sealed class Rows : BaseAdapter
        {
            readonly ExpandableListView list;

            public Rows(ExpandableListView list)
            {
                this.list = list;
            }

            IEnumerable<(int Group, int Child)> All()
            {
                for (var g = 0; g < list.groups.GroupCount; g++)
                {
                    yield return (g, -1);
                    if (list.expanded.Contains(g))
                    {
                        for (var c = 0; c < list.groups.GetChildrenCount(g); c++)
                        {
                            yield return (g, c);
                        }
                    }
                }
            }

            public (int Group, int Child) At(int position)
            {
                return All().ElementAt(position);
            }

            public override int Count
            {
                get { return All().Count(); }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                var (g, c) = At(position);
                return c < 0 ? list.groups.GetGroup(g) : list.groups.GetChild(g, c);
            }

            public override long GetItemId(int position)
            {
                var (g, c) = At(position);
                return c < 0 ? list.groups.GetGroupId(g) : list.groups.GetChildId(g, c);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var (g, c) = At(position);
                return c < 0
                    ? list.groups.GetGroupView(g, list.expanded.Contains(g), convertView, parent)
                    : list.groups.GetChildView(g, c, c == list.groups.GetChildrenCount(g) - 1, convertView, parent);
            }
        }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
            }

            public ExpandableListView Parent { get; }
            public View ClickedView { get; }
            public int GroupPosition { get; }
            public int ChildPosition { get; }
            public long Id { get; }
            public bool Handled { get; set; }
        }
    }

    public class Scroller : Java.Lang.Object
    {
        public Scroller(Context context)
        {
        }

        public Scroller(Context context, Android.Views.Animations.IInterpolator interpolator)
        {
        }

        public Scroller(Context context, Android.Views.Animations.IInterpolator interpolator, bool flywheel)
        {
        }

        public virtual void StartScroll(int startX, int startY, int dx, int dy, int duration)
        {
        }

        public virtual void StartScroll(int startX, int startY, int dx, int dy)
        {
        }
    }
}
