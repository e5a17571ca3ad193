/*
 * Inflates a layout with a fragment placeholder and fills it, in one committed transaction, with
 * the fragment from GalleryBodyFragment.GetInstance.
 */
using Android.App;
using Android.OS;
using Android.Views;

namespace CatalogueForms.Droid
{
    [Activity(Label = "ProductsGalleryFragmentsActivity")]
    public class ProductsGalleryFragmentsActivity : BaseFragmentActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ProductsGalleryFragmentsLayout);

            var trans = SupportFragmentManager.BeginTransaction();
            var fragment = GalleryBodyFragment.GetInstance();
            // Replace removes any fragment already in the placeholder, including one restored when
            // the activity is recreated.
            trans.Replace(Resource.Id.productsGalleryFragmentPlaceholder, fragment);
            trans.Commit();
        }
    }
}
