/*
 * Posts the HelloWorld PowerPoint template form back to the running site and expects its error
 * label to say that OfficeWriter is not installed. The form is fetched first so that its
 * __VIEWSTATE and __EVENTVALIDATION values can be sent back, which ASP.NET WebForms needs to
 * accept the request as a postback of that form.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace HelloWorld.Tests
{
    [Collection("site")]
    public class TemplateHelloWorldPageTests
    {
        private const string Page = "PowerPointWriter/PowerPointTemplate_HelloWorld.aspx";
        private readonly WebSite site;
        public TemplateHelloWorldPageTests(WebSite site) { this.site = site; }

        private static string Field(string html, string name)
        {
            // Takes the first element with this id whose value attribute follows it directly; if
            // nothing matches, the group is empty and "" is returned.
            return Regex.Match(html, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void PostingTheValueWithoutProductKeyShowsTheLicenceMessage()
        {
            int status;
            string form = site.Get(Page, out status);
            Assert.Equal(200, status);

            var fields = new Dictionary<string, string>
            {
                { "__VIEWSTATE", Field(form, "__VIEWSTATE") },
                { "__EVENTVALIDATION", Field(form, "__EVENTVALIDATION") },
                { "DataValueBox", "Hello from the test" },
                { "RunHelloWorld", "Run" },
            };
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
            {
                // Sending RunHelloWorld=Run names the button as pressed, which is how WebForms
                // picks the click handler to run.
                HttpResponseMessage response = client.PostAsync(site.BaseUrl + Page, new FormUrlEncodedContent(fields)).Result;
                string html = response.Content.ReadAsStringAsync().Result;
                Assert.Equal(200, (int)response.StatusCode);
                Assert.Matches("<span id=\"ErrorLabel\"[^>]*>OfficeWriter does not appear to be installed on this machine", html);
            }
        }
    }
}
