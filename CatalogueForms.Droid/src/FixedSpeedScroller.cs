/*
 * Scroller whose scrolls always last mDuration milliseconds, because both StartScroll overloads
 * put the fixed value in place of the caller's duration.
 */
using Android.Content;
using Android.Views.Animations;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class FixedSpeedScroller : Scroller
    {
        /// <summary>
        /// Fixed scroll length in milliseconds: with 5000 every scroll, short or long, takes five
        /// seconds, so speed changes with distance.
        /// </summary>
        int mDuration = 5000;

        public FixedSpeedScroller(Context context) : base(context)
        {
        }

        public FixedSpeedScroller(Context context, IInterpolator interpolator) : base(context, interpolator)
        {
        }

        public FixedSpeedScroller(Context context, IInterpolator interpolator, bool flywheel) : base(context, interpolator, flywheel)
        {
        }

        public override void StartScroll(int startX, int startY, int dx, int dy, int duration)
        {
            base.StartScroll(startX, startY, dx, dy, mDuration);
        }

        public override void StartScroll(int startX, int startY, int dx, int dy)
        {
            base.StartScroll(startX, startY, dx, dy, mDuration);
        }
    }
}
