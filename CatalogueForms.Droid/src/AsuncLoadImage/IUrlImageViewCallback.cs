using Android.Widget;

namespace CatalogueForms.Droid.AsuncLoadImage
{
    /**
     * This callback gets invoked when an image has loaded. Remember
     * that since the images are loaded asynchronously, the callback
     * will not be invoked until the image is actually ready to be displayed.
     */
    public interface IUrlImageViewCallback
    {// Notification for when the image has been loaded into the view.

        /// <summary>
        /// loadedFromCache tells whether the drawable came from a cache instead of a fresh
        /// download.
        /// </summary>
        void OnLoaded(ImageView imageView, RecyclingBitmapDrawable loadedDrawable, string url, bool loadedFromCache);
    }
}
