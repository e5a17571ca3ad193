/*
 * Handles sign-in through Facebook, Twitter or VKontakte with Xamarin.Auth, turns each outcome
 * into a SocialNetwork record, saves it and reports it through AuthorizationCallback, which
 * receives null on failure or cancellation. Login sets AuthInProgress and dispatches by type, and
 * each provider method builds an authenticator, wires its Completed handler, then shows the
 * sign-in UI. The Twitter UI is handed to CallUi subscribers to present, while VKontakte and
 * Facebook start it as an activity from the stored application context. Choosing None signs out by
 * clearing per-category test dates and saving an empty record.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using CatalogueForms.Interfaces;
using DTO.Models;
using Facebook;
using SharedResources;
using Xamarin.Auth;
using System.Collections.Generic;
using Newtonsoft.Json;
using Android.Provider;
using Android.App;

namespace CatalogueForms.Droid
{
    public class SocialNetworksService : ISocialNetworksService
    {
        #region Properties

        #region Event
        /// <summary>
        /// The single shared instance, created on first access to Instance. The private constructor
        /// keeps other code from creating more.
        /// </summary>
        static SocialNetworksService mInstance;
        public event AuthorizationCallbackHandler AuthorizationCallback;
        public event CallUiHandler CallUi;
        #endregion
        /// <summary>
        /// Set to true when a sign-in starts and reset to false by the completion paths below.
        /// </summary>
        public bool AuthInProgress { get; set; }
        #endregion

        #region Constructor
        SocialNetworksService() { }
        #endregion

        public static SocialNetworksService Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new SocialNetworksService();
                }
                return mInstance;
            }
        }

        public void Login(SocialNetworksType type)
        {
            AuthInProgress = true;
            switch (type)
            {
                case SocialNetworksType.Facebook:
                    FbAuth();
                    break;
                case SocialNetworksType.Twitter:
                    TwAuth();
                    break;
                case SocialNetworksType.VKontakte:
                    VkAuth();
                    break;
                case SocialNetworksType.None:
                    // Signing out also clears each category's TestTakesPartDate.
                    Extensions.ForEach(Model.Instance.Categories, x => x.TestTakesPartDate = null);
                    AuthInProgress = false;
                    // An empty record is both saved and passed to subscribers, so listeners get a
                    // non-null result for sign-out but null for a failed sign-in.
                    SaveNetwork(SocialNetwork.Empty());
                    if (AuthorizationCallback != null)
                    {
                        AuthorizationCallback(SocialNetwork.Empty());
                    }
                    break;
            }
        }

        #region Twitter


        void TwAuth()
        {
            AuthInProgress = true;

            // Sets up an OAuth 1.0a flow with request-token, authorize and access-token endpoints,
            // followed by the callback address the authenticator watches to detect completion.
            var auth = new OAuth1Authenticator("YOUR_TWITTER_CONSUMER_KEY",
                "YOUR_TWITTER_CONSUMER_SECRET",
                new Uri("https://api.twitter.com/oauth/request_token"),
                new Uri("https://api.twitter.com/oauth/authorize"),
                new Uri("https://api.twitter.com/oauth/access_token"),
                new Uri("http://twitter.com/oauth/authorize"), null);
            auth.Title = "Авторизация";
            auth.AllowCancel = true;
            auth.Completed += (sen, eventArgs) =>
            {
                if (eventArgs.IsAuthenticated)
                {
                    try
                    {
                        // Each property lookup by key throws if the provider left that value out;
                        // the catch below turns this into a null callback.
                        var result = new SocialNetwork
                        {
                            Type = SocialNetworksType.Twitter,
                            Token = eventArgs.Account.Properties["oauth_token"],
                            TokenSecret = eventArgs.Account.Properties["oauth_token_secret"],
                            Id = eventArgs.Account.Properties["user_id"],
                            UserName = eventArgs.Account.Properties["screen_name"]
                        };
                        auth.OnSucceeded(null);
                        AuthInProgress = false;
                        SaveNetwork(result);
                        if (AuthorizationCallback != null)
                        {
                            AuthorizationCallback(result);
                        }
                    }
                    catch (Exception ex)
                    {
                        AuthInProgress = false;
                        if (AuthorizationCallback != null)
                        {
                            AuthorizationCallback(null);
                        }
                    }
                }
                else
                {
                    AuthInProgress = false;
                    if (AuthorizationCallback != null)
                    {
                        AuthorizationCallback(null);
                    }
                }

            };

            // A provider or network error cancels the authenticator UI and reports null to
            // subscribers.
            auth.Error += (send, eventArgs) =>
            {
                auth.OnCancelled();
                if (AuthorizationCallback != null)
                {
                    AuthorizationCallback(null);
                }
            };

            // Nothing is shown if no one subscribes to CallUi, because this flow does not start an
            // activity itself.
            if (CallUi != null)
            {
                CallUi(auth);
            }
        }
        #endregion

        #region VKontakte
        void VkAuth()
        {
            AuthInProgress = true;

            // Sets up an OAuth2 implicit flow with an empty scope. Completion is detected when the
            // browser reaches the blank redirect page, and the token then arrives in the account
            // properties.
            var auth = new OAuth2Authenticator("YOUR_VK_APP_ID", "",
                new Uri("https://oauth.vk.com/authorize"), new Uri("https://oauth.vk.com/blank.html"), null);
            auth.Title = "Авторизация";
            auth.Completed += (sen, args) =>
            {
                if (args.IsAuthenticated)
                {
                    string token = args.Account.Properties["access_token"].ToString();
                    string userId = args.Account.Properties["user_id"];
                    // The token carries no user name, so the profile is fetched in order to build
                    // UserName.
                    var vkService = new VkService(new AndroidRequestApi());

                    vkService.GetProfile(result =>
                    {
                        var user = result.response.FirstOrDefault();
                        // UserName is the first and last name joined by a single space.
                        SocialNetwork sn = new SocialNetwork
                        {
                            Type = SocialNetworksType.VKontakte,
                            Token = token,
                            Id = userId,
                            UserName = user.first_name + " " + user.last_name
                        };

                        // Posting to the main looper makes the save and the success callback run
                        // on the UI thread, whatever thread VkService reports on.
                        Handler handler = new Handler(Looper.MainLooper);
                        handler.Post(() =>
                        { // Вызов метода, который вы хотите вызвать в потоке пользовательского интерфейса.
                            AuthInProgress = false;
                            SaveNetwork(sn);
                            if (AuthorizationCallback != null)
                                AuthorizationCallback(sn);
                        });


                    },
                    e =>
                    {
                        // The failure path calls back directly on the thread VkService reports on,
                        // without posting to the main looper.
                        AuthInProgress = false;

                        if (AuthorizationCallback != null)
                        {
                            AuthorizationCallback(null);
                        }
                    }, userId, token);
                }
                else
                {
                    AuthInProgress = false;
                    if (AuthorizationCallback != null)
                    {
                        AuthorizationCallback(null);
                    }
                }
            };
            var intent = auth.GetUI(ContextHolder.GetContext());
            // NewTask is required because the stored context may not be an Activity, and Android
            // will not start an activity from a non-Activity context without this flag.
            intent.AddFlags(ActivityFlags.NewTask);
            ContextHolder.GetContext().StartActivity(intent);        }
        #endregion

        #region Facebook
        void FbAuth()
        {
            AuthInProgress = true;
            // Requests only the public_profile permission; reaching the login_success page is the
            // redirect that marks the end of the flow.
            var auth = new OAuth2Authenticator("YOUR_FACEBOOK_APP_ID", "public_profile",
                new Uri("https://m.facebook.com/dialog/oauth/"),
                new Uri("http://www.facebook.com/connect/login_success.html"), null);
            auth.Title = "Авторизация";

            auth.Completed += (send, args) =>
            {
                if (args.IsAuthenticated)
                {
                    string token = args.Account.Properties["access_token"];

                    FacebookClient client = new FacebookClient(token);
                    // Queries the Graph "me" node. ContinueWith runs on a thread-pool thread, so
                    // both outcomes are posted to the main looper before they touch state or
                    // subscribers.
                    client.GetTaskAsync("me").ContinueWith(t =>
                    {
                        if (!t.IsFaulted)
                        {
                            var result =
                            (IDictionary<string, object>)t.Result;
                            string name = (string)result["name"];
                            string userId = (string)result["id"];
                            // TokenSecret is set to empty because this OAuth2 flow supplies no
                            // secret, unlike the Twitter record.
                            SocialNetwork sn = new SocialNetwork
                            {
                                Token = token,
                                Id = userId,
                                TokenSecret = string.Empty,
                                Type = SocialNetworksType.Facebook,
                                UserName = name
                            };

                            Handler handler = new Handler(Looper.MainLooper);
                            handler.Post(() =>
                            { // Вызов метода, который вы хотите вызвать в потоке пользовательского интерфейса.
                                AuthInProgress = false;
                                SaveNetwork(sn);
                                if (AuthorizationCallback != null)
                                    AuthorizationCallback(sn);
                            });
                        }
                        else
                        {
                            Handler handler = new Handler(Looper.MainLooper);
                            handler.Post(() =>
                            {
                                AuthInProgress = false;
                                if (AuthorizationCallback != null)
                                {
                                    AuthorizationCallback(null);
                                }
                            });

                        }
                    });
                }
                else
                {
                    AuthInProgress = false;
                    if (AuthorizationCallback != null)
                    {
                        AuthorizationCallback(null);
                    }
                }
            };


            var intent = auth.GetUI(ContextHolder.GetContext());
            intent.AddFlags(ActivityFlags.NewTask);
            ContextHolder.GetContext().StartActivity(intent);

        }
        #endregion

        /// <summary>
        /// Each call creates a new SocialNetworksDb. The stored record is whatever SaveNetwork last
        /// wrote, including the empty one written at sign-out.
        /// </summary>
        public SocialNetwork GetNetwork()
        {
            SocialNetworksDb db = new SocialNetworksDb();
            return db.Load();
        }

        public void SaveNetwork(SocialNetwork socialNetwork)
        {
            SocialNetworksDb db = new SocialNetworksDb();
            db.Save(socialNetwork);
        }
    }
}
