using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DTO.Models;
using ProtoBuf;

namespace CatalogueForms
{
    /// <summary>
    /// The messages part: the messages server's user, channels, messages, emergency types,
    /// options and the track points not sent yet. The state is kept in FileHelper's file when one
    /// is set (read when Instance is first built), and only in memory otherwise. Lists are
    /// replaced rather than changed, so a list a caller holds is never changed under it.
    /// </summary>
    [ProtoContract]
    public class MessagesModel
    {
        private static readonly object lockObject = new object();

        private volatile static MessagesModel instance;

        public static MessagesDataService DataService { get; set; }
        public static ISaveAndLoad FileHelper { get; set; }

        public static MessagesModel Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = LoadFromFile();
                    }
                }
                return instance;
            }
        }

        public static ServerOptions ServerOptions
        {
            get { return Instance._serverOptions; }
        }

        #region Events
        public delegate void OnDataUpdatedDelegate(bool result);
        public static event OnDataUpdatedDelegate OnDataUpdated;

        public delegate void OnDataSavedDelegate(bool result);
        public static event OnDataSavedDelegate OnDataSaved;
        #endregion

        #region properties for serialization
        /// <summary>
        /// Setting the user does not save; the next save of the state keeps it.
        /// </summary>
        [ProtoMember(1)]
        public UserModel User { get; set; }
        [ProtoMember(2)]
        public List<Channel> Channels { get; private set; }
        [ProtoMember(3)]
        public List<Message> Messages { get; private set; }
        [ProtoMember(4)]
        private List<Emergency> _emergencies;
        [ProtoMember(5)]
        private List<TrackPoint> _trackPoints;
        [ProtoMember(6)]
        private ServerOptions _serverOptions;
        /// <summary>
        /// Channel id to the channel's time when it was last read; sent as "until" with each
        /// channels request.
        /// </summary>
        [ProtoMember(7)]
        private Dictionary<int, DateTime> _readDates;
        #endregion

        public Channel CurrentChannel { get; set; }
        public Message CurrentMessage { get; set; }

        public bool IsAuthorized
        {
            get { return User != null && User.IsAuthorized(); }
        }

        /// <summary>
        /// Emergency types without an expiry date or expiring later than now.
        /// </summary>
        public IEnumerable<Emergency> ActiveEmergencies
        {
            get { return _emergencies.Where(x => !x.ExpireDate.HasValue || x.ExpireDate.Value > DateTime.Now).ToList(); }
        }

        public MessagesModel()
        {
            User = UserModel.Empty();
            Channels = new List<Channel>();
            Messages = new List<Message>();
            _emergencies = new List<Emergency>();
            _trackPoints = new List<TrackPoint>();
            _serverOptions = new ServerOptions();
            _readDates = new Dictionary<int, DateTime>();
        }

        #region Queries
        /// <summary>
        /// Top-level messages of the channel, newest SentDate first, so pinned messages (sent ten
        /// years ahead) come on top.
        /// </summary>
        public List<Message> MessagesFromChannelWithSorting(int channelId)
        {
            return Messages.Where(x => x.ChannelId == channelId && !x.ParentId.HasValue).OrderByDescending(x => x.SentDate).ToList();
        }

        /// <summary>
        /// Answers to the message, newest first.
        /// </summary>
        public List<Message> GetAnswersWithSorting(int parentId)
        {
            return Messages.Where(x => x.ParentId == parentId).OrderByDescending(x => x.SentDate).ToList();
        }

        /// <summary>
        /// The loaded parent of an answer; null for a top-level message or an unknown parent.
        /// </summary>
        public Message ParentFor(Message message)
        {
            if (message == null || !message.ParentId.HasValue)
                return null;

            return Messages.FirstOrDefault(x => x.Id == message.ParentId.Value);
        }

        /// <summary>
        /// The message's emergency type, expired ones included; null when it has none or it is
        /// unknown.
        /// </summary>
        public Emergency GetEmergencyForMessage(Message message)
        {
            if (message == null || !message.EmergencyId.HasValue)
                return null;

            return _emergencies.FirstOrDefault(x => x.Id == message.EmergencyId.Value);
        }

        /// <summary>
        /// The active emergency type whose keywords (comma or space separated) begin a word of the
        /// text. The current type wins while it still matches; otherwise the first match in server
        /// order. Without a match, Emergency.Empty() (Id 0), never null.
        /// </summary>
        public Emergency GetEmergencyForText(string text, int currentEmergencyId)
        {
            var found = string.IsNullOrWhiteSpace(text) ? new List<Emergency>() : ActiveEmergencies
                .Where(x => !string.IsNullOrWhiteSpace(x.Keywords) && text.ContainsIfOnlyWorld(x.Keywords.GetWords())).ToList();

            return found.FirstOrDefault(x => x.Id == currentEmergencyId) ?? found.FirstOrDefault() ?? Emergency.Empty();
        }

        /// <summary>
        /// Pictures of the message: Icons holds server file names joined with '*'. Each gives
        /// (a stable id made from its address, for the image cache; address; empty caption).
        /// </summary>
        public static List<Tuple<int, string, string>> GetImagesForMessage(Message message)
        {
            return (message?.Icons ?? "").Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => ImageUtils.GetMessagesIconUrl(x.Trim()))
                .Select(x => Tuple.Create(x.Aggregate(17, (hash, c) => hash * 31 + c), x, ""))
                .ToList();
        }
        #endregion

        #region Loading
        /// <summary>
        /// Reloads the channels (and, without waiting, the emergency types). OnDataUpdated and then
        /// the callback get true on success, false on an error, a null answer or no DataService.
        /// The callback is called on the answering thread, never posted to the UI thread.
        /// </summary>
        public void LoadChannels(Action<bool> callback)
        {
            if (DataService == null)
            {
                callback?.Invoke(false);
                return;
            }

            Dictionary<int, DateTime> until;
            lock (lockObject)
            {
                until = new Dictionary<int, DateTime>(_readDates);
            }
            DataService.GetEmergencies(result =>
            {
                if (result != null)
                {
                    _emergencies = result;
                    SaveToFile();
                }
            }, error => { }, User.UserCode);
            DataService.GetChannels(result =>
            {
                if (result != null)
                {
                    Channels = result;
                    SaveToFile();
                }
                RaiseUpdated(result != null, callback);
            }, error => RaiseUpdated(false, callback), until, User.UserCode);
        }

        /// <summary>
        /// Replaces the channel's messages with the server's, keeping the local read state.
        /// Reports as LoadChannels does.
        /// </summary>
        public void LoadMessages(int channelId, Action<bool> callback)
        {
            if (DataService == null)
            {
                callback?.Invoke(false);
                return;
            }

            DataService.GetMessages(result =>
            {
                if (result != null)
                {
                    lock (lockObject)
                    {
                        var viewed = new HashSet<int>(Messages.Where(x => x.IsViewed).Select(x => x.Id));
                        var ids = new HashSet<int>(result.Select(x => x.Id));
                        result.ForEach(x => x.IsViewed = viewed.Contains(x.Id));
                        Messages = Messages.Where(x => x.ChannelId != channelId && !ids.Contains(x.Id)).Concat(result).ToList();
                    }
                    SaveToFile();
                }
                RaiseUpdated(result != null, callback);
            }, error => RaiseUpdated(false, callback), channelId, null, null, User.UserCode);
        }

        /// <summary>
        /// Reloads the server options into ServerOptions; the callback gets whether that worked.
        /// </summary>
        public void LoadOptions(Action<bool> callback)
        {
            if (DataService == null)
            {
                callback?.Invoke(false);
                return;
            }

            DataService.GetOptions(result =>
            {
                try
                {
                    lock (lockObject)
                    {
                        _serverOptions.Fill(result ?? new List<Dictionary<string, string>>());
                    }
                }
                catch (Exception)
                {
                    callback?.Invoke(false);
                    return;
                }
                SaveToFile();
                callback?.Invoke(true);
            }, error => callback?.Invoke(false), User.UserCode);
        }

        private static void RaiseUpdated(bool result, Action<bool> callback)
        {
            if (OnDataUpdated != null)
                OnDataUpdated(result);
            if (callback != null)
                callback(result);
        }
        #endregion

        #region Changes
        /// <summary>
        /// Marks every loaded message of the channel read, zeroes its count and remembers the
        /// channel's time as read.
        /// </summary>
        public void ReadChannel(int channelId)
        {
            lock (lockObject)
            {
                Messages.Where(x => x.ChannelId == channelId).ForEach(x => x.IsViewed = true);
                var channel = Channels.FirstOrDefault(x => x.Id == channelId);
                if (channel != null)
                {
                    channel.MsgCount = 0;
                    _readDates[channelId] = channel.Time;
                }
            }
            SaveToFile();
        }

        public void ReadMessage(int messageId)
        {
            var message = Messages.FirstOrDefault(x => x.Id == messageId);
            if (message == null || message.IsViewed)
                return;

            message.IsViewed = true;
            SaveToFile();
        }

        /// <summary>
        /// Adds or replaces (by Id) a message the user sent. A MessageWithUser is stored as a plain
        /// Message copy, since the file's protobuf contract knows no subtypes.
        /// </summary>
        public void AddMessage(Message message)
        {
            var copy = message;
            if (message.GetType() != typeof(Message))
            {
                copy = new Message();
                foreach (var property in typeof(Message).GetProperties().Where(x => x.CanWrite))
                    property.SetValue(copy, property.GetValue(message));
            }
            lock (lockObject)
            {
                Messages = Messages.Where(x => x.Id != copy.Id).Concat(new[] { copy }).ToList();
            }
            SaveToFile();
        }

        /// <summary>
        /// Keeps a GPS fix until SendCoordinates sends it; a repeat of a kept fix is dropped.
        /// </summary>
        public void AddTrackPoint(TrackPoint point)
        {
            lock (lockObject)
            {
                if (!_trackPoints.Contains(point))
                    _trackPoints.Add(point);
            }
            SaveToFile();
        }

        /// <summary>
        /// Sends the kept fixes and forgets them once sent (callback(true)). Without a DataService,
        /// an authorised user or any fix, error gets an InvalidOperationException and nothing is
        /// sent; a server error goes to error as it is.
        /// </summary>
        public void SendCoordinates(Action<bool> callback, Action<Exception> error)
        {
            List<TrackPoint> points;
            lock (lockObject)
            {
                points = _trackPoints.ToList();
            }
            var problem = DataService == null ? "no data service" : !IsAuthorized ? "not authorized" : points.Count == 0 ? "no track points" : null;
            if (problem != null)
            {
                error(new InvalidOperationException(problem));
                return;
            }

            DataService.SendCoordinates(result =>
            {
                lock (lockObject)
                {
                    _trackPoints.RemoveAll(points.Contains);
                }
                SaveToFile();
                callback(true);
            }, x => error(x), User.UserCode, points);
        }

        /// <summary>
        /// Drops the push registration on the server (answer ignored), then forgets the user and
        /// everything loaded for them, and saves.
        /// </summary>
        public void Logout()
        {
            if (DataService != null && IsAuthorized)
                DataService.DeleteRegistrationUser(x => { }, x => { }, User.UserCode);

            lock (lockObject)
            {
                User = UserModel.Empty();
                Channels = new List<Channel>();
                Messages = new List<Message>();
                _trackPoints = new List<TrackPoint>();
                _readDates = new Dictionary<int, DateTime>();
                CurrentChannel = null;
                CurrentMessage = null;
            }
            SaveToFile();
        }
        #endregion

        #region File
        /// <summary>
        /// Any failure to read gives an empty model.
        /// </summary>
        private static MessagesModel LoadFromFile()
        {
            try
            {
                if (FileHelper != null && FileHelper.IsFileExist())
                {
                    using (var ms = new MemoryStream(FileHelper.GetDataFromFile()))
                    {
                        return Serializer.Deserialize<MessagesModel>(ms);
                    }
                }
            }
            catch (Exception)
            {
            }
            return new MessagesModel();
        }

        /// <summary>
        /// Does nothing without a FileHelper; otherwise raises OnDataSaved with the result.
        /// </summary>
        private void SaveToFile()
        {
            if (FileHelper == null)
                return;

            // Answers that arrive together save one at a time, so the last write holds the
            // latest state and two writes never meet on the file.
            Task<bool> saved;
            lock (lockObject)
            {
                using (var ms = new MemoryStream())
                {
                    Serializer.Serialize(ms, this);
                    saved = FileHelper.SaveDataFromFileAsync(ms.ToArray());
                }
            }
            saved.ContinueWith(t =>
            {
                if (OnDataSaved != null)
                    OnDataSaved(t.Status == TaskStatus.RanToCompletion && t.Result);
            });
        }
        #endregion
    }
}
