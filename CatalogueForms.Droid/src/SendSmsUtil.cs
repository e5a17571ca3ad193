/*
 * Turns a device location into a Google Maps link followed by the fix accuracy in metres. With no
 * location passed in, it falls back to the last known GPS fix, and it returns null when no
 * location is available or formatting throws.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Telephony;
using Android.Widget;

public class SendSmsUtil
{
    public String GetLocationText(Location location)
    {
        /*
                                    51.555,  54.525, 19z
            51.555 широта
            54.525 долгота
            19 масштаб
        */
        String googlePath = null;
        if (location == null)
        {
            var locationManager = Application.Context.GetSystemService(Context.LocationService) as LocationManager;
            // This can still be null when the GPS provider has no cached fix, in which case the
            // method returns null.
            location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
        }


        if (location != null)
        {
            try
            {
                // ToString follows the current culture, which may use a decimal comma.
                var latitudeValue = location.Latitude.ToString();
                var longitudeValue = location.Longitude.ToString();

                if (!string.IsNullOrEmpty(latitudeValue))
                {
                    // A decimal comma is turned into a point so it cannot be mistaken for the
                    // comma separating latitude and longitude in the URL.
                    latitudeValue = latitudeValue.Replace(',', '.');
                    // Longer values are cut to nine characters; for example, 51.5551234567 becomes
                    // 51.555123, and -54.52512345 becomes -54.52512 because the sign counts.
                    if (latitudeValue.Length > 9)
                    {
                        latitudeValue = latitudeValue.Substring(0, 9);
                    }
                }
                if (!string.IsNullOrEmpty(longitudeValue))
                {
                    longitudeValue = longitudeValue.Replace(',', '.');
                    if (longitudeValue.Length > 9)
                    {
                        longitudeValue = longitudeValue.Substring(0, 9);
                    }
                }
                // String.Format takes {0}-style placeholders for latitude, longitude and the 19
                // zoom level.
                googlePath = String.Format("https://www.google.com/maps/@{0},{1},{2}z", latitudeValue, longitudeValue, 19);
                SmsManager smsManager = SmsManager.Default;
                // Appends the accuracy value between two literal labels; there is no space between
                // the number and the second label.
                googlePath = String.Concat(googlePath, " Точность: ", location.Accuracy, "метров");
            }
            catch (System.Exception )
            {
            }
        }
        // Null unless a location was found and the link was built without an exception.
        return googlePath;
    }
}
