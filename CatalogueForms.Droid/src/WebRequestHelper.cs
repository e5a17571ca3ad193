/*
 * Fetches a URL and returns the response body as a string, or null on failure. A 404 response is
 * the one error whose body is still returned.
 */
using System;
using System.IO;
using System.Net;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Получение данных с хоста
    /// </summary>
    public class WebRequestHelper
    {

        /// <summary>
        /// Получение данных по ссылке
        /// </summary>
        /// <param name="url">ссылка запроса к серверу</param>
        /// <returns>статья</returns>
        public static string GetStringFromWebRequest(String url)
        {

            try
            {
                // The url passes through string.Format with no arguments, so braces in it raise
                // FormatException, which the last catch turns into null.
                WebRequest request = WebRequest.Create(string.Format(url));
                WebResponse response = request.GetResponse();
                string text = string.Empty;
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    text = reader.ReadToEnd() + string.Empty;
                }
                response.Close();
                return text;

            }
            catch (WebException we)
            {
                // A WebException without an HTTP response returns null; with one, the status code
                // is written to the console, a 404 returns its body, and other codes return null.
                using (WebResponse response = we.Response)
                {
                    var httpResponse = response as HttpWebResponse;
                    if (httpResponse == null)
                        return null;
                    Console.WriteLine("Error code: {0}", httpResponse.StatusCode);

                    if (httpResponse.StatusCode == HttpStatusCode.NotFound)
                    {
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data))
                        {
                            // text is the response body
                            return reader.ReadToEnd();
                        }
                    }
                }
                return null;

            }
            catch (Exception e)
            {
                return null;
            }
        }

    }
}
