/*
 * Location helpers built on the system LocationManager. GetCurrentLocation reads a cached fix at
 * once, while GetCurrentLocationCallback asks for one fresh fix and delivers it through a Java
 * listener; the two try the providers in opposite order. The IsValidLocation overloads treat a
 * missing or zero coordinate as no location. RequireGpsEnabled checks the GPS provider and
 * otherwise offers the system location settings.
 */
using System;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Support.V4.Content;

namespace CatalogueForms.Droid
{
    public static class LocationUtils
    {
        public static Location GetCurrentLocation()
        {
            var mLocationManager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);

            // Tries the network provider's last fix first and GPS only if that gives nothing; the
            // result is null when neither provider is enabled or has a cached fix.
            Location location = null;

            if (mLocationManager.IsProviderEnabled(LocationManager.NetworkProvider))
                location = mLocationManager.GetLastKnownLocation(LocationManager.NetworkProvider);
            
            if (location == null)
            {
                if (mLocationManager.IsProviderEnabled(LocationManager.GpsProvider))
                    location = mLocationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            }

            return location;
        }

        public static void GetCurrentLocationCallback(Action<Location> success)
        {
            // If the service is not a LocationManager nothing is called, so success is never
            // invoked in that case.
            if (Application.Context.GetSystemService(Context.LocationService) is LocationManager mLocationManager)
            {
                if (mLocationManager.IsProviderEnabled(LocationManager.GpsProvider))
                    mLocationManager.RequestSingleUpdate(LocationManager.GpsProvider,
                        new MyLocationListener(success), null);

                else if (mLocationManager.IsProviderEnabled(LocationManager.NetworkProvider))
                    mLocationManager.RequestSingleUpdate(LocationManager.NetworkProvider,
                        new MyLocationListener(success), null);
                else
                {
                    // With no provider enabled the callback still runs, with null.
                    success?.Invoke(null);
                }
            }
        }

        public class MyLocationListener : Java.Lang.Object, ILocationListener
        {
            private readonly Action<Location> _success;

            public MyLocationListener(Action<Location> success)
            {
                _success = success;
            }

            public void OnLocationChanged(Location location)
            {
                _success?.Invoke(location);
            }

            public void OnProviderDisabled(string provider) { }
            public void OnProviderEnabled(string provider) { }
            public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras) { }
        }

        /// <summary>
        /// Latitude 0 or longitude 0 counts as invalid, so (0, 37.5) is rejected just like a null
        /// location.
        /// </summary>
        public static bool IsValidLocation(Location location) =>
            (location?.Latitude ?? 0) != 0 && (location?.Longitude ?? 0) != 0;
        public static bool IsValidLocation(LatLng location) =>
            (location?.Latitude ?? 0) != 0 && (location?.Longitude ?? 0) != 0;
        public static bool IsValidLocation(double? latitude, double? longitude) =>
            (latitude ?? 0) != 0 && (longitude ?? 0) != 0;

        /// <summary>
        /// Only the GPS provider is checked, so an enabled network provider on its own gives false.
        /// </summary>
        public static bool IsLocationEnabled() =>
            ((LocationManager)Application.Context.GetSystemService(Context.LocationService))
            .IsProviderEnabled(LocationManager.GpsProvider);

        public static bool RequireGpsEnabled(Context context)
        {
            if (IsLocationEnabled())
                return true;
            
            
            new AlertDialog.Builder(context)
                .SetTitle("Подтверждение")
                .SetMessage("Определение местоположения по GPS отключено. Включить?")
                .SetNegativeButton(Android.Resource.String.No, (a, b) => { })
                .SetPositiveButton(Android.Resource.String.Yes, (a, b) =>
                {
                    var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings); 
                    context.StartActivity(intent);
                })
                .Create()
                .Show();
            
            // Returns false as soon as the dialog is shown, without waiting for an answer, so
            // callers have to check again after the user comes back from settings.
            return false;
        }
    }
}
