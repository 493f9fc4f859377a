/*
 * Starts the site from start.sh on a free loopback port and waits until its root answers with a
 * success status, giving up if the process exits or three minutes pass. xUnit shares one Site
 * across every test class marked with the "Site" collection, so the script runs once for the whole
 * run. Browser wraps an HttpClient that keeps its own cookies and resolves relative URLs against
 * Site.Root. Post rebuilds a form by scraping input tags from a Page's HTML and posts it to that
 * page's URL. Read turns each response into a Page that holds the address finally reached and the
 * body.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace DrillDownDemo.Tests
{
    /// <summary>
    /// Runs start.sh on a free port for the whole test run and kills its process tree at the end.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// The bash process running start.sh; Dispose kills it with its whole tree so processes the
        /// script starts stop too.
        /// </summary>
        private readonly Process _process;

        public Uri Root { get; }

        public Site()
        {
            string top = AppContext.BaseDirectory;
            // Walks up parent directories from the test binaries until one holds start.sh, whose
            // full path is then passed to bash.
            while (!File.Exists(Path.Combine(top, "start.sh")))
            {
                top = Path.GetDirectoryName(top);
            }
            // Binding to port 0 lets the OS pick a free port; the listener is stopped at once so
            // the site can bind that number, handed over through the PORT variable.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Root = new Uri($"http://127.0.0.1:{port}/");

            var start = new ProcessStartInfo("bash", Path.Combine(top, "start.sh"));
            start.Environment["PORT"] = port.ToString();
            _process = Process.Start(start);

            // Each probe may wait up to 60 seconds, and probes repeat about once a second until
            // the three-minute deadline.
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
            var deadline = DateTime.UtcNow.AddMinutes(3);
            while (!Answers(client))
            {
                // An exited process will never answer, so waiting stops at once instead of running
                // out the deadline.
                if (DateTime.UtcNow > deadline || _process.HasExited)
                {
                    // The caller never receives an object whose constructor throws, so the process
                    // must be killed here or nothing else could.
                    Dispose();
                    throw new InvalidOperationException("start.sh did not serve " + Root);
                }
                Thread.Sleep(1000);
            }
        }

        private bool Answers(HttpClient client)
        {
            try
            {
                // Blocking on Result wraps connection failures and timeouts in AggregateException,
                // read below as "not up yet"; a non-success status also counts as not answering.
                return client.GetAsync(Root).Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            _process.Kill(entireProcessTree: true);
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>
    /// Url is the address reached after any redirects, so tests can check where a request or form
    /// ended up.
    /// </summary>
    public record Page(Uri Url, string Html);

    /// <summary>
    /// A visitor with its own cookies that follows redirects and posts forms back with their hidden fields.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient _client;

        public Browser(Site site)
        {
            // A CookieContainer per Browser keeps each visitor's sign-in cookie apart from every
            // other Browser.
            _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = site.Root };
        }

        public async Task<Page> Get(string url)
        {
            return await Read(await _client.GetAsync(url));
        }

        /// <summary>
        /// Posts the page's form: its hidden fields, then each given field, named in full or by the
        /// last part of its control name; a named submit button keeps its own value.
        /// </summary>
        public async Task<Page> Post(Page page, params (string Name, string Value)[] fields)
        {
            var form = new Dictionary<string, string>();
            // Only tags written as "<input " followed by attributes are seen; a field that matches
            // no input on the page is not sent at all.
            foreach (Match input in Regex.Matches(page.Html, "<input [^>]*>"))
            {
                string name = Attribute(input.Value, "name");
                if (Attribute(input.Value, "type") == "hidden")
                {
                    form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value"));
                }
                foreach (var field in fields)
                {
                    // A field named "UserName" matches a control named "a$b$UserName" through the
                    // "$" suffix, as well as one named exactly "UserName".
                    if (name == field.Name || name.EndsWith("$" + field.Name))
                    {
                        // A null value posts the input's own value attribute; that is how a submit
                        // button is named so the server sees it was pressed.
                        form[name] = field.Value ?? WebUtility.HtmlDecode(Attribute(input.Value, "value"));
                    }
                }
            }
            return await Read(await _client.PostAsync(page.Url, new FormUrlEncodedContent(form)));
        }

        private static string Attribute(string tag, string name)
        {
            // Needs a space before the attribute and double quotes around its value; a missing
            // attribute gives "", since a failed match's group value is empty.
            return Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value;
        }

        private static async Task<Page> Read(HttpResponseMessage response)
        {
            // HttpClient follows redirects by default, and the response's RequestMessage is then
            // the last request made, so its URI is the final address.
            return new Page(response.RequestMessage.RequestUri, await response.Content.ReadAsStringAsync());
        }
    }
}
