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
            return Host.Current.Table.Value("string", "String", id);
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return ResourceTable.Format(GetString(id), formatArgs);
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

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors)
        {
        }
    }
}
