// Stand-in for Mono.Android: Android.Graphics colours and drawables (kept, never drawn).
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color(alpha << 24 | red << 16 | green << 8 | blue);
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }

        /// <summary>#RRGGBB or #AARRGGBB, as Android parses it.</summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            if (!colorString.StartsWith("#") || (hex.Length != 6 && hex.Length != 8))
            {
                throw new ArgumentException("Unknown color " + colorString);
            }
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new Color((int)(hex.Length == 6 ? value | 0xFF000000 : value));
        }
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcIn = 5,
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public virtual bool IsStateful
        {
            get { return false; }
        }

        public virtual Drawable Mutate()
        {
            return this;
        }

        public virtual void ClearColorFilter()
        {
        }

        public virtual void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }

        public virtual void InvalidateSelf()
        {
        }

        protected virtual bool OnStateChange(int[] state)
        {
            return false;
        }
    }

    public class LayerDrawable : Drawable
    {
        public LayerDrawable(Drawable[] layers)
        {
        }
    }

    /// <summary>An image of the app's Resources/drawable folder, known by its name.</summary>
    public class BitmapDrawable : Drawable
    {
        internal BitmapDrawable(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }
}
