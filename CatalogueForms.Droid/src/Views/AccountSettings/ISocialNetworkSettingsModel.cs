/*
 * Model contract for social-network login. It exposes the logged-in user and whether authorization
 * is running, and it starts a login by network type. It uses events to report changes and to ask
 * for an activity.
 */
using DTO.Models;
using SharedResources;
using Xamarin.Auth;

namespace CatalogueForms.Droid.Views.AccountSettings
{
    internal delegate void OnModelChangeHandler(SocialNetwork socialNetwork);
    internal delegate void OnCallActivityHandler(OAuth1Authenticator auth);

    internal interface ISocialNetworkSettingsModel
    {
        SocialNetwork LoggedUser();

        void Login(SocialNetworksType type);

        bool AuthorizationInProgress();

        event OnModelChangeHandler OnModelChange;

        /// <summary>
        /// Raised with an OAuth1 authenticator that the UI must show.
        /// </summary>
        event OnCallActivityHandler OnCallActivity;
    }
}
