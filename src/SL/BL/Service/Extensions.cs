/*
 * Extension helpers for calling HTTP services and for a quick JSON shape check. The two custom
 * send methods build a request, hand it to a caller-supplied callback to adjust, send it through
 * the given client, and stamp the measured round-trip time onto the response as a header. The
 * form-post variant chooses between the shared client and a one-off bearer-authenticated client,
 * depending on whether a token is given.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using HMIS.Core.Log;
using System.Diagnostics;

namespace SL.BL.Service
{
    public static class Extensions
    {
        #region check input and output type
        /// <summary>
        /// Only the trimmed first and last characters are checked, not the content. For example, "
        /// [1,2] " is true and "{abc" is false.
        /// </summary>
        public static bool IsJson(this string input)
        {
            input = input.Trim();
            return input.StartsWith("{") && input.EndsWith("}")
                || input.StartsWith("[") && input.EndsWith("]");
        }
        #endregion
      
        #region Custom GetAsync
        /// <summary>
        /// The callback runs before sending, so callers can add headers or change the request. The
        /// elapsed milliseconds are added to the response under the logging header name.
        /// </summary>
        public static async Task<HttpResponseMessage> CustomGetAsync(this HttpClient httpClient, string url,
            System.Action<HttpRequestMessage> manipulateData)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);
            manipulateData(request);

            var sw = Stopwatch.StartNew();

            try
            {
                // With the default completion option, the timed span includes buffering the
                // response body.
                var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                sw.Stop();
                response.Headers.Add(LoggingConstants.ServiceCallTotalTimeHeader, sw.ElapsedMilliseconds.ToString());

                return response;
            }
            finally
            {
                // In unusual circumstances the code above could throw exceptions.
                // Ensure stopwatch is always stopped.
                sw.Stop();
            }
        }
        #endregion

        #region Custom SendAsync
        public static async Task<HttpResponseMessage> CustomSendAsync(this HttpClient httpClient, HttpMethod m, string data, string url,
          System.Action<HttpRequestMessage> manipulateData)
        {

            HttpRequestMessage request = new HttpRequestMessage(m, url);
            manipulateData(request);
           
             
            // The content is set after the callback runs, so any content the callback assigns is
            // replaced here.
            request.Content = new StringContent(data);

            // StringContent defaults to text/plain with a UTF-8 charset; changing only the media
            // type yields application/json and keeps the charset.
            request.Content.Headers.ContentType.MediaType = "application/json";

           

            var sw = Stopwatch.StartNew();

            try
            {
                var response = await httpClient.SendAsync(request).ConfigureAwait(false);
                sw.Stop();
                response.Headers.Add(LoggingConstants.ServiceCallTotalTimeHeader, sw.ElapsedMilliseconds.ToString());

                return response;
            }
            finally
            {
                // In unusual circumstances the code above could throw exceptions.
                // Ensure stopwatch is always stopped.
                sw.Stop();
            }
        }
        /// <summary>
        /// An empty token posts the form through the passed client. Otherwise a separate client
        /// sends it with a Bearer header and a JSON Accept header, and that client is disposed
        /// after the call.
        /// </summary>
        public static async Task<HttpResponseMessage> CustomSendAsyncmobile(this HttpClient httpClient,FormUrlEncodedContent data, string url, string accesToken)
        {
            try
            {
                HttpResponseMessage response;
                if (accesToken.Length == 0)
                {
                     response = await httpClient.PostAsync(url, data);
                }
                else
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accesToken);
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        response = await client.PostAsync(url, data);
                    }   
                }
                

                return response;
            }
            catch (HttpRequestException ex)
            {
                throw new Exception("An error occurred while sending the HTTP request.", ex);
            }
            catch (Exception ex)
            {
                throw new Exception("An unexpected error occurred.", ex);
            }
        }
        #endregion
    }
}
