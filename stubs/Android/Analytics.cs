// Stand-in for Google Analytics v3 (Google.Analytics.Tracking): hits are recorded in the device's log, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using StandIn;

namespace Google.Analytics.Tracking
{
    public class Tracker : Java.Lang.Object
    {
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void Set(string key, string value)
        {
            fields[key] = value;
        }

        public void Send(IDictionary<string, string> hit)
        {
            Host.Current.Record("log", "analytics: " + string.Join(" ", hit.Select(f => f.Key + "=" + f.Value)));
        }
    }

    public class EasyTracker : Tracker
    {
        public static EasyTracker GetInstance(Context context)
        {
            return new EasyTracker();
        }
    }

    public class MapBuilder : Java.Lang.Object
    {
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        MapBuilder(string type)
        {
            fields["&t"] = type;
        }

        public static MapBuilder CreateAppView()
        {
            return new MapBuilder("appview");
        }

        public static MapBuilder CreateEvent(string category, string action, string label, Java.Lang.Long value)
        {
            var builder = new MapBuilder("event");
            builder.fields["&ec"] = category;
            builder.fields["&ea"] = action;
            builder.fields["&el"] = label;
            return builder;
        }

        public MapBuilder Set(string name, string value)
        {
            fields[name] = value;
            return this;
        }

        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string>(fields);
        }
    }
}
