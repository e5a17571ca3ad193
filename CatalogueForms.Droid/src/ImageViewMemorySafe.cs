/*
 * An ImageView with a Recycle method that frees the bitmap behind its current BitmapDrawable and
 * clears the image. The attach, detach and SetImageDrawable overrides end in the base calls.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace CatalogueForms.Droid
{
	public class ImageViewMemorySafe : ImageView
	{
		public ImageViewMemorySafe(Context context) : base (context)
		{
			Initialize ();
		}
		public ImageViewMemorySafe(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize ();
		}
		public ImageViewMemorySafe(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize ();
		}

		private void Initialize()
		{
		}

		protected override void OnDetachedFromWindow ()
		{
			base.OnDetachedFromWindow ();
		}

		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
		}

		public void Recycle()
		{
			// The direct cast throws for a drawable that is not a BitmapDrawable, and with no
			// drawable nothing happens. Clearing the image after Recycle stops the view from
			// drawing a recycled bitmap.
			var dd = (BitmapDrawable)this.Drawable;
			if (dd != null)
			{
				var bitmap = dd.Bitmap;
				if (bitmap != null && !bitmap.IsRecycled)
				{
					bitmap.Recycle();
					this.SetImageBitmap(null);
				}
			}
		}

		public override void SetImageDrawable (Drawable drawable)
		{
			var dd = (BitmapDrawable)this.Drawable;
			if (dd != null)
			{
				
				var bitmap = dd.Bitmap;
				if (bitmap != null && !bitmap.IsRecycled)
				{
					var newDrawable = drawable as BitmapDrawable;
				}
			}
			base.SetImageDrawable (drawable);
		}
	}
}
