/*
 * Raises OnMeasureChanged once, on the first size change that happens while a handler is attached,
 * so subscribers can act on the pager's first real size.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Android.Support.V4.View;

namespace CatalogueForms.Droid
{
    public class CustomViewPager : ViewPager
    {
        bool firstTime = true;

        public delegate void OnMeasureChangedDelegate();

        public event OnMeasureChangedDelegate OnMeasureChanged;

        public CustomViewPager(Context context) : base(context)
        {
        }

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // A size change with no subscriber leaves the flag set, so a later change still fires;
            // the flag is cleared before the call, so size changes the handler causes do not fire
            // again.
            if (firstTime)
            {
                if (OnMeasureChanged != null)
                {
                    firstTime = false;
                    this.OnMeasureChanged();
                }
            }
        }
    }
}
