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
    }

    /// <summary>A view keeps its state and raises its events when the device acts on it; nothing is drawn.</summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; } = -1;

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

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        public virtual bool PerformClick()
        {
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

        public virtual void AddView(View child)
        {
            Children.Add(child);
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

    public enum Keycode
    {
        Back = 4,
        Menu = 82,
    }

    public enum KeyEventActions
    {
        Down = 0,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            KeyCode = code;
        }

        public Keycode KeyCode { get; }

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

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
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
