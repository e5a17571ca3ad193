/*
 * A WebView subclass. Its three constructors each run an empty Initialize hook, and its scale and
 * zoom overrides only forward to the base WebView, so it behaves like a plain WebView.
 */
using Android.Runtime;
using Android.Util;
using Android.Webkit;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;

namespace CatalogueForms.Droid
{
	public class CWebView : WebView
	{
		public CWebView(Context context) : base (context)
		{
			Initialize ();
		}
		public CWebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize ();
		}
		public CWebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize ();
		}

		private void Initialize()
		{
		}

        /// <summary>
        /// Each override applies or returns the base result unchanged, so ZoomIn and ZoomOut still
        /// return false when the base WebView makes no zoom change.
        /// </summary>
        public override void SetInitialScale(int scaleInPercent)
        {
            base.SetInitialScale(scaleInPercent);
        }

        public override bool ZoomIn()
        {
            return base.ZoomIn();
        }

        public override bool ZoomOut()
        {
            return base.ZoomOut();
        }

        public override void ZoomBy(float zoomFactor)
        {
            base.ZoomBy(zoomFactor);
        }
		
    }
}
