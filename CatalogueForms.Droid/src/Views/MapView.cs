using Android.App;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;

namespace CatalogueForms.Droid.Views
{
    /// <summary>
    /// A message's place on a full-screen map: one marker at the "Latitude"/"Longitude" extras.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapView : BaseFragmentActivity, IOnMapReadyCallback
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.MapView);
            FindViewById<LinearLayout>(Resource.Id.backButton).Click += (sender, e) => OnBackPressed();
            ((MapFragment)FragmentManager.FindFragmentById(Resource.Id.map)).GetMapAsync(this);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            var position = new LatLng(Intent.GetDoubleExtra("Latitude", 0), Intent.GetDoubleExtra("Longitude", 0));
            googleMap.AddMarker(new MarkerOptions().SetPosition(position));
            googleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(position, 15));
        }
    }
}
