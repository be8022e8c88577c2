/*
 * Runs the HelloWorld site for the page tests. WebSite starts the site's start.sh in a new
 * session, with WEB_PORT at a random port from 18000 to 18999 and FCGI_PORT 1000 higher. Get
 * retries a request until the site answers. xUnit creates one WebSite for the "site" collection,
 * passes it to each test class in that collection and disposes it after them, which kills the
 * whole process group. WebSiteTests only checks that the default page is served.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace HelloWorld.Tests
{
    /// <summary>Starts the site with its own start script and requests pages through nginx.</summary>
    public sealed class WebSite : IDisposable
    {
        public readonly string BaseUrl;
        private readonly Process process;

        public WebSite()
        {
            int port = 18000 + new Random().Next(1000);
            // Climbs five folders from the test binaries to reach the sample's start script.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../002_HelloWorld/web/start.sh"));
            // setsid puts the script in a session of its own, so Dispose can end nginx and the
            // server as one group.
            var info = new ProcessStartInfo("setsid", "bash \"" + script + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["WEB_PORT"] = port.ToString();
            info.EnvironmentVariables["FCGI_PORT"] = (port + 1000).ToString();
            process = Process.Start(info);
            BaseUrl = "http://127.0.0.1:" + port + "/";
        }

        public string Get(string path, out int status)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
            {
                // Tries up to 31 times (attempts 0 to 30), one second apart. A connection failure
                // or timeout surfaces from .Result as an AggregateException, and a 502 means the
                // backend is not answering yet. On attempt 30 a 502 is returned as it is, and a
                // connection error is thrown.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        HttpResponseMessage response = client.GetAsync(BaseUrl + path).Result;
                        status = (int)response.StatusCode;
                        if (status == 502 && attempt < 30) { Thread.Sleep(1000); continue; }
                        return response.Content.ReadAsStringAsync().Result;
                    }
                    catch (AggregateException) when (attempt < 30)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
        }

        public void Dispose()
        {
            // the script runs in its own session; end the whole group (nginx and the mono server)
            Process.Start("bash", "-c \"kill -- -" + process.Id + "\"").WaitForExit();
        }
    }

    /// <summary>One site for all page tests (two sites started at once would pick the same port).</summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<WebSite> { }

    [Collection("site")]
    public class WebSiteTests
    {
        private readonly WebSite site;
        public WebSiteTests(WebSite site) { this.site = site; }

        [Fact]
        public void DefaultPageIsServed()
        {
            int status;
            string html = site.Get("Default.aspx", out status);
            Assert.Equal(200, status);
            Assert.Contains("<form method=\"post\" action=\"Default.aspx\" id=\"form1\">", html);
        }
    }
}
