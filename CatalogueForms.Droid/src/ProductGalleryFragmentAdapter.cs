using Android.Support.V4.App;
using Java.Lang;

namespace CatalogueForms.Droid
{
    public class ProductGalleryFragmentAdapter : FragmentStatePagerAdapter
    {
        GalleryBodyFragment mFragment;

        public ProductGalleryFragmentAdapter(FragmentManager fm, GalleryBodyFragment fragment) : base(fm)
        {
            this.mFragment = fragment;
        }

        /// <summary>
        /// Returning PositionUnchanged makes the pager keep the single page on each notify, so
        /// the same fragment instance is never removed and re-added.
        /// </summary>
        public override int GetItemPosition(Object @object)
        {
            return PositionUnchanged;
        }

        /// <summary>
        /// The same fragment instance is handed back for every position; this only holds because
        /// Count is fixed at one page.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return this.mFragment;
        }

        public override int Count
        {
            get
            {
                return getCount();
            }
        }

        private long baseId = 0;

        public int getCount()
        {
            return 1;
        }

        /// <summary>
        /// The offset grows by the page count plus n on every call; nothing in this adapter reads
        /// it back.
        /// </summary>
        public void notifyChangeInPosition(int n)
        {
            baseId += getCount() + n;
        }
    }
}
