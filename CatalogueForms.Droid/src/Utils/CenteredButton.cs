/*
 * Button that draws its text and left compound drawable as one centred group. OnDraw measures the
 * widest text line, adds the icon width and the compound padding, and shifts the canvas so the
 * group sits in the middle of the content area. SetCompoundDrawable installs the left icon and
 * switches to start alignment, which this shift relies on.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace CatalogueForms.Droid.Utils
{
	public class CenteredButton : Android.Widget.Button
	{
		public CenteredButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public CenteredButton(Context context) : base(context)
		{
		}

		public CenteredButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public CenteredButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public CenteredButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected override void OnDraw(Canvas canvas)
		{
			// Example: width 300 with padding 10 and 10 gives 280; text 100, icon 24 and padding 8
			// give 132, so the canvas moves right by (280 - 132) / 2 = 74.
			var contentWidth = Width - PaddingLeft - PaddingRight;
			var textWidth = 0f;
			var last = Layout;
			if(last!=null)
			{
				for (int i = 0; i < last.LineCount; ++i)
				{
					textWidth = Math.Max(textWidth, last.GetLineRight(i));
				}
			}

			// Index 0 is the left drawable; without one the button draws normally, with no shift.
			var drawable = GetCompoundDrawables()[0];
			if (drawable == null)
			{
				base.OnDraw(canvas);
				return;
			}
			var iconWidth = drawable != null ? drawable.IntrinsicWidth : 0;
			var padding = textWidth > 0f && drawable != null ? CompoundDrawablePadding : 0;
			var totalWidth = textWidth + iconWidth + padding;
			// Save and Restore keep the translation from carrying over into later drawing on the
			// same canvas.
			canvas.Save();
			canvas.Translate((contentWidth - totalWidth) / 2, 0);
			base.OnDraw(canvas);

			canvas.Restore();
		}

		public void SetCompoundDrawable(Drawable drawable)
		{
			// Start text alignment keeps the text next to the icon, so the translation in OnDraw
			// centres the pair.
			TextAlignment = Android.Views.TextAlignment.ViewStart;
			// Placing the icon in the left slot is what makes OnDraw find it at index 0.
			SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
		}
	}
}
