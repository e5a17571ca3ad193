/*
 * Connects the settings activity to its model. It pushes the current account to the view on Init
 * and whenever the model reports a change, and passes sign-in UI requests to the view while one is
 * attached.
 */
using System;

namespace CatalogueForms.Droid.Views.AccountSettings
{
	using DTO.Models;
	using Xamarin.Auth;
	using CatalogueForms.Droid.Interfaces;

	class SocialNetworkSettingsPresenter: ISocialNetworkSettingsPresenter, IPresenterInit
	{
		ISocialNetworkSettingsView mView;
		ISocialNetworkSettingsModel mModel;

		public SocialNetworkSettingsPresenter()
		{
			this.mModel = new SocialNetworkSettingsModel();
			this.mModel.OnCallActivity += auth =>
			{
				if (this.mView != null)
					this.mView.CallActivity(auth);
			};


		}

		#region ISocialNetworkSettingsPresenter implementation

		/// <summary>
		/// A null account is replaced by a default SocialNetwork before its type and name reach the
		/// view; the wait dialog then follows the model's in-progress flag.
		/// </summary>
		void SetSocialNetwork(SocialNetwork loggedUser)
		{
			Console.WriteLine("set social netowrk 1");
			if (mView != null)
			{
				
				if (loggedUser == null)
					loggedUser = new SocialNetwork();
				Console.WriteLine("set social netowrk 2");
				mView.SetSocialNetwork(loggedUser.Type, loggedUser.UserName);
				if (mModel.AuthorizationInProgress())
				{
					mView.SetProgressBarHidden(false);
				}
				else
				{
					mView.SetProgressBarHidden(true);
				}
			}
		}

		public void LoginPressed(SharedResources.SocialNetworksType type)
		{
			mModel.Login(type);
		}

		#endregion

		#region IPresenterInit implementation

		public void Init()
		{
			var userModel = mModel.LoggedUser();

			if (userModel == null)
				userModel = new SocialNetwork();
			SetSocialNetwork(userModel);
		}

		#endregion

		#region IPresenter implementation

		public void SetView(ISocialNetworkSettingsView view)
		{
			mView = view;
			if (view != null)
			{
				// Each non-null call adds another subscription, and each null call removes one.
				mModel.OnModelChange += SetSocialNetwork;
			}
			else
			{
				mModel.OnModelChange -= SetSocialNetwork;
			}
		}

		#endregion
	}
}
