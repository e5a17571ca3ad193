/*
 * Horizontal layout holding one bold blue text line; tapping anywhere on the layout opens its Text
 * as a URI through a view intent.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Text.Util;
using Android.Util;
using Android.Widget;

namespace CatalogueForms.Droid
{
	public class UrlView : LinearLayout {

		TextView mTextView;

		public UrlView(Context context) : base (context) {
			Initialize ();
		}

		public UrlView(Context context, IAttributeSet attrs) : base (context, attrs) {
			Initialize ();
		}

		public UrlView(Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) {
			Initialize ();
		}

		void Initialize ()
		{
			Orientation = Android.Widget.Orientation.Horizontal;
			mTextView = new TextView (Context);
			// -2 is WRAP_CONTENT for width and height, so the label sizes to its text.
			mTextView.LayoutParameters = new LayoutParams (-2, -2);
			// GetDimension returns pixels, hence the Px unit.
			mTextView.SetTextSize (Android.Util.ComplexUnitType.Px, Context.Resources.GetDimension (Resource.Dimension.contact_text_small));
			mTextView.SetTextColor (Color.Blue);
			mTextView.SetTypeface (null, Android.Graphics.TypefaceStyle.Bold);
			// Web addresses inside the text are turned into tappable links.
			mTextView.AutoLinkMask = MatchOptions.WebUrls;
			Click += (sender, e) => {
				// The URI is parsed at click time, so it uses whatever Text holds then.
				Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(Text));
				try {
					Context.StartActivity(intent);
				} catch (ActivityNotFoundException) {
					// No activity can open this URI, so the click does nothing.
				}
			};

			this.AddView (mTextView);
		}

		public string Text {
			get {
				return this.mTextView.Text;
			}
			set {
				this.mTextView.Text = value;
			}
		}
	}
}
