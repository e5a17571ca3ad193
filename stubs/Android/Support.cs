// Stand-in for the Android Support Library v4 (Xamarin.Android.Support.v4): fragment activity and drawer layout.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The first child is the content; the others are drawers, shown only while open.</summary>
    public class DrawerLayout : ViewGroup
    {
        readonly HashSet<View> open = new HashSet<View>();

        public DrawerLayout(Context context) : base(context)
        {
        }

        public bool IsDrawerOpen(View drawerView)
        {
            return open.Contains(drawerView);
        }

        public void OpenDrawer(View drawerView)
        {
            open.Add(drawerView);
        }

        public void CloseDrawer(View drawerView)
        {
            open.Remove(drawerView);
        }

        internal override IEnumerable<View> Shown
        {
            get { return Children.Take(1).Concat(Children.Skip(1).Where(open.Contains)); }
        }
    }
}
