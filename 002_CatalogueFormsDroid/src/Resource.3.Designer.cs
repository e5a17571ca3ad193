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
