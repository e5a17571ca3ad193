/*
 * Carries one channel row, mapped to JSON keys with map_ and calc_ prefixes and to protobuf fields
 * 1 to 4.
 */
using System;
using Newtonsoft.Json;
using ProtoBuf;
using DTO.Utils;

namespace DTO.Models
{
    [ProtoContract]
    public class Channel : IViewItem, IModelItem
    {
        [ProtoMember(1), JsonProperty(PropertyName = "map_id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "map_name")]
        [ProtoMember(2)]
        public string Name { get; set; }

        /// <summary>
        /// Reading goes through the date-repairing converter. That converter cannot write, so
        /// writing falls back to default date formatting.
        /// </summary>
        [JsonProperty(PropertyName = "calc_mapTime")]
        [ProtoMember(3)]
        [JsonConverter(typeof(ElrarioIsoDateTimeConverter))]
        public DateTime Time { get; set; }

        [ProtoMember(4)]
        [JsonProperty(PropertyName = "calc_msgCount")]
        public int MsgCount { get; set; }

        public string Description { get { return ""; } }
    }
}
