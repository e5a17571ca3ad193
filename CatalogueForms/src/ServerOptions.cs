using System.Collections.Generic;
using System.Linq;
using DTO.Utils;
using Newtonsoft.Json;
using ProtoBuf;

namespace CatalogueForms
{
    /// <summary>
    /// Options of the messages server (screen=opt). The defaults apply until the server answers;
    /// loaded values are kept in the messages file by tag, and read from the server by JSON name.
    /// </summary>
    [ProtoContract]
    public class ServerOptions
    {
        /// <summary>
        /// Radius of the "near me" filter of the messages list, in metres.
        /// </summary>
        [ProtoMember(1), JsonProperty(PropertyName = "opt_nearbyMessageRadius")]
        public int NearbyMessageRadius { get; set; } = 1000;

        /// <summary>
        /// Seconds between GPS fixes.
        /// </summary>
        [ProtoMember(2), JsonProperty(PropertyName = "opt_gpsUpdateInterval")]
        public double GpsUpdateInterval { get; set; } = 60;

        /// <summary>
        /// Metres the device moves before a new GPS fix.
        /// </summary>
        [ProtoMember(3), JsonProperty(PropertyName = "opt_gpsUpdateDistance")]
        public double GpsUpdateDistance { get; set; } = 50;

        /// <summary>
        /// Seconds between two tracking checks, each of which reloads these options.
        /// </summary>
        [ProtoMember(4), JsonProperty(PropertyName = "opt_optionsRefreshInterval")]
        public double OptionsRefreshInterval { get; set; } = 900;

        [ProtoMember(5), JsonProperty(PropertyName = "opt_needEnableTracking"), JsonConverter(typeof(BoolConverter))]
        public bool NeedEnableTracking { get; set; }

        [ProtoMember(6), JsonProperty(PropertyName = "opt_needDisableTracking"), JsonConverter(typeof(BoolConverter))]
        public bool NeedDisableTracking { get; set; }

        /// <summary>
        /// Base address of emergency icons and message pictures, which are given by file name.
        /// </summary>
        [ProtoMember(7), JsonProperty(PropertyName = "opt_iconsAddress")]
        public string IconsAddress { get; set; } = "http://app.catalogue.example/server/files/";

        /// <summary>
        /// The rows are merged, a later row winning, and empty values are skipped, so an option
        /// the server leaves out keeps its value. A value that does not convert throws.
        /// </summary>
        public void Fill(List<Dictionary<string, string>> rows)
        {
            var values = rows.Where(x => x != null).SelectMany(x => x).Where(x => !string.IsNullOrEmpty(x.Value))
                .GroupBy(x => x.Key).ToDictionary(x => x.Key, x => x.Last().Value);
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(values), this);
        }
    }
}
