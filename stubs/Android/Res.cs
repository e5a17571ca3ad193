// Stand-in for Mono.Android: Android.Content.Res resources and colour state lists.
using System;
using Android.Graphics.Drawables;
using StandIn;

namespace Android.Content.Res
{
    /// <summary>The app's resources: ids of its Resource class looked up in Resources/ next to the app.</summary>
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id)
        {
            switch (id)
            {
                case Android.Resource.String.Yes:
                    return "Да";
                case Android.Resource.String.No:
                    return "Нет";
                case Android.Resource.String.Ok:
                    return "OK";
                case Android.Resource.String.Cancel:
                    return "Отмена";
            }
            return Host.Current.Table.Value("string", "String", id);
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return ResourceTable.Format(GetString(id), formatArgs);
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        /// <summary>The id of a resource by its name and kind ("drawable"), or 0 when there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var kind = char.ToUpperInvariant(defType[0]) + defType.Substring(1);
            try
            {
                return Host.Current.Table.Id(kind, name);
            }
            catch (NotFoundException)
            {
                return 0;
            }
        }

        /// <summary>A colour of Resources/values, or one of the framework's (Android.Resource.Color).</summary>
        public Graphics.Color GetColor(int id)
        {
            switch (id)
            {
                case Android.Resource.Color.White:
                    return Graphics.Color.White;
                case Android.Resource.Color.Black:
                    return Graphics.Color.Black;
                case Android.Resource.Color.Transparent:
                    return Graphics.Color.Transparent;
                default:
                    return Graphics.Color.ParseColor(Host.Current.Table.Value("color", "Color", id));
            }
        }

        public string[] GetStringArray(int id)
        {
            return Host.Current.Table.Array(id);
        }

        /// <summary>A dimen of Resources/values in pixels (dp and sp at the display's density).</summary>
        public float GetDimension(int id)
        {
            var text = Host.Current.Table.Value("dimen", "Dimension", id);
            var number = float.Parse(System.Text.RegularExpressions.Regex.Match(text, "^[0-9.]+").Value, System.Globalization.CultureInfo.InvariantCulture);
            return text.EndsWith("px") ? number : number * DisplayMetrics.Density;
        }

        public int GetDimensionPixelSize(int id)
        {
            return (int)Math.Round(GetDimension(id));
        }

        public Drawable GetDrawable(int id)
        {
            var table = Host.Current.Table;
            var kind = table.Name("Mipmap", id) != null ? "Mipmap" : "Drawable";
            table.File(kind.ToLowerInvariant(), kind, id);
            return new BitmapDrawable(table.Name(kind, id));
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>The phone's display: 1080 x 1920 pixels at density 3.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; } = 3f;

        public int WidthPixels { get; } = 1080;
    }

    /// <summary>The app's Assets/ folder, next to the app.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public AssetFileDescriptor OpenFd(string fileName)
        {
            var path = System.IO.Path.Combine(Host.Current.AppDir, "Assets", fileName);
            if (!System.IO.File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return new AssetFileDescriptor(path);
        }

        public System.IO.Stream Open(string fileName)
        {
            var path = System.IO.Path.Combine(Host.Current.AppDir, "Assets", fileName);
            if (!System.IO.File.Exists(path))
            {
                throw new Java.IO.FileNotFoundException(fileName);
            }
            return System.IO.File.OpenRead(path);
        }
    }

    public class AssetFileDescriptor : Java.Lang.Object
    {
        internal AssetFileDescriptor(string path)
        {
            FileDescriptor = new Java.IO.FileDescriptor(path);
            Length = new System.IO.FileInfo(path).Length;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public long StartOffset
        {
            get { return 0; }
        }

        public long Length { get; }

        public void Close()
        {
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
        }
    }
}
