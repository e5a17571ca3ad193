// Stand-in for Mono.Android: Android.Locations, the device's one location (set by the device, handed to listeners).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService = 0,
    }

    public enum Accuracy
    {
        Coarse = 2,
    }

    public enum Power
    {
        Low = 1,
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public float Accuracy { get; set; }

        /// <summary>When the fix was taken, in milliseconds since 1970 (UTC).</summary>
        public long Time { get; set; } = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public double Altitude { get; set; }

        public float Speed { get; set; }
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }

        public Power PowerRequirement { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras);
    }

    /// <summary>
    /// The device's location service: GPS is on; the location is what the device was last told
    /// (none at first), and a single-update request is answered once there is one.
    /// </summary>
    public class LocationManager : Java.Lang.Object, IDisposable
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        static readonly List<ILocationListener> waiting = new List<ILocationListener>();
        static readonly List<ILocationListener> updates = new List<ILocationListener>();

        public IList<string> AllProviders
        {
            get { return new List<string> { GpsProvider, NetworkProvider, "passive" }; }
        }

        public void RequestSingleUpdate(string provider, ILocationListener listener, Looper looper)
        {
            RequestSingleUpdate((Criteria)null, listener, looper);
        }

        /// <summary>The listener hears every move of the device until RemoveUpdates.</summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (waiting)
            {
                if (!updates.Contains(listener))
                {
                    updates.Add(listener);
                }
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (waiting)
            {
                updates.Remove(listener);
                waiting.Remove(listener);
            }
        }
        static Location current;

        public bool IsProviderEnabled(string provider)
        {
            return true;
        }

        public Location GetLastKnownLocation(string provider)
        {
            return current;
        }

        public void RequestSingleUpdate(Criteria criteria, ILocationListener listener, Looper looper)
        {
            lock (waiting)
            {
                waiting.Add(listener);
            }
            if (current != null)
            {
                Deliver(current);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>A new process of the app: no listeners yet, and no fix known.</summary>
        internal static void Reset()
        {
            lock (waiting)
            {
                waiting.Clear();
                updates.Clear();
            }
            current = null;
        }

        /// <summary>The device moved: the listeners waiting for a fix, and those following it, get it on the main looper.</summary>
        internal static void Deliver(Location location)
        {
            current = location;
            List<ILocationListener> listeners;
            lock (waiting)
            {
                listeners = new List<ILocationListener>(waiting);
                listeners.AddRange(updates);
                waiting.Clear();
            }
            foreach (var listener in listeners)
            {
                new Handler(Looper.MainLooper).Post(() => listener.OnLocationChanged(location));
            }
        }
    }
}
