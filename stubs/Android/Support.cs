// Stand-in for the Android Support Library v4 (Xamarin.Android.Support.v4): fragment activity and drawer layout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager
        {
            get { return new FragmentManager(this); }
        }

        protected virtual void OnResumeFragments()
        {
        }
    }

    public class FragmentManager : Android.App.FragmentManager
    {
        internal FragmentManager(Android.App.Activity activity) : base(activity)
        {
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(Activity);
        }
    }

    /// <summary>Fragments put into a container of the activity's layout, in the container's place
    /// of the fragment that was there; done on the main thread after Commit, as on Android.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(Android.App.Activity activity)
        {
            this.activity = activity;
        }

        public void Replace(int containerViewId, Fragment fragment)
        {
            steps.Add(() =>
            {
                var container = activity.FindViewById<ViewGroup>(containerViewId);
                if (activity.Fragments.TryGetValue("#" + containerViewId, out var old) && old.View != null)
                {
                    container.RemoveView(old.View);
                }
                activity.Fragments["#" + containerViewId] = fragment;
                fragment.Activity = activity;
                fragment.OnCreate(fragment.Arguments);
                fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
                if (fragment.View != null)
                {
                    container.AddView(fragment.View);
                }
            });
        }

        public void Commit()
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => steps.ForEach(step => step()));
        }
    }

    public class Fragment : Android.App.Fragment
    {
    }

    public class DialogFragment : Android.App.DialogFragment
    {
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>The app's files shared with other apps: here the file's own URI.</summary>
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            return Android.Net.Uri.FromFile(file);
        }
    }

    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission)
        {
            lock (StandIn.Host.Current.Granted)
            {
                return StandIn.Host.Current.Granted.Contains(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
            }
        }
    }
}

namespace Android.Support.V4.App
{
    /// <summary>The device's user accepts every permission the app asks for; the answer comes on the main looper.</summary>
    public static class ActivityCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            lock (StandIn.Host.Current.Granted)
            {
                StandIn.Host.Current.Granted.UnionWith(permissions);
            }
            StandIn.Host.Current.Record("permission", "granted " + string.Join(", ", permissions));
            var results = permissions.Select(p => Android.Content.PM.Permission.Granted).ToArray();
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;

        public abstract int Count { get; }

        /// <summary>Where a page's object now stands; PositionUnchanged: where it was.</summary>
        public virtual int GetItemPosition(Java.Lang.Object @object)
        {
            return PositionUnchanged;
        }

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj);

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj);

        public virtual void NotifyDataSetChanged()
        {
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void SetPrimaryItem(Android.Views.View container, int position, Java.Lang.Object @object)
        {
        }
    }

    /// <summary>Pages from its adapter; the current page is the one on the screen.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object shown;
        int shownAt;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                current = 0;
                Page();
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set { SetCurrentItem(value, false); }
        }

        public int OffscreenPageLimit { get; set; } = 1;

        public event EventHandler<PageScrolledEventArgs> PageScrolled;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            current = Math.Max(0, Math.Min(item, (adapter?.Count ?? 1) - 1));
            Page();
            PageScrolled?.Invoke(this, new PageScrolledEventArgs(current, 0, 0));
        }

        public class PageScrolledEventArgs : EventArgs
        {
            public PageScrolledEventArgs(int position, float positionOffset, int positionOffsetPixels)
            {
                Position = position;
                PositionOffset = positionOffset;
                PositionOffsetPixels = positionOffsetPixels;
            }

            public int Position { get; }

            public float PositionOffset { get; }

            public int PositionOffsetPixels { get; }
        }

        /// <summary>The adapter's view of the current page is the pager's one child.</summary>
        void Page()
        {
            if (shown != null)
            {
                adapter?.DestroyItem(this, shownAt, shown);
            }
            Children.Clear();
            shown = null;
            if (adapter != null && adapter.Count > 0)
            {
                shown = adapter.InstantiateItem(this, current);
                shownAt = current;
                if (shown is Android.Views.View view && !Children.Contains(view))
                {
                    AddView(view);
                }
                adapter.SetPrimaryItem(this, current, shown);
            }
            LayoutRequested = true;
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The first child is the content; the others are drawers, shown only while open.</summary>
    public class DrawerLayout : ViewGroup
    {
        readonly HashSet<Android.Views.View> open = new HashSet<Android.Views.View>();

        public DrawerLayout(Context context) : base(context)
        {
        }

        public const int LockModeLockedClosed = 1;

        public event EventHandler<DrawerSlideEventArgs> DrawerSlide;

        public class DrawerSlideEventArgs : EventArgs
        {
            public DrawerSlideEventArgs(Android.Views.View drawerView, float slideOffset)
            {
                DrawerView = drawerView;
                SlideOffset = slideOffset;
            }

            public Android.Views.View DrawerView { get; }

            public float SlideOffset { get; }
        }

        /// <summary>A lock keeps the user's swipe off the drawer; the device has no swipe.</summary>
        public void SetDrawerLockMode(int lockMode)
        {
        }

        public bool IsDrawerOpen(Android.Views.View drawerView)
        {
            return open.Contains(drawerView);
        }

        public void OpenDrawer(Android.Views.View drawerView)
        {
            open.Add(drawerView);
        }

        public void CloseDrawer(Android.Views.View drawerView)
        {
            open.Remove(drawerView);
        }

        internal override IEnumerable<Android.Views.View> Shown
        {
            get { return Children.Take(1).Concat(Children.Skip(1).Where(open.Contains)); }
        }
    }
}

namespace Android.Support.V4.App
{
    /// <summary>Each page is a fragment: its view is made when the page is shown.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            fragment.Activity = manager.Activity;
            fragment.OnCreate(fragment.Arguments);
            fragment.View = fragment.OnCreateView(manager.Activity.LayoutInflater, container, null);
            container.AddView(fragment.View);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            container.RemoveView(((Fragment)obj).View);
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj)
        {
            return ((Fragment)obj).View == view;
        }
    }

    /// <summary>The state-keeping variant: here it pages its fragments the same way.</summary>
    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm)
        {
        }

        protected FragmentStatePagerAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(null)
        {
        }
    }
}
