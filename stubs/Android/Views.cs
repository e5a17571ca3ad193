// Stand-in for Mono.Android: Android.Views views, view groups and the layout inflater.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;
using StandIn;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }

        public ContextThemeWrapper(Context context, int themeResId)
        {
        }
    }

    /// <summary>A view keeps its state and raises its events when the device acts on it; nothing is drawn.</summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Content.Res.Resources Resources
        {
            get { return Context.Resources; }
        }

        public int Id { get; set; } = -1;

        /// <summary>The group the view was added to.</summary>
        internal ViewGroup Parent { get; set; }

        public bool Focusable { get; set; } = true;

        public bool FocusableInTouchMode { get; set; }

        public bool IsFocused { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool RequestFocus()
        {
            if (!IsFocused)
            {
                IsFocused = true;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            return true;
        }

        public void ClearFocus()
        {
            if (IsFocused)
            {
                IsFocused = false;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
            }
        }

        public View FocusSearch(FocusSearchDirection direction)
        {
            return null;
        }

        public View FindViewWithTag(Java.Lang.Object tag)
        {
            return Tag != null && Tag.Equals(tag) ? this : (this as ViewGroup)?.Children.Select(c => c.FindViewWithTag(tag)).FirstOrDefault(v => v != null);
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
        }

        public void BringToFront()
        {
        }

        public void SetMinimumWidth(int minWidth)
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetBackgroundResource(int resid)
        {
        }

        public void SetBackgroundDrawable(Graphics.Drawables.Drawable d)
        {
        }

        public bool Post(Action action)
        {
            return new OS.Handler(OS.Looper.MainLooper).Post(action);
        }

        public bool CallOnClick()
        {
            return PerformClick();
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public Java.Lang.Object Tag { get; set; }

        /// <summary>Nothing is attached to a window here.</summary>
        public OS.IBinder WindowToken
        {
            get { return null; }
        }

        public event EventHandler Click;

        public void SetBackgroundColor(Graphics.Color color)
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        public View FindViewById(int id)
        {
            return Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        public int Height
        {
            get { return MeasuredHeight; }
        }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public int Width
        {
            get { return MeasuredWidth; }
        }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingBottom { get; private set; }

        public Graphics.Drawables.Drawable Background { get; set; } = new Graphics.Drawables.ColorDrawable(Graphics.Color.Transparent);

        public void Invalidate()
        {
        }

        public int PaddingRight { get; private set; }

        public TextAlignment TextAlignment { get; set; }

        /// <summary>Never called: nothing is drawn here.</summary>
        protected virtual void OnDraw(Graphics.Canvas canvas)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>Asks for a layout pass, as a change of content does.</summary>
        internal bool LayoutRequested { get; set; } = true;

        /// <summary>
        /// The device's layout pass: a view is as wide as the screen and as high as its share of it
        /// (1080 x 1600 for a pager or list); a view that asked for layout tells its listeners.
        /// </summary>
        internal void Layout()
        {
            if (MeasuredWidth == 0)
            {
                MeasuredWidth = 1080;
                MeasuredHeight = 1600;
                OnSizeChanged(MeasuredWidth, MeasuredHeight, 0, 0);
            }
            if (LayoutRequested)
            {
                LayoutRequested = false;
                LayoutChange?.Invoke(this, new LayoutChangeEventArgs());
            }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
        }

        public interface IOnKeyListener
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }

        public virtual bool PerformClick()
        {
            // A tap on a text field gives it the focus first.
            if (this is Widget.EditText && Focusable)
            {
                RequestFocus();
            }
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public void AddView(View child, int index)
        {
            AddView(child);
            Children.Remove(child);
            Children.Insert(Math.Min(index, Children.Count), child);
        }

        public virtual void AddView(View child)
        {
            Children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View view)
        {
            Children.Remove(view);
        }

        public void RemoveAllViews()
        {
            Children.Clear();
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public void SetMargins(int left, int top, int right, int bottom)
            {
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        /// <summary>The children on the screen when this group is: all of them here, the open ones of a drawer.</summary>
        internal virtual IEnumerable<View> Shown
        {
            get { return Children; }
        }

        internal override View Find(int id)
        {
            return base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public enum TextAlignment
    {
        ViewStart = 5,
    }

    public enum ScrollbarStyles
    {
        OutsideOverlay = 33554432,
        OutsideInset = 50331648,
    }

    public enum FocusSearchDirection
    {
        Forward = 2,
        Down = 130,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17,
        Top = 48,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3,
        StateVisible = 4,
        AdjustResize = 16,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    public class Window : Java.Lang.Object
    {
        /// <summary>The window's root view; what is posted to it runs on the main looper.</summary>
        public View DecorView { get; } = new View(Android.App.Application.Context);

        public void SetStatusBarColor(Graphics.Color color)
        {
        }

        public bool RequestFeature(WindowFeatures featureId)
        {
            return true;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay
        {
            get { return new Display(); }
        }
    }

    /// <summary>The phone's screen: 1080 x 1920 pixels.</summary>
    public class Display : Java.Lang.Object
    {
        public void GetSize(Graphics.Point outSize)
        {
            outSize.X = 1080;
            outSize.Y = 1920;
        }
    }

    public enum Keycode
    {
        Tab = 61,
        Enter = 66,
        Back = 4,
        Menu = 82,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    [Flags]
    public enum KeyEventFlags
    {
        None = 0,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public Keycode KeyCode { get; }

        public KeyEventActions Action { get; }

        public KeyEventFlags Flags { get; }

        internal bool IsTracking { get; set; }
    }

    public class InflateException : Exception
    {
        public InflateException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Builds views from Resources/layout/NAME.axml: tags name the stand-in's widgets or the app's own
    /// view classes; android:id, text, hint and visibility are read.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public Context Context
        {
            get { return context; }
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Inflate(resource, null);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        public View Inflate(int resource, ViewGroup root)
        {
            if (resource == Android.Resource.Layout.SimpleSpinnerItem || resource == Android.Resource.Layout.SimpleSpinnerDropDownItem)
            {
                return new TextView(context);
            }
            var file = Host.Current.Table.File("layout", "Layout", resource);
            var view = Build(XDocument.Load(file, LoadOptions.SetLineInfo).Root, file);
            if (root != null)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Build(XElement e, string file)
        {
            if (e.Name.LocalName == "fragment")
            {
                return Fragment(e, file);
            }
            var type = ViewType(e.Name.LocalName)
                ?? throw new InflateException("Binary XML file " + file + " line #" + ((System.Xml.IXmlLineInfo)e).LineNumber + ": Error inflating class " + e.Name.LocalName);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = (View)(ctor != null ? ctor.Invoke(new object[] { context, new AttributeSet() }) : Activator.CreateInstance(type, context));
            var table = Host.Current.Table;
            var id = (string)e.Attribute(android + "id");
            if (id != null)
            {
                view.Id = table.Id("Id", id.Substring(id.IndexOf('/') + 1));
            }
            view.Visibility = (string)e.Attribute(android + "visibility") switch
            {
                "gone" => ViewStates.Gone,
                "invisible" => ViewStates.Invisible,
                _ => ViewStates.Visible,
            };
            if (view is TextView text)
            {
                if (e.Attribute(android + "text") != null)
                {
                    text.Text = table.Text((string)e.Attribute(android + "text"));
                }
                text.Hint = table.Text((string)e.Attribute(android + "hint"));
            }
            foreach (var child in e.Elements())
            {
                var group = view as ViewGroup ?? throw new InflateException("Binary XML file " + file + ": " + e.Name.LocalName + " cannot have children");
                group.AddView(Build(child, file));
            }
            return view;
        }

        /// <summary>
        /// A &lt;fragment&gt; of the layout: the fragment class its class (or android:name) names, by its
        /// simple name, made and kept by the activity under its id; its view takes the fragment's place.
        /// </summary>
        View Fragment(XElement e, string file)
        {
            var name = (string)e.Attribute("class") ?? (string)e.Attribute(android + "name") ?? "";
            var simple = name.Substring(name.LastIndexOf('.') + 1);
            var type = typeof(View).Assembly.GetTypes().Concat(Host.Current.App.GetTypes())
                .FirstOrDefault(t => typeof(App.Fragment).IsAssignableFrom(t) && t.Name == simple)
                ?? throw new InflateException("Binary XML file " + file + ": Error inflating class fragment " + name);
            var fragment = (App.Fragment)Activator.CreateInstance(type);
            var activity = context as App.Activity;
            fragment.Activity = activity;
            var id = (string)e.Attribute(android + "id");
            var idValue = id != null ? Host.Current.Table.Id("Id", id.Substring(id.IndexOf('/') + 1)) : -1;
            if (activity != null && idValue != -1)
            {
                activity.Fragments["#" + idValue] = fragment;
            }
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(this, null, null) ?? new View(context);
            fragment.View.Id = idValue;
            return fragment.View;
        }

        /// <summary>A bare tag is a stand-in widget (TextView, ListView...); a dotted one names a class by its full name, in any case.</summary>
        static Type ViewType(string tag)
        {
            var standIn = typeof(View).Assembly;
            if (!tag.Contains('.'))
            {
                return standIn.GetType("Android.Widget." + tag) ?? standIn.GetType("Android.Views." + tag);
            }
            return standIn.GetTypes().Concat(Host.Current.App.GetTypes())
                .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase));
        }

        sealed class AttributeSet : Java.Lang.Object, IAttributeSet
        {
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        NotAlways = 2,
    }

    public enum ImeAction
    {
        Next = 5,
        Done = 6,
        Search = 3,
    }

    /// <summary>There is no on-screen keyboard: hiding it succeeds.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return true;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}
