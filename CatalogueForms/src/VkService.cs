using System.Collections.Generic;

namespace CatalogueForms
{
    /// <summary>
    /// The VK API's profile call: the name of the user who signed in with VK, for the rating.
    /// </summary>
    public class VkService
    {
        private const string ApiAddress = "https://api.vk.com/method/";
        private const string ApiVersion = "5.131";
        private readonly IRequest _requestApi;

        public VkService(IRequest requestApi)
        {
            _requestApi = requestApi;
        }

        public void GetProfile(RequestCallback<ProfileResponse> onSuccess, ErrorCallback onError, string userId, string token)
        {
            _requestApi.RequestParams(onSuccess, onError, ApiAddress + "users.get", new Dictionary<string, string>
            {
                { "user_ids", userId },
                { "access_token", token },
                { "v", ApiVersion }
            });
        }

        public class ProfileResponse
        {
            public List<Profile> response;
        }

        public class Profile
        {
            public string first_name;
            public string last_name;
        }
    }
}
