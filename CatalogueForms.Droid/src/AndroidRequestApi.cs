/*
 * Sends HTTP POST requests on background tasks and passes the decoded response to a callback, or
 * any caught exception to an error callback. The constructor picks a packaging strategy (JSON)
 * that both writes request bodies and reads responses; a protobuf strategy implements the same
 * interface. Request serializes an object as the body, SendBytes writes a raw byte array, and
 * RequestParams form-encodes a string dictionary and reads the reply with the variant that turns
 * an error payload into an exception. Each public method returns as soon as its task is started,
 * so callbacks run on the task's thread, not the caller's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using DTO;
using System.Globalization;
using ProtoBuf;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Newtonsoft.Json.Serialization;
using Android.Util;
using System.Linq;

namespace CatalogueForms.Droid
{
    public class AndroidRequestApi : IRequest
    {
        /// <summary>
        /// Tag under which every debug line below is written to the Android log.
        /// </summary>
        private const string TAG = "Cyrarel";
        public AndroidRequestApi()
        {
            // Every method reads responses through this packager, so replacing it with
            // ProtobufDataPackaging would make RequestParams fail with NotSupportedException,
            // which would reach its error callback.
            _dataPackager = new JsonDataPackaging();
        }

        /// <summary>
        /// Serialize writes a request body into a stream; the two Deserialize methods read the
        /// whole response stream into a T.
        /// </summary>
        public interface IDataPackaging
        {

            void Serialize(Stream stream, object data);
            T Deserialize<T>(Stream stream);

            T DeserializeWithTrim<T>(Stream stream);
        }

        public class JsonDataPackaging : IDataPackaging
        {
            public void Serialize(Stream stream, object data)
            {
                var serializer = new Newtonsoft.Json.JsonSerializer();
                var streamWriter = new StreamWriter(stream);       
                var writer = new JsonTextWriter(streamWriter);
                serializer.Serialize(writer, data);
                // Flush pushes the buffered JSON through the StreamWriter into the target stream;
                // neither writer is disposed, so that stream is left open.
                writer.Flush();
            }

            public T Deserialize<T>(Stream stream)
            {
                // The whole body is read as UTF-8 text first so it can still be used if JSON
                // parsing fails.
                var jsonString = new StreamReader(stream, new UTF8Encoding()).ReadToEnd();
                var res = JsonConvert.DeserializeObject<T>(jsonString,
                new JsonSerializerSettings()
                {
                    Error = (sender, errorArgs) =>
                    {
                        var currentError = errorArgs.ErrorContext.Error.Message;
                        errorArgs.ErrorContext.Handled = true;
                    },
                });
                // Raw text fallback for strings: a body of hello is not valid JSON, so parsing
                // yields null and the method returns "hello" unchanged, while a body of "hi"
                // parses normally to hi.
                if (res == null)
                {
                    if (typeof(T) == typeof(string))
                    {
                        res = (T)Convert.ChangeType(jsonString, typeof(T), CultureInfo.InvariantCulture);
                    }
                }
                return res;
            }
         

            public T DeserializeWithTrim<T>(Stream stream)
            {
                var jsonString = new StreamReader(stream, new UTF8Encoding()).ReadToEnd();
                var res = JsonConvert.DeserializeObject<T>(jsonString,
                new JsonSerializerSettings()
                {
                    Error = (sender, errorArgs) =>
                    {
                        var currentError = errorArgs.ErrorContext.Error.Message;
                        errorArgs.ErrorContext.Handled = true;
                    },
                });
                // Only a failed or null parse is inspected for an error payload; a successful
                // parse is returned even if it contains error text.
                if (res == null)
                {
                    var errorRegex = new Regex("error:\\{(.+)\\}", RegexOptions.IgnoreCase);
                    // Example: the body error:{bad token} is not valid JSON, parses to null,
                    // matches here, and throws with message "bad token"; the greedy group runs to
                    // the last closing brace. With no match, null is returned.
                    if (Regex.IsMatch(jsonString, "error:\\{.+\\}", RegexOptions.IgnoreCase))
                        throw new InvalidOperationException(errorRegex.Match(jsonString).Groups[1].Value);
                }
                return res;
            }
        }

        public class ProtobufDataPackaging : IDataPackaging
        {
            public void Serialize(Stream stream, object data)
            {
                // The non-generic serializer is used because data is typed as object, so its
                // runtime type selects the protobuf contract.
                Serializer.NonGeneric.Serialize(stream, data);
            }

            public T Deserialize<T>(Stream stream)
            {
                return Serializer.Deserialize<T>(stream);
            }

            public T DeserializeWithTrim<T>(Stream stream)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Bundles the values of one request; RetryCount stores one less than the count passed in.
        /// </summary>
        private class AsyncState<T>
        {
            public WebRequest WebRequest { get; set; }
            public RequestCallback<T> Callback { get; set; }
            public ErrorCallback ErrorCallback { get; set; }
            public object Param { get; set; }
            public string Url { get; set; }
            public int RetryCount { get; set; }
        }

       
        IDataPackaging _dataPackager;

        private void onTimeOut()
        {
        }

        /// <summary>
        /// Serializes param with the packager as the POST body and delivers the deserialized
        /// response to callback.
        /// </summary>
        public void Request<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, object param = null, int retryCount = 1)
        {
            // A count of zero returns at once and neither callback is invoked; negative counts
            // still send.
            if (retryCount == 0)
                return;

            // The task is created and started explicitly, so the request runs after this method
            // has returned.
            var task = new Task(() =>
            {
                AsyncState<T> state = null;
                try
                {
                    var request = System.Net.WebRequest.Create(url);
                    // 20000 ms, that is 20 seconds, for obtaining the request stream and the
                    // response.
                    request.Timeout = 20000;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    state = new AsyncState<T>
                    {
                        WebRequest = request,
                        Callback = callback,
                        ErrorCallback = errorCallback,
                        Param = param,
                        Url = url,
                        RetryCount = retryCount - 1
                    };
                    Log.Debug(TAG, "Request " + state.Url);
                    var stream = request.GetRequestStream(); //fetches the stream
                    Log.Debug(TAG, "GetRequestStreamCallback " + state.Url);
                    _dataPackager.Serialize(stream, state.Param); //writes the *data*
                    // GetResponse blocks until the server replies; an HTTP error status surfaces
                    // as a WebException and is caught below.
                    using (var response = request.GetResponse())
                    {
                        if (response != null)
                        {
                            Log.Debug(TAG, "Deserialize " + state.Url);
                            var result = _dataPackager.Deserialize<T>(response.GetResponseStream());
                            Log.Debug(TAG, "callback " + state.Url);
                            callback(result);
                        }
                        else
                        {
                            // A null response is reported as success with the default value of T
                            // rather than as an error.
                            callback(default(T));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions thrown by callback itself are also caught here, so errorCallback
                    // can run after callback has already been called.
                    Log.Debug(TAG, "Request E " + url + " Exception:" + e.ToString());
                    errorCallback(e);
                }

            });
            task.Start();

        }

        /// <summary>
        /// Same flow as Request, but param is written to the body byte for byte instead of
        /// serialized.
        /// </summary>
        public void SendBytes<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, byte[] param = null, int retryCount = 1)
        {
            if (retryCount == 0)
                return;

            var task = new Task(() =>
            {
                AsyncState<T> state = null;
                try
                {
                    var request = System.Net.WebRequest.Create(url);
                    // 600000 ms, that is 10 minutes, to allow large uploads.
                    request.Timeout = 600000;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    state = new AsyncState<T>
                    {
                        WebRequest = request,
                        Callback = callback,
                        ErrorCallback = errorCallback,
                        Param = param,
                        Url = url,
                        RetryCount = retryCount - 1
                    };
                    Log.Debug(TAG, "Request " + state.Url);
                    var stream = request.GetRequestStream(); //fetches the stream
                    Log.Debug(TAG, "GetRequestStreamCallback " + state.Url);
                    // A null param makes this cast-and-length read throw, and that exception goes
                    // to errorCallback.
                    stream.Write((byte[])state.Param, 0, ((byte[])state.Param).Length);
                    using (var response = request.GetResponse())
                    {
                        if (response != null)
                        {
                            Log.Debug(TAG, "Deserialize " + state.Url);
                            var result = _dataPackager.Deserialize<T>(response.GetResponseStream());
                            Log.Debug(TAG, "callback " + state.Url);
                            callback(result);
                        }
                        else
                        {
                            callback(default(T));
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Debug(TAG, "Request E " + url + " Exception:" + e.ToString());
                    errorCallback(e);
                }

            });
            task.Start();
        }

        /// <summary>
        /// Marked async but contains no await, so it returns right after starting the task like the
        /// other methods.
        /// </summary>
        public async void RequestParams<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, Dictionary<string, string> param = null, int retryCount = 1)
        {
            if (retryCount == 0)
                return;
            var task = new Task(() =>
            {
                AsyncState<T> state = null;
                try
                {
                    var request = System.Net.WebRequest.Create(url);
                    request.Timeout = 600000;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    byte[] postBytes = null;
                    if (param != null)
                    {
                        // Builds key=value pairs joined by &; only values are URL-encoded, so {a:
                        // "x y", b: "1"} becomes a=x+y&b=1.
                        string postString = String.Join("&", param.Keys.Select(key => key + "=" + WebUtility.UrlEncode(param[key])));
                        postBytes = System.Text.Encoding.UTF8.GetBytes(postString);
                    }
                    state = new AsyncState<T>
                    {
                        WebRequest = request,
                        Callback = callback,
                        ErrorCallback = errorCallback,
                        Param = postBytes,
                        Url = url,
                        RetryCount = retryCount - 1
                    };
                    // ContentLength is set before the body is written; with no params it is 0 and
                    // the request stream is never opened.
                    request.ContentLength = (state.Param as byte[])?.Length ?? 0;
                    Log.Debug(TAG, "Request " + state.Url);
                    if (state.Param != null)
                    {
                        var stream = request.GetRequestStream(); //fetches the stream
                        Log.Debug(TAG, "GetRequestStreamCallback " + state.Url);
                        stream.Write((byte[])state.Param, 0, ((byte[])state.Param).Length); //writes the *data*
                    }

                    using (var response = request.GetResponse())
                    {
                        if (response != null)
                        {
                            Log.Debug(TAG, "Deserialize " + state.Url);
                            // Uses the trimming variant, so a reply like error:{...} becomes an
                            // InvalidOperationException that is routed to errorCallback.
                            var result = _dataPackager.DeserializeWithTrim<T>(response.GetResponseStream());
                            Log.Debug(TAG, "callback " + state.Url);
                            callback(result);
                        }
                        else
                        {
                            callback(default(T));
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Debug(TAG, "Request E " + url + " Exception:" + e.ToString());
                    errorCallback(e);
                }

            });
            task.Start();
        }
    }


}
