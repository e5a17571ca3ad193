/*
 * Sends a request to a url with an object payload, raw bytes or string form fields. It reports a
 * typed result or an exception through the two delegates and takes a retry count, which defaults
 * to 1.
 */
using System;
using System.Collections.Generic;

namespace CatalogueForms
{
    public delegate void RequestCallback<T>(T result); 
    public delegate void ErrorCallback(Exception  result); 

    public interface IRequest
    {
        void Request<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, object param = null, int retryCount = 1);
        void SendBytes<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, byte[] param = null, int retryCount = 1);
        void RequestParams<T>(RequestCallback<T> callback, ErrorCallback errorCallback, string url, Dictionary<string, string> param = null, int retryCount = 1);
   
    }
}
