using CatalogueForms.Droid.Interfaces;
using SharedResources;

namespace CatalogueForms.Droid.Views.AccountSettings
{
    /// <summary>
    /// Presenter for social login. It gets Init from IPresenterInit and is handed its view by
    /// SetView.
    /// </summary>
    interface ISocialNetworkSettingsPresenter : IPresenterInit
    {
        void LoginPressed(SocialNetworksType type);

        void SetView(ISocialNetworkSettingsView view);
    }
}
