/*
 * Starts the site once for each test class and gives the tests a scripted browser. Site runs
 * start.sh with a database in a temporary directory and polls the home page until it answers. On
 * disposal it kills the whole process tree and deletes the directory. Browser keeps the page last
 * fetched and its address, and Post rebuilds that page's form from its HTML, so each helper works
 * on whatever request came before. Tests run one at a time, since every Site uses the same fixed
 * address.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebApplication5.Tests
{
    /// <summary>The site as the README starts it, on a new database file; stopped with its class.</summary>
    public sealed class Site : IDisposable
    {
        public const string Root = "http://127.0.0.1:8080/";
        readonly Process process;
        readonly string dir = Directory.CreateTempSubdirectory().FullName;

        public Site()
        {
            string repo = AppContext.BaseDirectory;
            // Walks up from the test's output directory to the first folder holding start.sh; if
            // there is none, the walk runs past the root and throws.
            while (!File.Exists(Path.Combine(repo, "start.sh")))
                repo = Path.GetDirectoryName(repo);
            var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["NO_BUILD"] = "1";
            // A new database for each Site means each test class starts from empty tables, and the
            // ids the tests expect depend on that.
            start.Environment["DB"] = Path.Combine(dir, "test.db");
            process = Process.Start(start);
            var log = new System.Text.StringBuilder();
            // Both streams are read so the script cannot stall on a full pipe; the handlers run on
            // other threads, hence the lock, and the text is used only in the timeout message.
            process.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            using var http = new HttpClient();
            // Polls every half second for up to two minutes; a refused connection surfaces from
            // Result as an AggregateException, and a non-success status just means try again.
            for (var until = DateTime.Now.AddSeconds(120); DateTime.Now < until; Thread.Sleep(500))
            {
                try
                {
                    if (http.GetAsync(Root + "Defualt.aspx").Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException) { }
            }
            // A constructor that throws leaves no object for xUnit to dispose, so the process and
            // the directory are cleaned up here.
            Dispose();
            throw new TimeoutException("the site did not start: " + log);
        }

        public void Dispose()
        {
            // Kills bash together with every process it started, so no server keeps holding the
            // port.
            process.Kill(true);
            process.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    /// <summary>Drives the pages as a browser does: GET, then post the form back with its fields.</summary>
    public sealed class Browser
    {
        /// <summary>
        /// Shared with the handler, so sign-in cookies go with every later request and the tests
        /// can read them.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();
        readonly HttpClient http;
        public string Html { get; private set; }
        public Uri Url { get; private set; }

        public Browser()
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
        }

        public string Get(string path)
        {
            return Show(http.GetAsync(new Uri(new Uri(Site.Root), path)).Result);
        }

        /// <summary>Posts the form with its current values, the given ones (by control ID) and the button
        /// clicked, or with __EVENTTARGET set for a postback from a dropdown or link.</summary>
        public string Post(string button = null, string target = null, params (string id, string value)[] values)
        {
            var fields = new Dictionary<string, string>();
            // Text-like inputs always go in, radios and checkboxes only when checked, and a
            // checkbox with no value as "on"; submit buttons are left out so that only the clicked
            // one is sent.
            foreach (Match tag in Regex.Matches(Html, "<input [^>]*>"))
            {
                var a = Attributes(tag.Value);
                string type = a.GetValueOrDefault("type", "text");
                if (a.ContainsKey("name") && (type == "hidden" || type == "text" || type == "password" || type == "datetime-local"
                    || ((type == "radio" || type == "checkbox") && a.ContainsKey("checked"))))
                    fields[a["name"]] = a.GetValueOrDefault("value", type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[2].Value, "<option [^>]*>").Select(o => Attributes(o.Value)).ToList();
                var chosen = options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault();
                if (chosen != null)
                    fields[WebUtility.HtmlDecode(select.Groups[1].Value)] = chosen["value"];
            }
            // Given values replace the gathered ones by form name, and null removes the field.
            foreach (var (id, value) in values)
                if (value == null)
                    fields.Remove(Name(id));
                else
                    fields[Name(id)] = value;
            if (button != null)
                fields[Name(button)] = "x";
            if (target != null)
            {
                fields["__EVENTTARGET"] = Name(target);
                fields["__EVENTARGUMENT"] = "";
            }
            // The action is resolved against the current page, not Root, so relative actions from
            // pages under Edit/Update keep their folder.
            string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Show(http.PostAsync(new Uri(Url, action), new FormUrlEncodedContent(fields)).Result);
        }

        /// <summary>The form name of a control with this ID on the current page.</summary>
        public string Name(string id)
        {
            // Matches a name attribute or a __doPostBack call whose last $-separated part is the
            // ID: for noBed, name="x$y$noBed" gives x$y$noBed, while noBedX does not match.
            // Decoding first turns &#39; in postback calls into quotes.
            var m = Regex.Match(WebUtility.HtmlDecode(Html), "(?:name=\"|__doPostBack\\(')((?:[^\"']*\\$)?" + Regex.Escape(id) + ")[\"']");
            Assert.True(m.Success, "no control " + id + " on " + Url);
            return m.Groups[1].Value;
        }

        /// <summary>The text of the element with this control ID (a label, an option chosen).</summary>
        public string Text(string id)
        {
            // The id may carry a prefix ending in an underscore; the text runs only to the first
            // tag, and null means there is no such element.
            var m = Regex.Match(Html, "id=\"([^\"]*_)?" + Regex.Escape(id) + "\"[^>]*>([^<]*)<");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[2].Value) : null;
        }

        /// <summary>The options of a dropdown, as value to text, and the one selected.</summary>
        public (Dictionary<string, string> options, string selected) Options(string id)
        {
            var m = Regex.Match(Html, "<select [^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            var options = Regex.Matches(m.Groups[1].Value, "<option ([^>]*)>([^<]*)</option>");
            // Keyed by option value, so two options with the same value make ToDictionary throw.
            return (options.ToDictionary(o => Attributes(o.Value)["value"], o => WebUtility.HtmlDecode(o.Groups[2].Value)),
                options.Where(o => o.Value.Contains("selected")).Select(o => Attributes(o.Value)["value"]).FirstOrDefault());
        }

        /// <summary>The rows of the page's tables, each as its cells' text.</summary>
        public List<string[]> Rows()
        {
            return Regex.Matches(Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                    .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
                .Where(cells => cells.Length > 0).ToList();
        }

        /// <summary>The link in the table row that holds this text.</summary>
        public string Href(string rowText)
        {
            // First throws when no row holds the text; the first href in the row is returned
            // decoded, so &amp; in a query string becomes &.
            var row = Regex.Matches(Html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).First(r => WebUtility.HtmlDecode(r.Value).Contains(rowText));
            return WebUtility.HtmlDecode(Regex.Match(row.Value, "href=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>The value of a text box.</summary>
        public string Value(string id)
        {
            var tag = Regex.Match(Html, "<input [^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>").Value;
            return Attributes(tag).GetValueOrDefault("value", "");
        }

        public void AddType(string name)
        {
            Get("addTypeRoom.aspx");
            Post("submitTypeRoom", null, ("nameTypeRoom", name));
        }

        public void AddRoom(string name, string typeName)
        {
            Get("addRoomMaster.aspx");
            Post("submitNewRoom", null, ("noRoom", name), ("typeRoomList", Options("typeRoomList").options.First(o => o.Value == typeName).Key));
        }

        public void AddBed(string name, string roomName)
        {
            Get("addRoomBeds.aspx");
            Post("submitNewBed", null, ("noBed", name), ("roomNumberList", Options("roomNumberList").options.First(o => o.Value == roomName).Key));
        }

        /// <summary>Chooses the option with this text in a dropdown that posts back.</summary>
        public void Choose(string list, string text)
        {
            Post(null, list, (list, Options(list).options.First(o => o.Value == text).Key));
        }

        string Show(HttpResponseMessage response)
        {
            Html = response.Content.ReadAsStringAsync().Result;
            // HttpClient follows redirects, so this is the final address, which the tests check
            // after their posts.
            Url = response.RequestMessage.RequestUri;
            Assert.True(response.IsSuccessStatusCode, Url + " answered " + (int)response.StatusCode + ": " + Regex.Replace(Regex.Replace(Html, "(?s)<(style|script).*?</\\1>", ""), "<[^>]*>", ""));
            return Html;
        }

        static Dictionary<string, string> Attributes(string tag)
        {
            // Skip(1) drops the tag name; a bare attribute such as checked maps to an empty
            // string, and a repeated one keeps its first value: <input type="radio" checked> gives
            // type=radio and checked="".
            return Regex.Matches(tag, "([\\w-]+)(?:=\"([^\"]*)\")?").Skip(1)
                .GroupBy(a => a.Groups[1].Value).ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
        }
    }
}
