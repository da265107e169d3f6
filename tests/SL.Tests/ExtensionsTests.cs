/*
 * Sends each extension call to an HttpListener on a free loopback port, then checks the method,
 * headers, content type and body it received, and that the response carries a numeric total-time
 * header. Exchange pairs one call with one listener and waits for both. FreePort supplies the
 * ports and also finds an address where nothing listens.
 */
using HMIS.Core.Log;
using SL.BL.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace SL.Tests
{
    /// <summary>
    /// Sends the timed calls to an HTTP listener of the test's own on 127.0.0.1.
    /// </summary>
    public class ExtensionsTests
    {
        #region helpers

        /// <summary>
        /// Binding to port 0 lets the system choose an unused port, which is released again so
        /// HttpListener can claim it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Makes one call to a listener and returns what it received, with its body, and the response.
        /// </summary>
        private static async Task<(HttpListenerRequest Request, string Body, HttpResponseMessage Response)> Exchange(Func<string, Task<HttpResponseMessage>> call)
        {
            // HttpListener prefixes must end with a slash; the call itself goes to the api path
            // under it.
            string url = "http://127.0.0.1:" + FreePort() + "/";
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // The call is started while the listener waits, because it only completes after
                // the listener answers and closes the response.
                Task<HttpResponseMessage> sent = call(url + "api");
                Task<HttpListenerContext> received = listener.GetContextAsync();
                // A call that fails before it reaches the listener ends the test with its exception.
                if (await Task.WhenAny(received, sent) == sent)
                {
                    // Awaiting a failed call rethrows its exception here instead of waiting
                    // forever for a request.
                    await sent;
                }
                HttpListenerContext context = await received;
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // Closing without content answers 200 with an empty body, which lets the pending
                // call finish.
                context.Response.Close();
                return (context.Request, body, await sent);
            }
        }

        private static void AssertTimed(HttpResponseMessage response)
        {
            // GetValues throws when the header is missing, and Single throws when it appears more
            // than once.
            Assert.True(long.TryParse(response.Headers.GetValues(LoggingConstants.ServiceCallTotalTimeHeader).Single(), out _));
        }

        #endregion

        [Fact]
        public async Task CustomGetAndSend_CarryCallbackHeaderAndJsonBody_AndTimeTheCall()
        {
            using (HttpClient client = new HttpClient())
            {
                var get = await Exchange(url => client.CustomGetAsync(url, r => r.Headers.Add("X-Caller", "get")));
                Assert.Equal("GET", get.Request.HttpMethod);
                Assert.Equal("get", get.Request.Headers["X-Caller"]);
                AssertTimed(get.Response);

                // The string body should arrive unchanged, with a JSON content type.
                var send = await Exchange(url => client.CustomSendAsync(HttpMethod.Put, "{\"a\":1}", url, r => r.Headers.Add("X-Caller", "send")));
                Assert.Equal("PUT", send.Request.HttpMethod);
                Assert.Equal("send", send.Request.Headers["X-Caller"]);
                Assert.StartsWith("application/json", send.Request.ContentType);
                Assert.Equal("{\"a\":1}", send.Body);
                AssertTimed(send.Response);
            }
        }

        [Fact]
        public async Task CustomSendAsyncmobile_PostsFormWithoutToken_AndWithBearerToken_AndWrapsRefusal()
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("X-Client", "given");
                // Builds a new form for every call, so no call sends content that another has
                // already used.
                FormUrlEncodedContent Form() => new FormUrlEncodedContent(new Dictionary<string, string>() { { "a", "1" }, { "b", "2" } });

                var form = await Exchange(url => client.CustomSendAsyncmobile(Form(), url, ""));
                Assert.Equal("POST", form.Request.HttpMethod);
                Assert.Equal("given", form.Request.Headers["X-Client"]);
                Assert.Null(form.Request.Headers["Authorization"]);
                Assert.Equal("a=1&b=2", form.Body);

                var bearer = await Exchange(url => client.CustomSendAsyncmobile(Form(), url, "tok"));
                Assert.Equal("POST", bearer.Request.HttpMethod);
                // With a token, the request is built without the client's default headers, so
                // X-Client is absent.
                Assert.Null(bearer.Request.Headers["X-Client"]);
                Assert.Equal("Bearer tok", bearer.Request.Headers["Authorization"]);
                Assert.Equal("a=1&b=2", bearer.Body);

                // Nothing listens on a fresh free port, so the connection is refused; ThrowsAsync
                // needs the exact type Exception, with the HttpRequestException inside it.
                Exception refused = await Assert.ThrowsAsync<Exception>(() => client.CustomSendAsyncmobile(Form(), "http://127.0.0.1:" + FreePort() + "/api", ""));
                Assert.IsType<HttpRequestException>(refused.InnerException);
            }
        }
    }
}
