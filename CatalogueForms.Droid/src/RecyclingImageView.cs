using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /**
     * Sub-class of ImageView which automatically notifies the drawable when it is
     * being displayed.
     */
    public class RecyclingImageView : ImageView
    {
        private bool _scalable;

        public bool Scalable
        {
            get { return _scalable; }
            set { _scalable = value; }
        }

        private Matrix matrix = new Matrix();

        /// <summary>
        /// This hides View.Id; code using the view through an ImageView or View reference sees the
        /// base Id instead.
        /// </summary>
        public int Id { get; set; }

        public RecyclingImageView(Context context) : base(context)
        {
        }

        public RecyclingImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /**
         * @see android.view.View#onDetachedFromWindow()
         */
        protected override void OnDetachedFromWindow()
        {
            // This has been detached from Window, so clear the drawable
            SetImageDrawable(null);

            base.OnDetachedFromWindow();
        }

        /**
         * @see android.widget.ImageView#setImageDrawable(android.graphics.drawable.Drawable)
         */
        public override void SetImageDrawable(Drawable drawable)
        {
            // Keep hold of previous Drawable
            Drawable previousDrawable = Drawable;

            // Call super to set new Drawable
            base.SetImageDrawable(drawable);

            // Notify new Drawable that it is being displayed
            notifyDrawable(drawable, true);

            // Notify old Drawable so it is no longer being displayed
            notifyDrawable(previousDrawable, false);
        }

        /**
         * Notifies the drawable that it's displayed state has changed.
         *
         * @param drawable
         * @param isDisplayed
         */
        private static void notifyDrawable(Drawable drawable, bool isDisplayed)
        {
            if (drawable is RecyclingBitmapDrawable)
            {
                // The drawable is a RecyclingBitmapDrawable, so notify it
                ((RecyclingBitmapDrawable) drawable).setIsDisplayed(isDisplayed);
            }
            else if (drawable is LayerDrawable)
            {
                // The drawable is a LayerDrawable, so recurse on each layer
                LayerDrawable layerDrawable = (LayerDrawable) drawable;
                // The layer count is read once before looping.
                for (int i = 0, z = layerDrawable.NumberOfLayers; i < z; i++)
                {
                    notifyDrawable(layerDrawable.GetDrawable(i), isDisplayed);
                }
            }
        }
    }
}
