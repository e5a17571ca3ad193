/*
 * Holds catalogue settings that protobuf-net can serialize. An instance is either built empty or
 * filled from a list of name/value parameter records, with each known name mapped onto one of the
 * three properties.
 */
using System.Collections.Generic;
using DTO.Models;
using ProtoBuf;

namespace CatalogueForms
{
    [ProtoContract]
    public class CataloguePreferences
    {
        public CataloguePreferences()
        {

        }

        /// <summary>
        /// The ProtoMember numbers identify each field in serialized data, so changing one stops
        /// earlier data from reading back into that property.
        /// </summary>
        [ProtoMember(1)]
        public int SearchType { get; set; }

        [ProtoMember(2)]
        public string UnpublishedPassword { get; set; }

        [ProtoMember(3)]
        public string ILikeItText { get; set; }

        public static CataloguePreferences Build()
        {
            return new CataloguePreferences();
        }

        public static CataloguePreferences Build(List<DTO.Models.PelderaGlobalParamsTM> preferences)
        {
            var p = new CataloguePreferences();
            foreach (var pref in preferences)
            {
                // Unrecognised names are ignored, and a repeated name overwrites the earlier
                // value. int.Parse throws on a non-numeric search_type value.
                switch (pref.Name)
                {
                    case "search_type":
                        p.SearchType = int.Parse(pref.Value);
                        break;
                    case "preview_password":
                        p.UnpublishedPassword = pref.Value;
                        break;
                    case "i_like_it":
                        p.ILikeItText = pref.Value;
                        break;
                    default:
                        break;
                }
            }

            return p;
        }
    }
}
