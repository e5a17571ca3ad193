using System;
using DTO.Models;

namespace CatalogueForms
{
    /// <summary>
    /// Distances for the "near me" filter of the messages list.
    /// </summary>
    public static class DistanceHelper
    {
        private const double EarthRadius = 6371000;

        /// <summary>
        /// As LocationUtils on the device: a missing or zero coordinate means no location.
        /// </summary>
        public static bool IsValidLocation(double? latitude, double? longitude)
        {
            return (latitude ?? 0) != 0 && (longitude ?? 0) != 0;
        }

        /// <summary>
        /// Great-circle (haversine) distance in metres from the message's place: the point set by
        /// hand when valid, else the automatic one. Null when the message has neither.
        /// </summary>
        public static double? DistanceFrom(Message message, double latitude, double longitude)
        {
            double? lat = message.Latitude2, lon = message.Longitude2;
            if (!IsValidLocation(lat, lon))
            {
                lat = message.Latitude;
                lon = message.Longitude;
            }
            if (!IsValidLocation(lat, lon))
                return null;

            var dLat = ToRadians(lat.Value - latitude);
            var dLon = ToRadians(lon.Value - longitude);
            var a = Math.Pow(Math.Sin(dLat / 2), 2)
                + Math.Cos(ToRadians(latitude)) * Math.Cos(ToRadians(lat.Value)) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
