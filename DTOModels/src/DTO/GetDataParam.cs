/*
 * Defines the request parameter types for fetching data, sending notifications, registering
 * recipients and users, and submitting items with coordinates. Six of the seven types are protobuf
 * contracts whose ProtoMember numbers are the wire tags, so renumbering or reusing a number breaks
 * exchange with any peer serialized against the old numbers. Constructors only copy their
 * arguments into properties and validate nothing.
 */
using System;
using ProtoBuf;

namespace DTO
{
    [ProtoContract]
    public class GetDataParam 
    {
        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public string UserCode { get; set; }
        [ProtoMember(3)]
        public DateTime? LastUpdate { get; set; }
        [ProtoMember(4)]
        public bool ShowUnpublished { get; set; }
        [ProtoMember(5)]
        public string RegistrationId { get; set; }
        [ProtoMember(6)]
        public string DeviceId { get; set; }
        [ProtoMember(7)]
        public string Hash { get; set; }
        [ProtoMember(8)]
        public int VersionCode { get; set; }

        public GetDataParam()
        {}

        /// <summary>
        /// The promocode argument is stored in UserCode. This constructor does not set
        /// RegistrationId, DeviceId or Hash, so they stay null.
        /// </summary>
        public GetDataParam(string dbName, string promocode, bool showUnpublished, DateTime? lastUpdate, 
                            int? versionCode = null)
        {
            DBName = dbName;
            UserCode = promocode;
            LastUpdate = lastUpdate;
            ShowUnpublished = showUnpublished;
            // A null versionCode leaves VersionCode at 0, the int default, which is also what the
            // empty constructor gives.
            if (versionCode != null) VersionCode = (int)versionCode;
        }
    }

    [ProtoContract]
    public class NotificationParam
    {
        /// <summary>
        /// Message has no ProtoMember, so protobuf serialization drops it; only the four numbered
        /// properties travel.
        /// </summary>
        public string Message { get; set; }

        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public int ItemId { get; set; }
        [ProtoMember(3)]
        public int PromoCodeId { get; set; }
        [ProtoMember(4)]
        public string UserCode { get; set; }

        public NotificationParam()
        {}

        /// <summary>
        /// The three overloads each set DBName and ItemId. PromoCodeId and UserCode are each set by
        /// at most one overload, so the other stays at 0 or null.
        /// </summary>
        public NotificationParam(string dbName, int itemId)
        {
            DBName = dbName;
            ItemId = itemId;
        }

        public NotificationParam(string dbName, int itemId, int promocodeId)
        {
            DBName = dbName;
            ItemId = itemId;
            PromoCodeId = promocodeId;
        }

        public NotificationParam(string dbName, int itemId, string userCode)
        {
            DBName = dbName;
            ItemId = itemId;
            UserCode = userCode;
        }
    }

    [ProtoContract]
    public class RecipientRegistrationParam
    {
        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public string RegistrationId { get; set; }
        [ProtoMember(3)]
        public string DeviceId { get; set; }
        [ProtoMember(4)]
        public string UserCode { get; set; }

        /// <summary>
        /// DBName is not a constructor argument, so it stays null until assigned. The class has no
        /// parameterless constructor.
        /// </summary>
        public RecipientRegistrationParam(string registrationId, string deviceId, string userCode)
        {
            RegistrationId = registrationId;
            DeviceId = deviceId;
            UserCode = userCode;
        }
    }

    [ProtoContract]
    public class RegistrationUserParam
    {
        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public string RegistrationId { get; set; }
        [ProtoMember(3)]
        public string DeviceId { get; set; }
        [ProtoMember(4)]
        public string UserCode { get; set; }
        [ProtoMember(5)]
        public string Phone { get; set; }

        /// <summary>
        /// Chains to the four-argument constructor with null deviceId, userCode and phone.
        /// </summary>
        public RegistrationUserParam(string registrationId) : this(registrationId, null, null, null)
        {
        }

        /// <summary>
        /// JsonConstructor makes Newtonsoft.Json build instances through this constructor, matching
        /// its parameter names to JSON keys.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        public RegistrationUserParam(string registrationId, string deviceId, string userCode, string phone)
        {
            RegistrationId = registrationId;
            DeviceId = deviceId;
            UserCode = userCode;
            Phone = phone;
        }
    }

    [ProtoContract]
    public class SendItemVolunteerParams
    {
        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public string UserCode { get; set; }
        [ProtoMember(3)]
        public string Description { get; set; }
        /// <summary>
        /// State takes tag 4 here, so the coordinate tags are shifted by one compared with
        /// SendItemParams. Keep each class's numbers as they are.
        /// </summary>
        [ProtoMember(4)]
        public string State { get; set; }
        [ProtoMember(5)]
        public double FactLatitude { get; set; }
        [ProtoMember(6)]
        public double FactLongitude { get; set; }
        [ProtoMember(7)]
        public double UserLatitude { get; set; }
        [ProtoMember(8)]
        public double UserLongitude { get; set; }
        [ProtoMember(9)]
        public double FactAccuracy { get; set; }

        /// <summary>
        /// Argument order differs from tag order: factAccuracy comes third among the doubles but is
        /// tag 9, so pass the coordinates with care or by name.
        /// </summary>
        public SendItemVolunteerParams(string dbName, string userCode, string description, string state,
            double factLatitude, double factLongitude, double factAccuracy, double userLatitude, double userLongitude)
        {
            DBName = dbName;
            UserCode = userCode;
            Description = description;
            State = state;
            FactLatitude = factLatitude;
            FactLongitude = factLongitude;
            FactAccuracy = factAccuracy;
            UserLatitude = userLatitude;
            UserLongitude = userLongitude;
        }
    }

    [ProtoContract]
    public class SendItemParams
    {
        [ProtoMember(1)]
        public string DBName { get; set; }
        [ProtoMember(2)]
        public string UserCode { get; set; }
        [ProtoMember(3)]
        public string Description { get; set; }
        [ProtoMember(4)]
        public double FactLatitude { get; set; }
        [ProtoMember(5)]
        public double FactLongitude { get; set; }
        [ProtoMember(6)]
        public double UserLatitude { get; set; }
        [ProtoMember(7)]
        public double UserLongitude { get; set; }
        [ProtoMember(8)]
        public double FactAccuracy { get; set; }

        /// <summary>
        /// As in the volunteer variant, factAccuracy comes before the user coordinates in the
        /// argument list although it has the last tag, 8.
        /// </summary>
        public SendItemParams(string dbName, string userCode, string description, double factLatitude, double factLongitude,
            double factAccuracy, double userLatitude, double userLongitude)
        {
            DBName = dbName;
            UserCode = userCode;
            Description = description;
            FactLatitude = factLatitude;
            FactLongitude = factLongitude;
            FactAccuracy = factAccuracy;
            UserLatitude = userLatitude;
            UserLongitude = userLongitude;
        }
    }

    /// <summary>
    /// Unlike the other parameter types, it has no ProtoContract attribute and uses public fields
    /// instead of properties.
    /// </summary>
    public class GetMissedMessagesParam
    {
        public int PushId;
        public string UserCode;
    }
}
