// Stand-in for the app's catalogue and messages servers (which can't be had here): their data, seeded from data/ and kept in memory for one run, and the calls both servers answer alike.
using DTO;
using DTO.Models;
using Newtonsoft.Json;

namespace CatalogueServer
{
    static class Store
    {
        /// <summary>SettingsBuilder.GetDbName().</summary>
        public const string DbName = "elrario";
        public static readonly object Gate = new object();

        public static TransferModel Catalogue;
        /// <summary>When the catalogue last changed: the LastUpdate GetAll hands out.</summary>
        public static DateTime Changed;
        public static List<Channel> Channels;
        public static List<Message> Messages;
        public static List<Emergency> Emergencies;
        public static List<Dictionary<string, string>> Options;
        public static List<UserModel> Users;
        public static List<PushData> Pushes;
        public static List<TestResult> TestResults;

        public static readonly List<RegistrationUserParam> Registrations = new List<RegistrationUserParam>();
        static readonly Dictionary<string, UserModel> DeviceUsers = new Dictionary<string, UserModel>();
        public static readonly Dictionary<string, bool> OnDuty = new Dictionary<string, bool>();
        /// <summary>What the app posted that has no other place: mails, duty reports, GPS points,
        /// readiness settings, uploads.</summary>
        static readonly Dictionary<string, List<object>> Posted = new Dictionary<string, List<object>>();
        static readonly Dictionary<string, byte[]> Uploads = new Dictionary<string, byte[]>();
        static int _record;

        public static DateTime Now
        {
            get { var n = DateTime.Now; return new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, n.Second); }
        }

        public static void Load(string dir)
        {
            T Seed<T>(string name) => JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(dir, name)),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            Catalogue = Seed<TransferModel>("catalogue.json");
            Channels = Seed<List<Channel>>("channels.json");
            Messages = Seed<List<Message>>("messages.json");
            Emergencies = Seed<List<Emergency>>("emergencies.json");
            Options = Seed<List<Dictionary<string, string>>>("options.json");
            Users = Seed<List<UserModel>>("users.json");
            DeviceUsers.Clear();
            Pushes = Seed<List<PushData>>("pushes.json");
            TestResults = Seed<List<TestResult>>("testresults.json");

