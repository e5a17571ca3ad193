using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /**
     * A BitmapDrawable that keeps track of whether it is being displayed or cached.
     */
    public class RecyclingBitmapDrawable : BitmapDrawable
    {
        /// <summary>
        /// Counts live bitmaps across all instances; it is not synchronised across instances, only
        /// per drawable.
        /// </summary>
        public static int TotalBitmaps;
        private string mKey;
        private int mCacheRefCount = 0;
        private int mDisplayRefCount = 0;
        private bool mHasBeenDisplayed;

        public RecyclingBitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : base(res, bitmap)
        {
            TotalBitmaps++;
        }

        public void setKey(string key)
        {
            mKey = key;
        }

        /**
         * Notify the drawable that the displayed state has changed. Internally a
         * count is kept so that the drawable knows when it is no longer being
         * displayed.
         *
         * @param isDisplayed - Whether the drawable is being displayed or not
         */
        public void setIsDisplayed(bool isDisplayed)
        {
            // Both counts are guarded by this drawable's lock so display and cache updates from
            // different threads do not lose increments.
            lock (this)
            {
                if (isDisplayed)
                {
                    mDisplayRefCount++;
                    // Records that the drawable was shown at least once; nothing here reads it.
                    mHasBeenDisplayed = true;
                }
                else
                {
                    mDisplayRefCount--;
                }
            }

            // Check whether the bitmap is still in use
            checkState();
        }

        /**
         * Notify the drawable that the cache state has changed. Internally a count
         * is kept so that the drawable knows when it is no longer being cached.
         *
         * @param isCached - Whether the drawable is being cached or not
         */
        public void setIsCached(bool isCached)
        {

            lock (this)
            {
                if (isCached)
                {
                    mCacheRefCount++;
                }
                else
                {
                    mCacheRefCount--;
                }
            }

            // Check whether the bitmap is still in use
            checkState();
        }

        /// <summary>
        /// Runs after every count change; once both counts are at zero or below, each further call
        /// decrements TotalBitmaps again while the bitmap is still valid.
        /// </summary>
        private void checkState()
        {
            lock (this)
            {
                // If the drawable is neither cached nor displayed, stop counting its bitmap
                if (mCacheRefCount <= 0 && mDisplayRefCount <= 0 && hasValidBitmap())
                {
                    TotalBitmaps--;
                }
            }
        }

        /// <summary>
        /// A null or recycled bitmap is not counted, so decrementing stops once the bitmap is
        /// recycled.
        /// </summary>
        private bool hasValidBitmap()
        {
            lock (this)
            {
                Bitmap bitmap = Bitmap;
                return bitmap != null && !bitmap.IsRecycled;
            }
        }
    }
}
