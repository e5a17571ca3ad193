// Stand-in for the app's catalogue server (which can't be had here): the POST /server/{Method}.php calls DataService makes, answered from Store.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using DTO;
using DTO.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharedResources;

namespace CatalogueServer
{
    static class CatalogueApi
    {
        /// <summary>Where reported emergencies go (EmergencySituation, Model.LoadItem).</summary>
        const int EmergencyCategory = 54;

        public static IResult Handle(string method, HttpRequest req, byte[] body)
        {
            switch (method)
            {
                case "GetAll": return GetAll(Wire.Read<GetDataParam>(body));
                case "GetItem": return GetItem(Wire.Read<NotificationParam>(body).ItemId);
                case "SaveFile":
                    int.TryParse(req.Query["itemid"], out var itemId);
                    return SaveFile(itemId, req.Query["fileName"], body);
                case "SaveEmergencyItem": return SaveEmergencyItem(Wire.Read<SendItemParams>(body));
                case "StandOnDuty": return StandOnDuty(Wire.Read<SendItemVolunteerParams>(body));
                case "SendMail":
                    Store.Keep("mail", Wire.Read<JToken>(body));
                    return Wire.Json("Сообщение отправлено");
                case "GetRating": return Wire.Json(Rating(Wire.Read<Test>(body).TestId).Take(10).ToList());
                case "SaveTestResult": return SaveTestResult(Wire.Read<TestResult>(body));
            }
            return Store.Shared(method, body) ?? Wire.Error("unknown method " + method);
        }

