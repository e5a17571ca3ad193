/*
 * Helpers for Android images: a blocking download that decodes to a Bitmap, drawable tinting,
 * density-based scaling, and inserting a drawable into a SpannableStringBuilder as an inline
 * image.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Java.Lang;
using System.Net;
using Color = Android.Graphics.Color;

namespace CatalogueForms.Droid
{
    public static class ImageUtils
    {
        /// <summary>
        /// Runs the download on the calling thread. Returns null for an empty URL, for empty data,
        /// or when BitmapFactory cannot decode the bytes. WebClient exceptions pass through to the
        /// caller.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            if (!string.IsNullOrEmpty(url))
            {
                using (var webClient = new WebClient())
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
            }

            return imageBitmap;
        }

        public static Drawable Color(this Drawable drawable, Color color)
        {
            // Make the drawable mutable, so that we don't change the color
            // of other users of the same drawable state
            drawable = drawable.Mutate();

            // SrcAtop paints the colour only where the drawable already has pixels, so transparent
            // areas stay transparent.
            drawable.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
            return drawable;
        }

        /// <summary>
        /// w and h are in dp; at density 2, 24 becomes 48 px. Only a BitmapDrawable works here,
        /// because any other kind fails the cast.
        /// </summary>
        public static Drawable Scale(this Drawable drawable, float w, float h)
        {
            float density = Application.Context.Resources.DisplayMetrics.Density;
            return new BitmapDrawable(Bitmap.CreateScaledBitmap(((BitmapDrawable)drawable).Bitmap, (int)(w*density), (int)(h*density), true));
        }

        /// <summary>
        /// Adds a space before the image when the builder already has text, and after it otherwise.
        /// A size of 0 uses the drawable's intrinsic size; any other value gives a square of that
        /// many pixels.
        /// </summary>
        public static void AppendDrawable(this SpannableStringBuilder sb, int id, int size = 0)
        {
            bool needSpace = sb.Length() > 0;
            if (needSpace)
            {
                sb.Append(" ");
            }
            // The single "F" character only holds the ImageSpan, which draws the image in its
            // place.
            ISpannable spannable = SpannableFactory.Instance.NewSpannable("F");
            Drawable d = Application.Context.Resources.GetDrawable(id);
            var width = size == 0 ? d.IntrinsicWidth : size;
            var height = size == 0 ? d.IntrinsicHeight : size;
            d.SetBounds(0, 0, width, height);

            spannable.SetSpan(new ImageSpan(d, SpanAlign.Baseline), 0, 1, 0);
            sb.Append(spannable);
            if (!needSpace)
            {
                sb.Append(" ");
            }
        }

    }
}
