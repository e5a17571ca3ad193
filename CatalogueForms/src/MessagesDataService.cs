/*
 * Builds server URLs and passes each messaging operation to an injected IRequest, which makes the
 * call and reports back through the given success or error callback. Each URL is the server
 * address, a fixed "server" segment, a method name and the script postfix. Read operations all
 * target "getInfo" with a screen value and the user code in the query string. Registration,
 * message saving and missed-message lookups send a parameter object through Request, and file
 * uploads send raw bytes through SendBytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DTO;
using DTO.Models;
using Newtonsoft.Json;
using SharedResources;

namespace CatalogueForms
{
	public class MessagesDataService
    {
        string _serverAddress;
        string _controllerName;
        string _scriptPostfix;
		public IRequest _requestApi;
		public int? _version;

		public MessagesDataService(string serverAddress, string scriptPostfix, IRequest requestApi, int? version = null)
			{
            this._requestApi = requestApi;
			this._serverAddress = serverAddress;
			this._controllerName = "server";
			this._scriptPostfix = scriptPostfix;
			this._version = version;
			}

		/// <summary>
		/// Joins the parts with single slashes and adds the postfix with no separator: for address
		/// "S" and postfix ".p", "getInfo" gives "S/server/getInfo.p". Nothing is trimmed, so a
		/// trailing slash on the address produces a double slash.
		/// </summary>
		string GetUrl(string methodName) 
			{
			return String.Format("{0}/{1}/{2}{3}", _serverAddress,
			_controllerName, methodName, _scriptPostfix);
            }

        /// <summary>
        /// The until map is serialized as a JSON object keyed by the integer, with dates in
        /// "yyyy-MM-dd HH:mm:ss" form. A null map still sends the "until" parameter, with an empty
        /// string as its value. The user code is appended without escaping.
        /// </summary>
        public void GetChannels(RequestCallback<List<Channel>> onSuccess, ErrorCallback onError, Dictionary<int, DateTime> until, string usercode)
            {
				_requestApi.RequestParams<List<Channel>>(
						onSuccess,
						onError,
						GetUrl("getInfo") + "?screen=map&fixes=yes&fn=mob&usr=" + usercode,
						new Dictionary<string, string>{{ "until",until!=null ? JsonConvert.SerializeObject(until, new JsonSerializerSettings {DateFormatString = "yyyy-MM-dd HH:mm:ss"}) : ""}
					}
            );

            }

        public void GetMessages(RequestCallback<List<Message>> onSuccess, ErrorCallback onError, int chanelId, DateTime? msgDate, DateTime? dateFrom, string usercode)
            {
			// A date is added only when it has a value, so with both dates null the request
			// carries an empty parameter set.
			var args = new Dictionary<string,string> ();
			if(msgDate.HasValue)
				{
				args.Add("MsgDate",msgDate.Value.ToString("yyyy-MM-dd HH:mm:ss"));
				}
			if(dateFrom.HasValue)
				{
				args.Add("DateFrom",dateFrom.Value.ToString("yyyy-MM-dd HH:mm:ss"));
				}


            // The channel id goes into the query string as the "map" value.
            _requestApi.RequestParams<List<Message>>(
                onSuccess,
                onError,
					GetUrl("getInfo") + String.Format("?screen=msg&fixes=yes&fn=mob&usr={0}&map={1}",usercode,chanelId),
					args
            );
			}

        public void GetEmergencies(RequestCallback<List<Emergency>> onSuccess, ErrorCallback onError, string usercode)
            {
			_requestApi.RequestParams<List<Emergency>>(
					onSuccess,
					onError,
					GetUrl("getInfo") + "?screen=emergency&fixes=yes&fn=mob&usr=" + usercode
					);
            }

        public void GetOptions(RequestCallback<List<Dictionary<string,string>>> onSuccess, ErrorCallback onError, string usercode)
        {
			_requestApi.RequestParams<List<Dictionary<string,string>>>(
					onSuccess,
					onError,
					GetUrl("getInfo") + "?screen=opt&fixes=yes&fn=mob&usr=" + usercode
					);
        }

        public void RegisterUser(RequestCallback<List<UserGroup>> onSuccess, ErrorCallback onError,
		                         string registrationId, string deviceId, string usercode, string phone)
            {
            _requestApi.Request<List<UserGroup>>(
                onSuccess,
                onError,
				GetUrl("RegisterUser"), new RegistrationUserParam(registrationId, deviceId, usercode, phone)
            );
            }

        public void SendMessage(RequestCallback<MessageWithUser> onSuccess, ErrorCallback onError, MessageWithUser sendMessageParams)
            {
			_requestApi.Request<MessageWithUser>(
                onSuccess,
                onError,
				GetUrl("SaveMessage"), sendMessageParams
            );
        }

        /// <summary>
        /// Of the query values, only the file name is escaped. The item id and the user code are
        /// concatenated as they are, and the byte array is the body.
        /// </summary>
        public void SendFile(RequestCallback<string> onSuccess, ErrorCallback onError, int itemId, byte[] file, string fileName, string usercode)
            {
			_requestApi.SendBytes<string>(
                onSuccess,
                onError,
				GetUrl("SaveFile") + "?msg_id="+itemId+"&usr_mobilesession_id="+usercode+"&file_name="+Uri.EscapeDataString(fileName),
				file
            );
            }

        public void SendCoordinates(RequestCallback<string> onSuccess, ErrorCallback onError, string usercode, List<TrackPoint> points)
        {
			// Each track point is turned into an array with ToArray, so the body is a list of
			// arrays rather than a list of TrackPoint objects.
			_requestApi.Request<string>(
                onSuccess,
                onError,
				GetUrl("SaveGPS") + "?usr_mobilesession_id="+usercode, points.Select(x=>x.ToArray()).ToList()
            );
        }

		public void SendSettings(RequestCallback<string> onSuccess, ErrorCallback onError, string usercode, Dictionary<string,string> settings)
			{
			// Unlike the other getInfo calls, this one uses fn=add and sends the caller's settings
			// dictionary as the request parameters.
			_requestApi.RequestParams<string>(
				onSuccess,
				onError,
					GetUrl("getInfo") + "?screen=readiness&fixes=yes&fn=add&usr=" + usercode,
					settings
				);
			}

		public void SaveRegistrationId(RequestCallback<bool> onSuccess, ErrorCallback onError, string registrationId, string deviceId, string usercode)
		{
			_requestApi.Request<bool>(
				onSuccess,
				onError,
				GetUrl("SaveGCMId"), new RecipientRegistrationParam(registrationId, deviceId,usercode)
			);
		}

		public void DeleteRegistrationUser(RequestCallback<bool> onSuccess, ErrorCallback onError, string usercode)
		{
			// Only the user code is filled in; the registration id, device id and phone are passed
			// as null.
			_requestApi.Request<bool>(
				onSuccess,
				onError,
				GetUrl("DeleteRegistrationId"), new RegistrationUserParam(null,null,usercode,null)
			);
		}

		public void GetMissedMessages (RequestCallback<List<PushData>> onSuccess, ErrorCallback onError, int pushId, string userCode)
		{
			_requestApi.Request<List<PushData>>(
				onSuccess,
				onError,
				GetUrl ("GetMissedMessages"), new GetMissedMessagesParam{PushId = pushId, UserCode = userCode}
			);
		}
        }
}
