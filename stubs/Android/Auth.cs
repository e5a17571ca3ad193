// Stand-in for the sign-in libraries (Xamarin.Auth and the Facebook client): no service is reached; the device's user signs in (signin ID NAME) or cancels.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using StandIn;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = new Dictionary<string, string>(properties);
        }

        public string Username { get; }

        public Dictionary<string, string> Properties { get; }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account)
        {
            Account = account;
        }

        public bool IsAuthenticated
        {
            get { return Account != null; }
        }

        public Account Account { get; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// A sign-in: its UI is the provider's page in another app, which the device shows as an
    /// intent; the device's user then signs in or cancels, and the sign-in completes once.
    /// </summary>
    public abstract class Authenticator
    {
        bool done;

        public string Title { get; set; }

        public bool AllowCancel { get; set; } = true;

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        internal abstract Uri AuthorizeUrl { get; }

        public Intent GetUI(Context context)
        {
            Host.Current.PendingSignIn = this;
            return new Intent(Intent.ActionView, Android.Net.Uri.Parse(AuthorizeUrl.ToString()));
        }

        public void OnSucceeded(Account account)
        {
            if (!done && account != null)
            {
                done = true;
                Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
            }
        }

        public void OnCancelled()
        {
            if (!done)
            {
                done = true;
                Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));
            }
        }

        public void OnError(string message)
        {
            Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));
        }

        /// <summary>The user signed in as ID NAME: the account the provider hands back.</summary>
        internal abstract Account SignedIn(string id, string name);
    }

    public class OAuth1Authenticator : Authenticator
    {
        readonly Uri authorizeUrl;

        public OAuth1Authenticator(string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl, Uri accessTokenUrl, Uri callbackUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync)
        {
            this.authorizeUrl = authorizeUrl;
        }

        internal override Uri AuthorizeUrl
        {
            get { return authorizeUrl; }
        }

        internal override Account SignedIn(string id, string name)
        {
            return new Account(name, new Dictionary<string, string>
            {
                { "oauth_token", "token-" + id },
                { "oauth_token_secret", "secret-" + id },
                { "user_id", id },
                { "screen_name", name },
            });
        }
    }

    public class OAuth2Authenticator : Authenticator
    {
        readonly Uri authorizeUrl;

        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, Func<IDictionary<string, string>, Task<string>> getUsernameAsync)
        {
            this.authorizeUrl = authorizeUrl;
        }

        internal override Uri AuthorizeUrl
        {
            get { return authorizeUrl; }
        }

        internal override Account SignedIn(string id, string name)
        {
            var token = "token-" + id;
            Facebook.FacebookClient.Users[token] = (id, name);
            return new Account(name, new Dictionary<string, string>
            {
                { "access_token", token },
                { "user_id", id },
            });
        }
    }
}

namespace Facebook
{
    /// <summary>The Graph API's "me": the user the token was given to at sign-in.</summary>
    public class FacebookClient
    {
        internal static readonly Dictionary<string, (string Id, string Name)> Users = new Dictionary<string, (string, string)>();
        readonly string token;

        public FacebookClient(string accessToken)
        {
            token = accessToken;
        }

        public Task<object> GetTaskAsync(string path)
        {
            if (path != "me" || !Users.TryGetValue(token, out var user))
            {
                return Task.FromException<object>(new InvalidOperationException("(OAuthException - #190) Invalid OAuth access token."));
            }
            return Task.FromResult<object>(new Dictionary<string, object> { { "id", user.Id }, { "name", user.Name } });
        }
    }
}
