// Stand-in for Google Play services maps (Android.Gms.Maps): kept state only, nothing is drawn.
namespace Android.Gms.Maps
{
    public interface ILocationSourceOnLocationChangedListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }
}
