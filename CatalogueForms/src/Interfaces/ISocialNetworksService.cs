/*
 * Contract for social sign-in. Login starts authorization for a network type, and the outcome is
 * raised through AuthorizationCallback. CallUi hands an auth object to the platform UI, and
 * GetNetwork and SaveNetwork store and read back a network.
 */
using DTO.Models;
using SharedResources;

namespace CatalogueForms.Interfaces
{
    public delegate void AuthorizationCallbackHandler(SocialNetwork socialNetwork);

    public delegate void CallUiHandler(object auth);

    public interface ISocialNetworksService
    {
        SocialNetwork GetNetwork();

        void SaveNetwork(SocialNetwork socialNetwork);

        void Login(SocialNetworksType type);

        event AuthorizationCallbackHandler AuthorizationCallback;

        event CallUiHandler CallUi;
    }
}
