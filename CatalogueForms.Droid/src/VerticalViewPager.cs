using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace CatalogueForms.Droid
{
    public class VerticalViewPager : ViewPager
    {
        public VerticalViewPager(Context c) : base(c)
        {
            init();
        }

        /// <summary>
        /// Sets vertical paging and turns off the overscroll glow; the shown constructor
        /// calls it.
        /// </summary>
        void init()
        {

            SetPageTransformer(true, new VerticalPageTransformer());
            OverScrollMode = OverScrollMode.Never;
        }


    }

    public class VerticalPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        /// <summary>
        /// Makes horizontal page moves look vertical by cancelling the X slide and moving the page
        /// along Y instead.
        /// </summary>
        public void TransformPage(View view, float position)
        {
            int pageWidth = view.Width;
            int pageHeight = view.Height;

            // Pages more than one page width from centre are hidden.
            if (position < -1)
            { // [-Infinity,-1)
              // This page is way off-screen to the left.
                view.Alpha = 0;

            }
            else if (position <= 1)
            { // [-1,1]
                view.Alpha = 1;

                // Counteract the default slide transition
                view.TranslationX = pageWidth * -position;
                //set Y position to swipe in from top
                float yPosition = position * pageHeight;
                view.TranslationY = yPosition;

            }
            else
            { // (1,+Infinity]
              // This page is way off-screen to the right.
                view.Alpha = 0;
            }
        }

        public void Dispose()
        {
            base.Dispose();
        }

        public IntPtr Handle
        {
            get { return base.Handle; }
        }
    }
}
