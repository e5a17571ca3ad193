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

    public class GooglePlayServicesNotAvailableException : Exception
    {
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

    public static class MapsInitializer
    {
        public static int Initialize(Context context)
        {
            return Common.ConnectionResult.Success;
        }
    }

    public interface ILocationSource
    {
        void Activate(ILocationSourceOnLocationChangedListener listener);
        void Deactivate();
    }

    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; }

        public bool RotateGesturesEnabled { get; set; }

        public bool MyLocationButtonEnabled { get; set; }

        public bool CompassEnabled { get; set; }

        public bool TiltGesturesEnabled { get; set; }

        public bool MapToolbarEnabled { get; set; }
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        internal CameraUpdate(LatLngBounds bounds)
        {
            Target = bounds.Center;
            Bounds = bounds;
        }

        internal LatLngBounds Bounds { get; }

        internal LatLng Target { get; }

        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(latLng, zoom);
        }

        public static CameraUpdate NewLatLng(LatLng latLng)
        {
            return new CameraUpdate(latLng, 0);
        }

        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            return new CameraUpdate(bounds);
        }
    }

    /// <summary>
    /// A map: its markers, polygons, overlays and camera, for the device's screen; a tap of the
    /// device on one of them raises its click event.
    /// </summary>
    public class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        public const int MapTypeTerrain = 3;

        public UiSettings UiSettings { get; } = new UiSettings();

        public int MapType { get; set; } = MapTypeNormal;

        internal List<Polygon> Polygons { get; } = new List<Polygon>();

        public event EventHandler<MarkerClickEventArgs> MarkerClick;

        public event EventHandler<PolygonClickEventArgs> PolygonClick;

        public event EventHandler<MapClickEventArgs> MapClick;

        public Polygon AddPolygon(PolygonOptions options)
        {
            var polygon = new Polygon(options);
            Polygons.Add(polygon);
            return polygon;
        }

        public GroundOverlay AddGroundOverlay(GroundOverlayOptions options)
        {
            return new GroundOverlay();
        }

        /// <summary>The device taps marker N, or polygon N (clickable ones), or a point of the map.</summary>
        internal void TapMarker(int n)
        {
            MarkerClick?.Invoke(this, new MarkerClickEventArgs(Markers[n]));
        }

        internal void TapPolygon(int n)
        {
            PolygonClick?.Invoke(this, new PolygonClickEventArgs(Polygons[n]));
        }

        internal void TapPoint(LatLng point)
        {
            MapClick?.Invoke(this, new MapClickEventArgs(point));
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }

            public bool Handled { get; set; } = true;
        }

        public class PolygonClickEventArgs : EventArgs
        {
            public PolygonClickEventArgs(Polygon polygon)
            {
                Polygon = polygon;
            }

            public Polygon Polygon { get; }
        }

        public class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(LatLng point)
            {
                Point = point;
            }

            public LatLng Point { get; }
        }

        public bool MyLocationEnabled { get; set; }

        internal List<Marker> Markers { get; } = new List<Marker>();

        internal CameraUpdate Camera { get; private set; }

        public void Clear()
        {
            Markers.Clear();
            Polygons.Clear();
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

        public void AnimateCamera(CameraUpdate update)
        {
            Camera = update;
        }

        ILocationSource source;

        /// <summary>The app gives the map the device's location through its own source.</summary>
        public void SetLocationSource(ILocationSource source)
        {
            this.source = source;
            source?.Activate(new Listener(this));
        }

        public event EventHandler<MyLocationChangeEventArgs> MyLocationChange;

        public class MyLocationChangeEventArgs : EventArgs
        {
            public MyLocationChangeEventArgs(Android.Locations.Location location)
            {
                Location = location;
            }

            public Android.Locations.Location Location { get; }
        }

        sealed class Listener : Java.Lang.Object, ILocationSourceOnLocationChangedListener
        {
            readonly GoogleMap map;

            public Listener(GoogleMap map)
            {
                this.map = map;
            }

            public void OnLocationChanged(Android.Locations.Location location)
            {
                map.MyLocationChange?.Invoke(map, new MyLocationChangeEventArgs(location));
            }
        }

        public override string ToString()
        {
            return "map" + (Camera != null ? " at " + Camera.Target + (Camera.Bounds == null ? " zoom " + Camera.Zoom : "") : "")
                + string.Concat(Markers.ConvertAll(m => " [marker " + Markers.IndexOf(m) + " " + m + "]"))
                + string.Concat(Polygons.FindAll(p => p.Visible && (p.Clickable || p.FillColor != 0 || p.StrokeWidth > 0)).ConvertAll(p => " [polygon " + Polygons.IndexOf(p) + (p.FillColor != 0 ? " #" + ((uint)p.FillColor).ToString("X8") : "") + "]"));
        }
    }

    /// <summary>A map fragment of a layout: its map is ready on the main looper.</summary>
    public class MapFragment : Android.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();

        public GoogleMap Map
        {
            get { return map; }
        }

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

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }

        public LatLng Northeast { get; }

        public LatLng Center
        {
            get { return new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2); }
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId)
        {
            ResourceId = resourceId;
        }

        internal int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId)
        {
            return new BitmapDescriptor(resourceId);
        }
    }

    public class GroundOverlayOptions : Java.Lang.Object
    {
        public GroundOverlayOptions InvokeImage(BitmapDescriptor image)
        {
            return this;
        }

        public GroundOverlayOptions PositionFromBounds(LatLngBounds bounds)
        {
            return this;
        }
    }

    public class GroundOverlay : Java.Lang.Object
    {
    }

    public class PolygonOptions : Java.Lang.Object
    {
        internal List<LatLng> Points { get; } = new List<LatLng>();

        internal bool IsClickable { get; private set; }

        internal int Fill { get; private set; }

        internal int Stroke { get; private set; }

        internal float Width { get; private set; } = 10;

        public PolygonOptions Add(LatLng point)
        {
            Points.Add(point);
            return this;
        }

        public PolygonOptions Clickable(bool clickable)
        {
            IsClickable = clickable;
            return this;
        }

        public PolygonOptions InvokeFillColor(int color)
        {
            Fill = color;
            return this;
        }

        public PolygonOptions InvokeStrokeColor(int color)
        {
            Stroke = color;
            return this;
        }

        public PolygonOptions InvokeStrokeWidth(float width)
        {
            Width = width;
            return this;
        }
    }

    public class Polygon : Java.Lang.Object
    {
        internal Polygon(PolygonOptions options)
        {
            Points = new List<LatLng>(options.Points);
            Clickable = options.IsClickable;
            FillColor = options.Fill;
            StrokeColor = options.Stroke;
            StrokeWidth = options.Width;
        }

        public IList<LatLng> Points { get; set; }

        public bool Clickable { get; set; }

        public bool Visible { get; set; } = true;

        public int FillColor { get; set; }

        public int StrokeColor { get; set; }

        public float StrokeWidth { get; set; }

        public float ZIndex { get; set; }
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

        internal BitmapDescriptor Icon { get; private set; }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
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
            Icon = options.Icon;
        }

        internal BitmapDescriptor Icon { get; }

        public LatLng Position { get; set; }

        public string Title { get; set; }

        public override string ToString()
        {
            return Position + (Title != null ? " \"" + Title + "\"" : "") + (Icon != null ? " " + StandIn.Host.Current.Table.Name("Drawable", Icon.ResourceId) : "");
        }
    }
}
