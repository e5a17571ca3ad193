// Stand-in for VK's API (a sign-in service, not rebuilt): the users.get call VkService.GetProfile makes after a VK sign-in, answered from the accounts in data/vk-users.json.
using Newtonsoft.Json.Linq;

namespace CatalogueServer
{
    static class VkApi
    {
        static JArray _accounts;

        public static void Load(string dir) => _accounts = JArray.Parse(File.ReadAllText(Path.Combine(dir, "vk-users.json")));

        /// <summary>users.get: the accounts named by user_ids (comma-separated), in VK's
        /// {"response":[...]} shape; VK's {"error":{...}} shape without a token or version, or for an
        /// id it doesn't hold.</summary>
        public static IResult UsersGet(IFormCollection form)
        {
            string Param(string key) => form[key].ToString();
            if (Param("access_token") == "") return Error(5, "User authorization failed: no access_token passed.");
            if (Param("v") == "") return Error(8, "Invalid request: v (version) is required");
            var ids = Param("user_ids").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var found = ids.Select(id => _accounts.FirstOrDefault(a => (string)a["id"] == id)).ToList();
            if (ids.Length == 0 || found.Contains(null)) return Error(113, "Invalid user id");
            return Wire.Json(new JObject { ["response"] = new JArray(found) });
        }

        static IResult Error(int code, string message) =>
            Wire.Json(new JObject { ["error"] = new JObject { ["error_code"] = code, ["error_msg"] = message } });
    }
}
