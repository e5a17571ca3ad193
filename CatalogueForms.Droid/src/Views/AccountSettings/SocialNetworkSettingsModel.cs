/*
 * Connects the presenter to the SocialNetworksService singleton: Login forwards to the service,
 * and the service's authorization results and UI requests come back as OnModelChange and
 * OnCallActivity.
 */
using System;

namespace CatalogueForms.Droid.Views.AccountSettings
{
	using DTO.Models;
	using Xamarin.Auth;

	class SocialNetworkSettingsModel: ISocialNetworkSettingsModel, IDisposable
	{
		SocialNetwork model;

		#region ISocialNetworkSettingsModel implementation

		public event OnModelChangeHandler OnModelChange;

		public event OnCallActivityHandler OnCallActivity;

		public SocialNetworkSettingsModel()
		{
			// Both subscriptions are made per instance; Dispose removes only the authorization
			// callback.
			SocialNetworksService.Instance.AuthorizationCallback += AuthorizationCallback;
			SocialNetworksService.Instance.CallUi += auth =>
			{
				if (this.OnCallActivity != null)
				{
					// The cast expects the service to pass an OAuth1Authenticator; an object of
					// any other type throws InvalidCastException here.
					this.OnCallActivity((OAuth1Authenticator) auth);
				}
			};
		}

		public SocialNetwork LoggedUser()
		{
			model = SocialNetworksService.Instance.GetNetwork();
			return model;
		}

		bool IsAuthorizeInProgress;

		public void Login(SharedResources.SocialNetworksType type)
		{
			IsAuthorizeInProgress = true;
			SocialNetworksService.Instance.Login(type);
		}

		void AuthorizationCallback(SocialNetwork socialNetwork)
		{
			IsAuthorizeInProgress = false;
			model = socialNetwork;
			if (this.OnModelChange != null)
			{
				this.OnModelChange(socialNetwork);
			}
		}

		#endregion

		public void Dispose()
		{
			SocialNetworksService.Instance.AuthorizationCallback -= AuthorizationCallback;
		}

		public bool AuthorizationInProgress()
		{
			// Returns the service's flag, which the presenter uses to show or hide the wait
			// dialog.
			return SocialNetworksService.Instance.AuthInProgress;
		}
	}
}
