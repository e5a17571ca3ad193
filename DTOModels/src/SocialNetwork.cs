/*
 * Holds a user's social network login: the network type, account id, user name and tokens. A new
 * or Empty instance starts with the Error type and no token. Login state is judged by the token
 * alone.
 */
using System;
using SharedResources;

namespace DTO.Models
{
    public class SocialNetwork
    {
        public SocialNetworksType Type { get; set; }
        public string Id { get; set; }
        public string UserName { get; set; }
        public string Token { get; set; }
        public string TokenSecret { get; set; }

        /// <summary>
        /// Defaults Type to Error, so an instance counts as unset until a network type is assigned.
        /// </summary>
        public SocialNetwork()
        {
            Type = SocialNetworksType.Error;
        }

        public static SocialNetwork Empty()
        {
            return new SocialNetwork();
        }

        /// <summary>
        /// Returns true whenever Token holds any text. Type, Id and TokenSecret are not checked,
        /// and a null or empty Token gives false.
        /// </summary>
        public bool IsLogged()
        {
            if (String.IsNullOrEmpty(Token))
                return false;
            else
                return true;
        }
    }
}
