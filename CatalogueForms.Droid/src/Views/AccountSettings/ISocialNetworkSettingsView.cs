using SharedResources;
using Xamarin.Auth;

namespace CatalogueForms.Droid.Views.AccountSettings
{
    /// <summary>
    /// View contract that shows the user name per network, toggles progress, and launches OAuth1
    /// activities.
    /// </summary>
    interface ISocialNetworkSettingsView
    {
        void SetSocialNetwork(SocialNetworksType type, string userName);

        void SetProgressBarHidden(bool hidden);

        void CallActivity(OAuth1Authenticator auth);
    }
}
