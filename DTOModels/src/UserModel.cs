/*
 * Protobuf-serializable user record with phone, code, groups and id, plus helpers to test for a
 * non-empty code and to format group titles; also holds small untagged classes with lowercase id,
 * title, time and platform fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProtoBuf;

namespace DTO.Models
{
    [ProtoContract]
    public class UserModel
    {
        [ProtoMember(1)]
        public string Phone { set; get; }

        [ProtoMember(2)]
        public string UserCode { set; get; }

        [ProtoMember(3)]
        public List<UserGroup> GroupsList { set; get; }

        [ProtoMember(4)]
        public int UserId { set; get; }

        /// <summary>
        /// A new or Empty() user has UserCode "" and so is not authorized.
        /// </summary>
        public bool IsAuthorized()
        {
            if (UserCode != null && UserCode != "")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Non-null defaults let IsAuthorized and GetGroupString run without a null check on a
        /// freshly built user.
        /// </summary>
        public UserModel()
        {
            Phone = "";
            UserCode = "";
            GroupsList = new List<UserGroup>();
        }

        public static UserModel Empty()
        {
            return new UserModel();
        }

        /// <summary>
        /// Groups titled A and B give "A", "B" with quotes around each title and a comma-space
        /// between; an empty list gives an empty string.
        /// </summary>
        public string GetGroupString()
        {
            var stringBuilder = new StringBuilder();

            for (int i = 0; i < GroupsList.Count; i++)
            {
                stringBuilder.Append("\"" + (GroupsList[i]).title + "\"");

                if (i < GroupsList.Count - 1)
                {
                    stringBuilder.Append(", ");
                }
            }

            return stringBuilder.ToString();
        }
    }

    public class VKCity
    {
        public int id { set; get; }
        public string title { set; get; }
    }

    public class VKCountry
    {
        public int id { set; get; }
        public string title { set; get; }
    }

    public class VKLastSeen
    {
        public int time { set; get; }
        public int platform { set; get; }
    }

    public class VKUserStatus
    {
        public long time { set; get; }
        public int platform { set; get; }
    }
}