        /// <summary>The whole catalogue the app should hold (Model.Update replaces its lists with
        /// what comes), or, when it already holds this content, an answer without Hash: Model.Update's
        /// "no new data" path.</summary>
        static IResult GetAll(GetDataParam p)
        {
            if (!string.IsNullOrEmpty(p.DBName) && p.DBName != Store.DbName)
                return Wire.Json(new TransferModel { ErrorMessage = "unknown database " + p.DBName });
            Store.Register(p.RegistrationId, p.DeviceId, p.UserCode);
            var view = View(p.ShowUnpublished);
            var hash = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(view)))).ToLowerInvariant();
            if (p.LastUpdate.HasValue && p.LastUpdate >= Store.Changed && p.Hash == hash)
                return Wire.Json(new TransferModel { LastUpdate = Store.Changed });
            view.Hash = hash;
            view.LastUpdate = Store.Changed;
            return Wire.Json(view);
        }

        static TransferModel View(bool showUnpublished)
        {
            var c = Store.Catalogue;
            bool Shown(PublishCode p) => p == PublishCode.Published || showUnpublished && p == PublishCode.Unpublished;
            var cats = c.Categories.Where(x => Shown(x.Published)).ToList();
            var items = c.Items.Where(x => Shown(x.Published)).ToList();
            var catIds = cats.Select(x => x.Id).ToHashSet();
            var itemIds = items.Select(x => x.Id).ToHashSet();
            return new TransferModel
            {
                Categories = cats,
                Items = items,
                ItemsCategories = c.ItemsCategories.Where(l => itemIds.Contains(l.ItemId) && catIds.Contains(l.CategoryId)).ToList(),
                Images = c.Images.Where(i => (i.Type == "category" ? catIds : itemIds).Contains(i.ItemId)).ToList(),
                Files = c.Files.Where(f => itemIds.Contains(f.ItemId)).ToList(),
                ExtraFields = c.ExtraFields,
                ExtraFieldsGroups = c.ExtraFieldsGroups,
                ExtraFieldsOptions = c.ExtraFieldsOptions,
                ExtraFieldsValueText = c.ExtraFieldsValueText.Where(v => itemIds.Contains(v.ItemId)).ToList(),
                ExtraFieldsValueInt = c.ExtraFieldsValueInt.Where(v => itemIds.Contains(v.ItemId)).ToList(),
                ExtraFieldsValueDate = c.ExtraFieldsValueDate.Where(v => itemIds.Contains(v.ItemId)).ToList(),
                ItemsRelated = c.ItemsRelated.Where(r => itemIds.Contains(r.ItemId) && itemIds.Contains(r.RelatedItemId)).ToList(),
                TemplateStyles = c.TemplateStyles,
                Notifications = c.Notifications,
                NotifyConnections = c.NotifyConnections,
                Colors = c.Colors,
                PromoCode = c.PromoCode,
                PelderaGlobalParams = c.PelderaGlobalParams,
                TestResultText = c.TestResultText,
            };
        }

        /// <summary>One item with what belongs to it.</summary>
        static IResult GetItem(int id)
        {
            var c = Store.Catalogue;
            var item = c.Items.FirstOrDefault(i => i.Id == id && i.Published != PublishCode.Removed);
            if (item == null)
                return Wire.Json(new TransferModel { ErrorMessage = "no item " + id });
            var links = c.ItemsCategories.Where(l => l.ItemId == id).ToList();
            var text = c.ExtraFieldsValueText.Where(v => v.ItemId == id).ToList();
            var ints = c.ExtraFieldsValueInt.Where(v => v.ItemId == id).ToList();
            var dates = c.ExtraFieldsValueDate.Where(v => v.ItemId == id).ToList();
            var fieldIds = text.Select(v => v.FieldId).Concat(ints.Select(v => v.FieldId)).Concat(dates.Select(v => v.FieldId)).ToHashSet();
            var fields = c.ExtraFields.Where(f => fieldIds.Contains(f.Id)).ToList();
            return Wire.Json(new TransferModel
            {
                Items = new List<Galnoria_ItemsTM> { item },
                Categories = c.Categories.Where(x => links.Any(l => l.CategoryId == x.Id)).ToList(),
                ItemsCategories = links,
                Images = c.Images.Where(i => i.Type == "item" && i.ItemId == id).ToList(),
                Files = c.Files.Where(f => f.ItemId == id).ToList(),
                ExtraFields = fields,
                ExtraFieldsGroups = c.ExtraFieldsGroups.Where(g => fields.Any(f => f.GroupId == g.Id)).ToList(),
                ExtraFieldsOptions = c.ExtraFieldsOptions.Where(o => fieldIds.Contains(o.FieldId)).ToList(),
                ExtraFieldsValueText = text,
                ExtraFieldsValueInt = ints,
                ExtraFieldsValueDate = dates,
                ItemsRelated = c.ItemsRelated.Where(r => r.ItemId == id).ToList(),
                LastUpdate = Store.Changed,
            });
        }

        /// <summary>A file for an item: a picture joins the item's images, anything else its files.</summary>
        static IResult SaveFile(int itemId, string fileName, byte[] body)
        {
            var c = Store.Catalogue;
            var item = c.Items.FirstOrDefault(i => i.Id == itemId);
            if (item == null || body.Length == 0) return Wire.Json(false);
            var ext = Path.GetExtension(fileName ?? "").TrimStart('.').ToLowerInvariant();
            var stored = Store.SaveUpload("item" + itemId, ext, body);
            var name = Path.GetFileNameWithoutExtension(stored);
            if (Wire.IsImage(stored))
                c.Images.Add(new Galnoria_ImagesTM
                {
                    Id = c.Images.Select(i => i.Id).DefaultIfEmpty().Max() + 1, ItemId = itemId, Type = "item",
                    Name = name, Ext = ext, Path = "uploads", FullPath = "uploads/" + stored, FullName = fileName, Caption = "",
                    Ordering = c.Images.Count(i => i.ItemId == itemId) + 1,
                });
            else
                c.Files.Add(new Galnoria_FilesTM
                {
                    Id = c.Files.Select(f => f.Id).DefaultIfEmpty().Max() + 1, ItemId = itemId,
                    Name = name, Ext = ext, Path = "uploads", FullPath = "uploads/" + stored, Caption = fileName,
                });
            item.Modified = Store.Changed = Store.Now;
            return Wire.Json(true);
        }

        /// <summary>A reported emergency becomes a new item of category 54; its id is the answer.</summary>
        static IResult SaveEmergencyItem(SendItemParams p)
        {
            var c = Store.Catalogue;
            var text = (p.Description ?? "").Trim();
            if (text.Length == 0) return Wire.Error("empty description");
            // The marker the user placed, else where the phone was.
            var marker = p.UserLatitude != 0 || p.UserLongitude != 0;
            var item = new Galnoria_ItemsTM
            {
                Id = Math.Max(1000, c.Items.Max(i => i.Id) + 1),
                CatId = EmergencyCategory,
                Name = text.Length > 60 ? text.Substring(0, 60) + "…" : text,
                Description = "<p>" + WebUtility.HtmlEncode(text) + "</p>",
                Latitude = marker ? p.UserLatitude : p.FactLatitude,
                Longitude = marker ? p.UserLongitude : p.FactLongitude,
                Published = PublishCode.Published,
                ItemType = ItemType.TextHtml,
                Searchable = true,
                Modified = Store.Now,
            };
            c.Items.Add(item);
            c.ItemsCategories.Add(new Galnoria_Items_CategoriesTM { ItemId = item.Id, CategoryId = EmergencyCategory });
            Store.Changed = item.Modified;
            Store.Keep("emergency", p);
            Store.AddPush(item.Id, 0, 0, item.Name);
            return Wire.Json(item.Id);
        }

        /// <summary>"start" puts the user on duty, "end" takes them off; "update" and "end" answer
        /// -1 when the user is not on duty (VolunteerActivity: "Вы не на посту").</summary>
        static IResult StandOnDuty(SendItemVolunteerParams p)
        {
            var user = p.UserCode ?? "";
            Store.OnDuty.TryGetValue(user, out var onDuty);
            if (p.State != "start" && !onDuty) return Wire.Json(-1);
            Store.OnDuty[user] = p.State != "end";
            return Wire.Json(Store.Keep("duty", p));
        }

        /// <summary>The stored results of a test, best first (higher percent, then less time).</summary>
        static List<TestResult> Rating(int testId)
        {
            var list = Store.TestResults.Where(r => r.TestId == testId)
                .OrderByDescending(r => r.Percent).ThenBy(r => r.Time).ThenBy(r => r.TestDate).ToList();
            for (int i = 0; i < list.Count; i++) list[i].Place = i + 1;
            return list;
        }

        /// <summary>Stores the result (a user's newer result replaces their older one) and answers it
        /// with its place and the date it was taken in.</summary>
        static IResult SaveTestResult(TestResult r)
        {
            r.TestDate = Store.Now;
            if (!string.IsNullOrEmpty(r.IdNetwork))
                Store.TestResults.RemoveAll(x => x.TestId == r.TestId && x.IdNetwork == r.IdNetwork && x.NetworkType == r.NetworkType);
            Store.TestResults.Add(r);
            Rating(r.TestId);
            return Wire.Json(r);
        }
    }
}
