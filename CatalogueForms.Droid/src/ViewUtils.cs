/*
 * Computes the full display size in pixels on each access. It uses GetRealSize from API 17 onward
 * and, below that, the getRawWidth and getRawHeight methods called through Java reflection.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Android.App;
using Android.Views;

namespace CatalogueForms.Droid
{
    public static class ViewUtils
    {
        public static Point RealScreenSize
        {
            get
            {
                var display = Application.Context.GetSystemService(Context.WindowService)
                    .JavaCast<IWindowManager>().DefaultDisplay;
                // Starts at (0, 0), which callers get if reflection fails; if only the height call
                // fails, the width is set and the height stays 0.
                var size = new Point();

                // GetRealSize counts the whole display without subtracting window decor.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 17)
                    display.GetRealSize(size);
                else
                {
                    try {
                        size.X = (int)(Java.Lang.Integer)Java.Lang.Class.FromType(typeof (Display)).GetMethod(
                            "getRawWidth",
                            Array.Empty<Java.Lang.Class>()
                        ).Invoke(display, Array.Empty<Java.Lang.Object>());

                        size.Y = (int)(Java.Lang.Integer)Java.Lang.Class.FromType(typeof (Display)).GetMethod(
                            "getRawHeight",
                            Array.Empty<Java.Lang.Class>()
                        ).Invoke(display, Array.Empty<Java.Lang.Object>());
                    }
                    catch (Exception) { }
                }

                return size;
            }
        }
    }
}
