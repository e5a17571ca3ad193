/*
 * Holds shared constants for Twitter, VK and Facebook sign-in: app identifiers, secret, VK scope
 * and the Facebook read permissions as array and string.
 */
namespace CatalogueForms.Config
{

    public class SocialNetworkConstants
    {
        public const string TW_KEY = "YOUR_TWITTER_CONSUMER_KEY";
        public const string TW_SECRET_KEY = "YOUR_TWITTER_CONSUMER_SECRET";
        public const string VK_APP_ID = "YOUR_VK_APP_ID";
        public const string VK_APP_SCOPE = "";

        public const string FB_APP_ID = "YOUR_FACEBOOK_APP_ID";

        public static string[] fb_perm_read = new[] { "public_profile" };
        public const string FB_APP_EXTENDEDPERMISSIONS = "public_profile";

    }
}