            var c = Catalogue;
            c.ItemsCategories = c.ItemsCategories ?? new List<Galnoria_Items_CategoriesTM>();
            c.Images = c.Images ?? new List<Galnoria_ImagesTM>();
            c.Files = c.Files ?? new List<Galnoria_FilesTM>();
            c.ExtraFields = c.ExtraFields ?? new List<Galnoria_Extra_FieldsTM>();
            c.ExtraFieldsGroups = c.ExtraFieldsGroups ?? new List<Galnoria_Extra_Fields_GroupsTM>();
            c.ExtraFieldsOptions = c.ExtraFieldsOptions ?? new List<Galnoria_Extra_Fields_OptionsTM>();
            c.ExtraFieldsValueText = c.ExtraFieldsValueText ?? new List<Galnoria_Extra_Fields_Values_TextTM>();
            c.ExtraFieldsValueInt = c.ExtraFieldsValueInt ?? new List<Galnoria_Extra_Fields_Values_IntTM>();
            c.ExtraFieldsValueDate = c.ExtraFieldsValueDate ?? new List<Galnoria_Extra_Fields_Values_DateTM>();
            c.ItemsRelated = c.ItemsRelated ?? new List<Galnoria_Items_RelatedTM>();
            // Every item is listed in its own category (the screens list a category through
            // ItemsCategories).
            foreach (var item in c.Items)
            {
                if (!c.ItemsCategories.Any(l => l.ItemId == item.Id && l.CategoryId == item.CatId))
                    c.ItemsCategories.Add(new Galnoria_Items_CategoriesTM { ItemId = item.Id, CategoryId = item.CatId });
            }
            Changed = c.Items.Select(i => i.Modified).Concat(c.Categories.Select(x => x.Modified)).Max();
            foreach (var user in Users)
                foreach (var g in user.GroupsList)
                {
                    g.guid = user.UserCode;
                    g.usr_id = user.UserId;
                }
        }

        /// <summary>Keeps a post and returns its record number.</summary>
        public static int Keep(string kind, object what)
        {
            if (!Posted.ContainsKey(kind)) Posted[kind] = new List<object>();
            Posted[kind].Add(new { Id = ++_record, When = Now, What = what });
            return _record;
        }

        /// <summary>Stores an uploaded file under a new name and returns the name.</summary>
        public static string SaveUpload(string prefix, string ext, byte[] bytes)
        {
            var name = prefix + "_" + (Uploads.Count + 1) + (string.IsNullOrEmpty(ext) ? "" : "." + ext);
            Uploads[name] = bytes;
            Keep("upload", new { name, bytes.Length });
            return name;
        }

        /// <summary>An uploaded file by the last part of its URL, also as its "_f"/"_m" size.</summary>
        public static byte[] Upload(string path)
        {
            var name = Path.GetFileName(path);
            if (Uploads.TryGetValue(name, out var bytes)) return bytes;
            var stem = Path.GetFileNameWithoutExtension(name);
            if (stem.EndsWith("_f") || stem.EndsWith("_m"))
                Uploads.TryGetValue(stem.Substring(0, stem.Length - 2) + Path.GetExtension(name), out bytes);
            return bytes;
        }

        static string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());

        /// <summary>By user code, else by phone: the last 9 digits (operator code and number), so
        /// "+375 29 123-45-67", "80291234567" and "291234567" are one phone.</summary>
        public static UserModel FindUser(string code, string phone)
        {
            if (!string.IsNullOrEmpty(code))
            {
                var byCode = Users.FirstOrDefault(u => string.Equals(u.UserCode, code, StringComparison.OrdinalIgnoreCase));
                if (byCode != null) return byCode;
            }
            var p = Digits(phone);
            return p.Length < 9 ? null : Users.FirstOrDefault(u => Digits(u.Phone).EndsWith(p.Substring(p.Length - 9)));
        }

        /// <summary>The user a device reports as, by its IMEI: made on its first report.</summary>
        public static UserModel DeviceUser(string imei, string device)
        {
            if (!DeviceUsers.TryGetValue(imei, out var user))
            {
                user = new UserModel { UserId = Users.Max(u => u.UserId) + 1, UserCode = Guid.NewGuid().ToString(), Phone = device, GroupsList = new List<UserGroup>() };
                Users.Add(user);
                DeviceUsers[imei] = user;
            }
            return user;
        }

        public static void Register(string registrationId, string deviceId, string userCode)
        {
            if (string.IsNullOrEmpty(registrationId) && string.IsNullOrEmpty(deviceId)) return;
            Registrations.RemoveAll(r => r.RegistrationId == registrationId && r.DeviceId == deviceId);
            Registrations.Add(new RegistrationUserParam(registrationId, deviceId, userCode, null));
        }

        public static void AddPush(int itemId, int messageId, int mapId, string text)
        {
            Pushes.Add(new PushData
            {
                PushId = Pushes.Select(p => p.PushId).DefaultIfEmpty().Max() + 1,
                ItemId = itemId, MessageId = messageId, MapId = mapId, Notify = 1, Text = text
            });
        }

        /// <summary>The calls both servers take in the same shape; null for any other.</summary>
        public static IResult Shared(string method, byte[] body)
        {
            switch (method)
            {
                case "RegisterUser":
                {
                    var p = Wire.Read<RegistrationUserParam>(body);
                    // The sign-in field takes a phone or a code (typed or scanned): both are tried.
                    var user = FindUser(p.UserCode, p.Phone) ?? FindUser(p.Phone, null);
                    if (user == null) return Wire.Json(new List<UserGroup>());
                    Register(p.RegistrationId, p.DeviceId, user.UserCode);
                    return Wire.Json(user.GroupsList);
                }
                case "SaveGCMId":
                {
                    var p = Wire.Read<RecipientRegistrationParam>(body);
                    Register(p.RegistrationId, p.DeviceId, p.UserCode);
                    return Wire.Json(true);
                }
                case "DeleteRegistrationId":
                {
                    var p = Wire.Read<RegistrationUserParam>(body);
                    Registrations.RemoveAll(r => !string.IsNullOrEmpty(p.RegistrationId) && r.RegistrationId == p.RegistrationId
                        || !string.IsNullOrEmpty(p.UserCode) && r.UserCode == p.UserCode);
                    return Wire.Json(true);
                }
                case "GetMissedMessages":
                {
                    var p = Wire.Read<GetMissedMessagesParam>(body);
                    return Wire.Json(Pushes.Where(x => x.PushId > p.PushId).OrderBy(x => x.PushId).ToList());
                }
            }
            return null;
        }
    }
}
