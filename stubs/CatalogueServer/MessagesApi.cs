// Stand-in for the app's messages server (which can't be had here): the POST /server/{Method}.php calls MessagesDataService makes, answered from Store.
using System.Globalization;
using System.Text;
using DTO.Models;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;

namespace CatalogueServer
{
    static class MessagesApi
    {
        static IResult Json(object o) => Wire.Json(o, Wire.MessagesDates);

        static T Copy<T>(object o) => Wire.Read<T>(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(o)));

        public static IResult Handle(string method, HttpRequest req, byte[] body)
        {
            var q = req.Query;
            switch (method)
            {
                case "getInfo":
                    return GetInfo(q["screen"], q["usr"], q["map"], QueryHelpers.ParseQuery(Encoding.UTF8.GetString(body)));
                case "SaveMessage": return SaveMessage(Wire.Read<MessageWithUser>(body));
                case "SaveFile":
                    int.TryParse(q["msg_id"], out var msgId);
                    return SaveFile(msgId, q["file_name"], body);
                case "SaveGPS": return SaveGps(q["usr_mobilesession_id"], Wire.Read<List<double[]>>(body));
            }
            return Store.Shared(method, body) ?? Wire.Error("unknown method " + method);
        }

        static DateTime? Date(Dictionary<string, StringValues> form, string key) =>
            form.TryGetValue(key, out var v) && DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

        static IEnumerable<Message> Live(int channelId) =>
            Store.Messages.Where(m => m.ChannelId == channelId && !(m.ExpireDate < Store.Now));

        static IResult GetInfo(string screen, string usr, string map, Dictionary<string, StringValues> form)
        {
            switch (screen)
            {
                case "map":
                    return Json(Channels(form.TryGetValue("until", out var until) ? until.ToString() : ""));
                case "msg":
                    // MsgDate: only what changed after it; DateFrom: only what was sent since it.
                    int.TryParse(map, out var channelId);
                    var list = Live(channelId);
                    if (Date(form, "MsgDate") is DateTime changed) list = list.Where(m => m.ChangeDate > changed);
                    if (Date(form, "DateFrom") is DateTime from) list = list.Where(m => m.RealSentDate >= from);
                    return Json(list.OrderBy(m => m.SentDate).ToList());
                case "emergency":
                    return Json(Store.Emergencies);
                case "opt":
                    return Json(Store.Options);
                case "readiness":
                    var user = Store.FindUser(usr, null);
                    if (user == null) return Wire.Error("unknown user");
                    Store.Keep("readiness", new { user.UserCode, Settings = form.ToDictionary(k => k.Key, k => k.Value.ToString()) });
                    return Json("ok");
            }
            return Wire.Error("unknown screen " + screen);
        }

        /// <summary>Each channel with the time of its latest message and how many were sent after
        /// the time the app gives for it in "until" ({channel id: "yyyy-MM-dd HH:mm:ss"}).</summary>
        static List<Channel> Channels(string until)
        {
            var seen = string.IsNullOrEmpty(until)
                ? new Dictionary<int, string>()
                : Wire.Read<Dictionary<int, string>>(Encoding.UTF8.GetBytes(until));
            foreach (var ch in Store.Channels)
            {
                var msgs = Live(ch.Id).ToList();
                DateTime? since = seen.TryGetValue(ch.Id, out var s)
                    && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;
                ch.MsgCount = msgs.Count(m => since == null || m.RealSentDate > since);
                if (msgs.Count > 0) ch.Time = msgs.Max(m => m.RealSentDate);
            }
            return Store.Channels;
        }

        /// <summary>A message from a known user, or from a device with no user code (by its IMEI, which
        /// becomes a user the first time), gets an id and joins its channel (an answer joins its
        /// parent's); from an unknown user code it comes back without user code, which the app reads
        /// as "not authorised".</summary>
        static IResult SaveMessage(MessageWithUser posted)
        {
            var user = string.IsNullOrEmpty(posted.UserCode) && !string.IsNullOrEmpty(posted.UserImei)
                ? Store.DeviceUser(posted.UserImei, posted.UserDevice)
                : Store.FindUser(posted.UserCode, null);
            if (user == null)
            {
                posted.UserCode = null;
                return Json(posted);
            }
            var parent = Store.Messages.FirstOrDefault(m => m.Id == posted.ParentId);
            if (parent != null) posted.ChannelId = parent.ChannelId;
            if (!Store.Channels.Any(ch => ch.Id == posted.ChannelId))
                return Wire.Error("unknown channel " + posted.ChannelId);
            var msg = Copy<Message>(posted);
            msg.Id = Store.Messages.Select(m => m.Id).DefaultIfEmpty().Max() + 1;
            msg.ParentId = parent?.Id;
            msg.SentDate = msg.ChangeDate = msg.ChangeNewDate = Store.Now;
            msg.AuthorId = user.UserId;
            msg.Author = user.Phone;
            msg.IsViewedByDispatcher = msg.IsViewedByMobileUsers = false;
            Store.Messages.Add(msg);
            Store.AddPush(0, msg.Id, msg.ChannelId, msg.Text);
            var reply = Copy<MessageWithUser>(msg);
            reply.UserCode = user.UserCode;
            return Json(reply);
        }

        /// <summary>A file for a message: stored, added to the message's icons ("a*b"), and its
        /// stored name is the answer ("" when there is no such message).</summary>
        static IResult SaveFile(int msgId, string fileName, byte[] body)
        {
            var msg = Store.Messages.FirstOrDefault(m => m.Id == msgId);
            if (msg == null || body.Length == 0) return Json("");
            var stored = Store.SaveUpload("msg" + msgId, Path.GetExtension(fileName ?? "").TrimStart('.').ToLowerInvariant(), body);
            msg.Icons = string.IsNullOrEmpty(msg.Icons) ? stored : msg.Icons + "*" + stored;
            msg.ChangeDate = Store.Now;
            return Json(stored);
        }

        /// <summary>Track points as TrackPoint.ToArray sends them: [lon, lat, accuracy, time, altitude, speed].</summary>
        static IResult SaveGps(string usr, List<double[]> points)
        {
            var user = Store.FindUser(usr, null);
            if (user == null) return Wire.Error("unknown user");
            Store.Keep("gps", new { user.UserCode, Points = points });
            return Json("ok");
        }
    }
}
