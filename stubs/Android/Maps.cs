// Stand-in for Google Play services maps (Android.Gms.Maps): the map keeps what the app puts on it; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    public static class GooglePlayServicesUtil
    {
        public static int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }
    }
}

namespace Android.Gms.Maps
{
    public interface ILocationSourceOnLocationChangedListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        internal LatLng Target { get; }

        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(latLng, zoom);
        }
    }

    /// <summary>A map: its markers and camera, for the device's screen.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        public UiSettings UiSettings { get; } = new UiSettings();

        public bool MyLocationEnabled { get; set; }

        internal List<Marker> Markers { get; } = new List<Marker>();

        internal CameraUpdate Camera { get; private set; }

        public void Clear()
        {
            Markers.Clear();
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options);
            Markers.Add(marker);
            return marker;
        }

        public void MoveCamera(CameraUpdate update)
        {
            Camera = update;
        }

        public override string ToString()
        {
            return "map" + (Camera != null ? " at " + Camera.Target + " zoom " + Camera.Zoom : "") + string.Concat(Markers.ConvertAll(m => " [marker " + m + "]"));
        }
    }

    /// <summary>A map fragment of a layout: its map is ready on the main looper.</summary>
    public class MapFragment : Android.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();

        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(map));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new MapSurface(inflater.Context, map);
        }
    }

    /// <summary>The view of a map fragment: the device shows its map as text.</summary>
    public sealed class MapSurface : View
    {
        internal MapSurface(Context context, GoogleMap map) : base(context)
        {
            Map = map;
        }

        internal GoogleMap Map { get; }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString()
        {
            return FormattableString.Invariant($"{Latitude},{Longitude}");
        }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position { get; private set; }

        internal string Title { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(MarkerOptions options)
        {
            Position = options.Position;
            Title = options.Title;
        }

        public LatLng Position { get; set; }

        public string Title { get; set; }

        public override string ToString()
        {
            return Position + (Title != null ? " \"" + Title + "\"" : "");
        }
    }
}
