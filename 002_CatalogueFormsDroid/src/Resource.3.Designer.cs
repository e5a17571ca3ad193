#pragma warning disable 1591

namespace CatalogueForms.Droid
{
    public partial class Resource
    {
        /// <summary>The style resource container.</summary>
        public partial class Style
        {
            static Style()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style() { }
        }
        /// <summary>The drawable resource container.</summary>
        public class Drawable
        {
            public const int arrow = 2130837504;
            public const int star_off = 2130837505;
            public const int star_on = 2130837506;

            static Drawable()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable() { }
        }
        /// <summary>The xml resource container.</summary>
        public class Xml
        {
            // aapt resource value: 0x7f070000
            public const int provider_paths = 2131165184;

            static Xml()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml() { }
        }
    }
}

#pragma warning restore 1591
