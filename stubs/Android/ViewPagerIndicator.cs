// Stand-in for the ViewPagerIndicator library (DK.Ostebaronen.Droid.ViewPagerIndicator): page dots under a pager.
using Android.Content;
using Android.Support.V4.View;
using Android.Views;

namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    public class CirclePageIndicator : View
    {
        public CirclePageIndicator(Context context) : base(context)
        {
        }

        public int PageColor { get; set; }

        public void SetViewPager(ViewPager view)
        {
        }
    }
}
