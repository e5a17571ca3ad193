/*
 * Posts a protobuf-serialized parameter to a URL and deserializes the protobuf reply into T, using
 * the begin/end asynchronous WebRequest pattern. Request builds the request and an AsyncState that
 * holds the callbacks, payload, URL and remaining retry count. GetRequestStreamCallback writes the
 * body and starts the response read, and ReadResult turns the response into T. At each stage a
 * failure either restarts Request with the stored retry count or hands the exception to the error
 * callback.
 */
using System;
using System.IO;
using System.Net;

using DTO;
using DTO.Models;

using ProtoBuf;

namespace CatalogueForms
{
    public class RequestApi : IRequest
    {
        /// <summary>
        /// Per-attempt state passed as the async state of BeginGetRequestStream. A retry builds a
        /// fresh instance, so Failed set on one attempt never affects another.
        /// </summary>
        private class AsyncState<T>
        {
            public WebRequest WebRequest { get; set; }

            public RequestCallback<T> Callback { get; set; }

            public ErrorCallback ErrorCallback { get; set; }

            public object Param { get; set; }

            public string Url { get; set; }
            /// <summary>
            /// Attempts still allowed after this one; Request has already taken one off.
            /// </summary>
            public int RetryCount { get; set; }
            /// <summary>
            /// Set by ReadResult when reading the response throws, so the response delegate skips
            /// the success callback.
            /// </summary>
            public bool Failed { get; set; }
        }

        /// <summary>
        /// retryCount is the total number of attempts. With the default of 1, RetryCount is stored
        /// as 0 and a failure goes straight to errorCallback. With 3, the stored counts run 2, 1,
        /// 0, giving three attempts in all.
        /// </summary>
        public void Request<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, object param = null, int retryCount=1)
        {
            // With a count of zero nothing is sent and neither callback is invoked.
            if (retryCount == 0)
                return;

            AsyncState<T> asyncState = null;
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                asyncState = new AsyncState<T> { WebRequest = request, Callback = callback, ErrorCallback = errorCallback, Param = param, Url = url,RetryCount=retryCount-1 };
                // Work continues in GetRequestStreamCallback, which receives asyncState back as
                // its async state.
                request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback<T>), asyncState);
            }
            catch (WebException ex)
            {
                if (asyncState.RetryCount > 0)
                    Request(asyncState.Callback, errorCallback, asyncState.Url, asyncState.Param, asyncState.RetryCount);
                else
                    errorCallback.Invoke(ex);
            }
            catch (Exception ex)
            {
                // Non-web exceptions raised while setting up the request are reported without a
                // retry.
                errorCallback.Invoke(ex);
            }
        }

        private void GetRequestStreamCallback<T>(IAsyncResult asynchronousResult)
        {
            AsyncState<T> asyncState = null;
            try
            {
                asyncState = (AsyncState<T>)asynchronousResult.AsyncState;

                WebRequest request = asyncState.WebRequest;
                RequestCallback<T> callback = asyncState.Callback;

                Stream postStream = request.EndGetRequestStream(asynchronousResult);

                byte[] byteArray;

                using (MemoryStream ms = new MemoryStream())
                {
                    // NonGeneric serializes Param by its runtime type, and these bytes form the
                    // whole request body.
                    Serializer.NonGeneric.Serialize(ms, asyncState.Param);
                    byteArray = ms.ToArray();
                }

                postStream.Write(byteArray, 0, byteArray.Length);
                // Closing the stream completes the body before the response is requested.
                postStream.Close();

                // The callback runs only when ReadResult succeeds; a failure goes to the error or
                // retry path alone.
                request.BeginGetResponse(new AsyncCallback(delegate(IAsyncResult result)
    {
        // The request itself is passed below as the async state, and ReadResult casts it back;
        // asyncState comes from the closure.
        T singleRow = ReadResult<T>(result, asyncState);
        if (!asyncState.Failed)
            callback(singleRow);
    }), request);
            }
            catch (WebException ex)
            {
                // A WebException while sending retries with the remaining count, the same way
                // Request does.
                if (asyncState.RetryCount > 0)
                    Request(asyncState.Callback, asyncState.ErrorCallback, asyncState.Url, asyncState.Param, asyncState.RetryCount);
                else
                    asyncState.ErrorCallback.Invoke(ex);
            }
            catch (Exception e)
            {
                string m = e.Message;
                // Other exceptions at this stage go straight to the error callback without a
                // retry.
                asyncState.ErrorCallback.Invoke(e);
            }
        }

        /// <summary>
        /// Ends the response read and deserializes the body. On any exception it marks the attempt
        /// failed, then retries or reports, and returns default(T), which the caller discards
        /// because Failed is set. Unlike the send stage, every exception type is retried here.
        /// </summary>
        private T ReadResult<T>(IAsyncResult result, AsyncState<T> asyncState)
        {
            try
            {
                WebRequest request = (WebRequest)result.AsyncState;
                using (WebResponse response = request.EndGetResponse(result))
                {
                    if (response != null)
                    {
                        var t = Serializer.Deserialize<T>(reponseToStream(response));
                        return t;
                    }

                    // Returned as a normal result with Failed still false, so a null response
                    // reaches the success callback as default(T).
                    return default(T);
                }
            }
            catch (WebException ex)
            {
                asyncState.Failed = true;
                if (asyncState.RetryCount > 0)
                    Request(asyncState.Callback, asyncState.ErrorCallback, asyncState.Url, asyncState.Param, asyncState.RetryCount);
                else
                    asyncState.ErrorCallback.Invoke(ex);

                return default(T);
            }
            catch (Exception e)
            {
                asyncState.Failed = true;
                if (asyncState.RetryCount > 0)
                    Request(asyncState.Callback, asyncState.ErrorCallback, asyncState.Url, asyncState.Param, asyncState.RetryCount);
                else
                    asyncState.ErrorCallback.Invoke(e);

                return default(T);
            }
        }

        /// <summary>
        /// Copies the whole response body into memory, reading in chunks sized to ContentLength
        /// when it is positive and 4096 bytes otherwise; for example, a ContentLength of -1 gives
        /// 4096-byte reads. A read error yields an empty stream instead of an exception.
        /// </summary>
        private System.IO.MemoryStream reponseToStream(WebResponse response)
        {
            try
            {

                byte[] bytes = new byte[response.ContentLength > 0 ? response.ContentLength : 4096];
                using (System.IO.Stream stream = response.GetResponseStream())
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        int count = 0;
                        while ((count = stream.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            ms.Write(bytes, 0, count);
                        }

                        // A fresh stream over the copied bytes starts at position 0, so
                        // deserialization reads from the beginning; ms itself is left positioned
                        // at its end.
                        return new MemoryStream(ms.ToArray());
                    }
                }
            }
            catch (Exception)
            {
                return new MemoryStream();
            }
        }

        public delegate string HttpGetCallback(string str);

        public void HttpGetQuery(string url,HttpGetCallback callback)
        {
            int numberOfInerations = 0;
            bool isCompleted = false;
            WebRequest request = WebRequest.Create(url);
            request.BeginGetResponse(new AsyncCallback(delegate(IAsyncResult result)
                {
                }), request);
        }
    }
}
