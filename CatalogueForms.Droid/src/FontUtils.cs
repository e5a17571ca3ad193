/*
 * Returns the caption text size in pixels, shrunk for one device brand on screens of density 2.5
 * or lower.
 */
using System;
using Android.App;

namespace CatalogueForms.Droid
{
    public static class FontUtils
    {
        public static float GetInfoTextSize()
        {
            float size = Application.Context.Resources.GetDimensionPixelSize(Resource.Dimension.abc_text_size_caption_material); 
            float Dpi = Application.Context.Resources.DisplayMetrics.Density;
            
            //lenovo does not adding margins to bottom
            if ((Android.OS.Build.Brand??"").ToLower().Contains("lenovo") && Dpi <= 2.5)
            {
                // For example, 24 px becomes 20 px.
                size /= 1.2f;
            }

            return size;
        }
    }
}
