/*
 * Thin client for the server's endpoints. Each public method builds a URL with GetUrl, packs its
 * arguments into a parameter object and hands both, with the success and error callbacks, to the
 * injected IRequest. Results reach the caller only through those callbacks, because every method
 * returns void. The database name comes from ServerSettings rather than from the constructor.
 */
using System;
using DTO;
using DTO.Models;
using System.Collections.Generic;

namespace CatalogueForms
{
    public class DataService
    {
        string _serverAddress;
        string _controllerName;
        string _scriptPostfix;
        public IRequest _requestApi;
        public int? _version;

        public DataService(string serverAddress, string scriptPostfix, IRequest requestApi, int? version = null)
        {
            _requestApi = requestApi;
            _serverAddress = serverAddress;
            _controllerName = "server";
            _scriptPostfix = scriptPostfix;
            _version = version;
        }

        private string GetUrl(string methodName)
        {
            // For address A and postfix P, GetUrl("GetAll") gives A + "/server/GetAll" + P. An
            // address ending in "/" therefore produces a double slash.
            return _serverAddress + "/" + _controllerName + "/" + methodName + _scriptPostfix;
        }

        public void GetData(RequestCallback<TransferModel> onSuccess, ErrorCallback onError, string usercode, bool showUnpublished = false, string Hash = "", DateTime? lastUpdate = null)
        {
            var param = new GetDataParam(
                ServerSettings.dbName, usercode, showUnpublished, lastUpdate);
            // Besides the filter arguments, each full-data request carries the device id, the push
            // registration id and the caller's hash.
            param.DeviceId = AppSettings.DeviceId;
            param.RegistrationId = AppSettings.GCMId;
            param.Hash = Hash;

            // VersionCode is set only when a version was given to the constructor; otherwise the
            // parameter keeps its default.
            if (_version.HasValue)
            {
                param.VersionCode = _version.Value;
            }

            _requestApi.Request<TransferModel>(onSuccess, onError, GetUrl("GetAll"), param);
        }

        public void GetItem(RequestCallback<TransferModel> onSuccess, ErrorCallback onError, int itemId, string userCode)
        {
            _requestApi.Request<TransferModel>(onSuccess, onError, GetUrl("GetItem"), new NotificationParam(ServerSettings.dbName, itemId, userCode));
        }

        public void SendItemFile(RequestCallback<bool> onSuccess, ErrorCallback onError, int itemId, byte[] file, string fileName)
        {
            // This is the only upload that uses SendBytes. The item id and file name travel in a
            // query string appended after the postfix. EscapeDataString keeps spaces or '&' in the
            // name from breaking the query, while the numeric id is appended unescaped.
            _requestApi.SendBytes(onSuccess, onError, GetUrl("SaveFile") + "?itemid=" + itemId + "&fileName=" + Uri.EscapeDataString(fileName), file);
        }

        public void SendItem(RequestCallback<int?> onSuccess, ErrorCallback onError, string usercode, string description, double latitude, double longitude, double factLatitude, double factLongitude, double accuracy)
        {
            _requestApi.Request<int?>(onSuccess, onError, GetUrl("SaveEmergencyItem"),
                new SendItemParams(ServerSettings.dbName, usercode, description, latitude, longitude, factLatitude, factLongitude, accuracy));
        }

        public void StandOnDuty(RequestCallback<int?> onSuccess, ErrorCallback onError, string usercode, string description, string state, double latitude, double longitude, double factLatitude, double factLongitude, double accuracy)
        {
            _requestApi.Request<int?>(onSuccess, onError, GetUrl("StandOnDuty"),
                new SendItemVolunteerParams(ServerSettings.dbName, usercode, description, state, latitude, longitude, factLatitude, factLongitude, accuracy));
        }

        public void SaveRegistrationId(RequestCallback<bool> onSuccess, ErrorCallback onError, string registrationId, string deviceId, string usercode)
        {
            _requestApi.Request<bool>(onSuccess, onError, GetUrl("SaveGCMId"),
                new RecipientRegistrationParam(registrationId, deviceId, usercode));
        }

        /// <summary>
        /// The message object is sent as given, with no wrapping in a parameter type.
        /// </summary>
        public void SendMessage(RequestCallback<string> onSuccess, ErrorCallback onError, object message)
        {
            _requestApi.Request<string>(onSuccess, onError, GetUrl("SendMail"), message);
        }

        public void RegisterUser(RequestCallback<List<UserGroup>> onSuccess, ErrorCallback onError, string registrationId, string deviceId, string usercode, string phone)
        {
            _requestApi.Request<List<UserGroup>>(onSuccess, onError, GetUrl("RegisterUser"),
                new RegistrationUserParam(registrationId, deviceId, usercode, phone));
        }
        /// <summary>
        /// Only the registration id is passed, through the one-argument RegistrationUserParam
        /// constructor.
        /// </summary>
        public void DeleteRegistrationUser(RequestCallback<bool> onSuccess, ErrorCallback onError, string registrationId)
        {
            _requestApi.Request<bool>(onSuccess, onError, GetUrl("DeleteRegistrationId"),
                new RegistrationUserParam(registrationId));
        }

        public void GetRating(RequestCallback<List<TestResult>> onSuccess, ErrorCallback onError, int testId)
        {
            // The request body is a Test with only TestId filled in.
            _requestApi.Request<List<TestResult>>(onSuccess, onError, GetUrl("GetRating"),
                new Test { TestId = testId });
        }

        public void SendTestResult(RequestCallback<TestResult> onSuccess, ErrorCallback onError, TestResult testResult)
        {
            _requestApi.Request<TestResult>(onSuccess, onError, GetUrl("SaveTestResult"),
                testResult);
        }
        public void GetMissedMessages(RequestCallback<List<PushData>> onSuccess, ErrorCallback onError, int pushId, string userCode)
        {
            // PushId and UserCode are the only fields set on the request object.
            _requestApi.Request<List<PushData>>(onSuccess, onError, GetUrl("GetMissedMessages"),
                new GetMissedMessagesParam { PushId = pushId, UserCode = userCode});
        }
    }
}
