// Stand-in for Mono.Android: Android.Graphics colours and drawables (kept, never drawn).
using System;
using System.Globalization;
using System.Linq;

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

        public static Color Transparent
        {
            get { return new Color(0); }
        }

        public static Color White
        {
            get { return new Color(unchecked((int)0xFFFFFFFF)); }
        }

        public static Color LightGreen
        {
            get { return new Color(unchecked((int)0xFF90EE90)); }
        }

        public static Color LightGray
        {
            get { return new Color(unchecked((int)0xFFD3D3D3)); }
        }

        public static Color DarkGray
        {
            get { return new Color(unchecked((int)0xFFA9A9A9)); }
        }

        public static Color Ivory
        {
            get { return new Color(unchecked((int)0xFFFFFFF0)); }
        }

        public static Color Black
        {
            get { return new Color(unchecked((int)0xFF000000)); }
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

    /// <summary>A picture: its size and where it came from (a drawable's name, a file, a download).</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(string source, int width, int height)
        {
            Source = source;
            Width = width;
            Height = height;
        }

        internal string Source { get; }

        public int Width { get; }

        public int Height { get; }

        public bool IsRecycled { get; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(src.Source, dstWidth, dstHeight);
        }

        public override string ToString()
        {
            return Source;
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; } = 1;

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }

        /// <summary>The picture of a stream; with InJustDecodeBounds only its size, into the options.</summary>
        public static Bitmap DecodeStream(System.IO.Stream stream, Android.Graphics.Rect outPadding, Options opts)
        {
            byte[] data;
            using (var ms = new System.IO.MemoryStream())
            {
                stream.CopyTo(ms);
                data = ms.ToArray();
            }
            var bitmap = DecodeByteArray(data, 0, data.Length);
            if (opts != null && bitmap != null)
            {
                opts.OutWidth = bitmap.Width;
                opts.OutHeight = bitmap.Height;
            }
            return opts != null && opts.InJustDecodeBounds ? null : bitmap;
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id)
        {
            return new Bitmap(((Drawables.BitmapDrawable)res.GetDrawable(id)).Name, 1, 1);
        }

        /// <summary>A PNG or JPEG picture (its size read from its header), or null for other data, as Android returns.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var png = new byte[] { 0x89, 0x50, 0x4E, 0x47 };
            if (length >= 24 && data.Skip(offset).Take(4).SequenceEqual(png))
            {
                int Int(int at) => data[offset + at] << 24 | data[offset + at + 1] << 16 | data[offset + at + 2] << 8 | data[offset + at + 3];
                return new Bitmap("png " + Int(16) + "x" + Int(20), Int(16), Int(20));
            }
            if (length >= 3 && data[offset] == 0xFF && data[offset + 1] == 0xD8)
            {
                return new Bitmap("jpeg", 1, 1);
            }
            return null;
        }
    }

    public class Rect : Java.Lang.Object
    {
    }

    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;
    }

    /// <summary>Nothing is drawn here: a canvas only takes the calls.</summary>
    public class Canvas : Java.Lang.Object
    {
        public int Save()
        {
            return 1;
        }

        public void Translate(float dx, float dy)
        {
        }

        public void Restore()
        {
        }
    }

    public class Matrix : Java.Lang.Object
    {
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default { get; } = new Typeface();

        public static Typeface DefaultBold { get; } = new Typeface();

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface();
        }
    }

    [Flags]
    public enum PaintFlags
    {
        StrikeThruText = 16,
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcIn = 5,
            SrcAtop = 9,
            Multiply = 13,
        }
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public virtual int IntrinsicWidth
        {
            get { return 0; }
        }

        public virtual int IntrinsicHeight
        {
            get { return 0; }
        }

        public void SetBounds(int left, int top, int right, int bottom)
        {
        }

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

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
        }
    }

    public class StateListDrawable : Drawable
    {
        public void AddState(int[] stateSet, Drawable drawable)
        {
        }
    }

    public class LayerDrawable : Drawable
    {
        readonly Drawable[] layers;

        public int NumberOfLayers
        {
            get { return layers.Length; }
        }

        public Drawable GetDrawable(int index)
        {
            return layers[index];
        }

        public LayerDrawable(Drawable[] layers)
        {
            this.layers = layers;
        }
    }

    /// <summary>An image of the app's Resources/drawable folder, known by its name.</summary>
    public class BitmapDrawable : Drawable
    {
        internal BitmapDrawable(string name)
        {
            Name = name;
        }

        public BitmapDrawable(Bitmap bitmap) : this(null, bitmap)
        {
        }

        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
            Name = bitmap?.ToString();
        }

        public Bitmap Bitmap { get; }

        internal string Name { get; }
    }
}
