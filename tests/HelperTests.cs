/*
 * Checks two helpers: that CustomWebClient keeps a cookie between requests, using a local
 * HttpListener, and that the default localisation table covers the default keys of a page.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace LEDLinkEditor.Tests
{
    public class HelperTests
    {
        [Fact]
        public void CustomWebClientSendsBackTheCookieItWasGiven()
        {
            // Binding to port 0 lets the OS choose a free port. The listener is stopped at once so
            // that HttpListener can use that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";

            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                // The server side answers the first request with a cookie and returns the Cookie
                // header of the second request.
                Task<string> served = Task.Run(() =>
                {
                    HttpListenerContext first = server.GetContext();
                    first.Response.Headers.Add("Set-Cookie", "session=abc; Path=/");
                    first.Response.Close();
                    HttpListenerContext second = server.GetContext();
                    string cookie = second.Request.Headers["Cookie"];
                    second.Response.Close();
                    return cookie;
                });

                using (CustomWebClient client = new CustomWebClient())
                {
                    client.DownloadString(url);
                    client.DownloadString(url);
                }
                // The wait is bounded at 10 seconds so that a missing second request fails the
                // test instead of hanging it.
                Assert.True(served.Wait(10000));
                Assert.Equal("session=abc", served.Result);
            }
        }

        [Fact]
        public void LocalizeHasATextForEveryDefaultKey()
        {
            LEDLinkContent page = new LEDLinkContent();
            var texts = LEDLinkLocalize.GetDefault();
            // Covers the default background preset, action, position and audio of a new page, plus
            // the error page's default position.
            foreach (string key in new[] { page.BGPreset, page.FGAction, page.FGPosition, page.Audio, new LEDLinkSetting().ErrorPageContent.FGPosition })
            {
                Assert.True(texts.ContainsKey(key), key);
            }
        }
    }
}
