/*
 * Runs the example site as a child process and talks to it over HTTP on a local port. Get fetches
 * a page with chosen headers, and Postback replays a WebForms click using a fetched page's hidden
 * fields. Settings writes a module's settings file, and DisableSharingButtons changes the site's
 * database. The constructor blocks until the home tab answers, and xUnit calls Dispose once the
 * collection's tests are done, which stops the process.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using System;
    using System.Collections.Specialized;
    using System.Data.Common;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Xml.Linq;
    using Xunit;

    /// <summary>Starts the example site (example/start) for the tests and stops it after them.</summary>
    public class SiteFixture : IDisposable
    {
        private const string Root = "http://127.0.0.1:18080/Default.aspx?";
        private readonly Process site;
        private readonly string settings;

        public SiteFixture()
        {
            string repository = Path.GetFullPath("../../../../..");
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(repository, "example/start")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = "18080";
            start.EnvironmentVariables["BUILD"] = Path.Combine(repository, "build/test");
            Folder = Path.Combine(repository, "build/test/site/");
            settings = Folder + "DesktopModules/LanraVexGallery/Controls/Settings/";
            site = Process.Start(start);
            // Turning off Expect: 100-continue makes WebClient send POST bodies at once instead of
            // waiting for an interim server reply.
            ServicePointManager.Expect100Continue = false;
            // Polls once a second, up to 180 tries, until tabid=1 loads. A WebException means the
            // site is not answering yet; any other exception ends the wait.
            for (int i = 0; i < 180; i++)
            {
                try
                {
                    Get("tabid=1");
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(1000);
                }
            }
            throw new TimeoutException("The example site did not start.");
        }

        /// <summary>The site's folder.</summary>
        public string Folder { get; private set; }

        public string Get(string query, string userAgent = "Mozilla/5.0 (X11; Linux x86_64)", string accept = "text/html", string language = "en-US")
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers["User-Agent"] = userAgent;
                client.Headers["Accept"] = accept;
                client.Headers["Accept-Language"] = language;
                return client.DownloadString(Root + query);
            }
        }

        /// <summary>Writes the settings of module (and tab) id: those of an example module with elements set, or left out where the value is null.</summary>
        public void Settings(int id, int example, params string[] elements)
        {
            XElement root = XElement.Load(settings + example + "_Settings.xml");
            // The elements are name-value pairs, so an odd count makes elements[i + 1] throw.
            // SetElementValue removes the element when the value is null. The result is saved as
            // id_Settings.xml, leaving the example's file unchanged.
            for (int i = 0; i < elements.Length; i += 2)
            {
                root.SetElementValue(elements[i], elements[i + 1]);
            }
            root.Save(settings + id + "_Settings.xml");
        }

        /// <summary>The full postback that a click on the control whose name ends with target sends from page.</summary>
        public string Postback(string query, string page, string target, string argument = "", bool async = false)
        {
            NameValueCollection form = new NameValueCollection();
            // Picks up only hidden inputs whose type comes before the name and whose value follows
            // it. Values are HTML-decoded because view state arrives encoded in the page.
            foreach (Match input in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*?value=\"([^\"]*)\""))
            {
                form[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
            }
            // The full unique id comes from a __doPostBack call whose id ends in $ plus target;
            // when none is found, the target is empty.
            form["__EVENTTARGET"] = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$" + Regex.Escape(target) + ")&#39;").Groups[1].Value;
            form["__EVENTARGUMENT"] = argument;
            using (WebClient client = new WebClient())
            {
                if (async)
                {
                    // Names the UpdatePanel inside the target's first naming container. For
                    // example, target ctr1$btnNext gives ctr1$upTableGallery|ctr1$btnNext.
                    form["ScriptManager"] = form["__EVENTTARGET"].Split('$')[0] + "$upTableGallery|" + form["__EVENTTARGET"];
                    form["__ASYNCPOST"] = "true";
                    client.Headers["X-MicrosoftAjax"] = "Delta=true";
                }
                client.Headers["User-Agent"] = "Mozilla/5.0 (X11; Linux x86_64)";
                return Encoding.UTF8.GetString(client.UploadValues(Root + query, form));
            }
        }

        /// <summary>Sets the portal's DisableSharingButtons and restarts the site so that its cache is read anew.</summary>
        public void DisableSharingButtons(bool disable)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + Folder + "App_Data/LanraVexGallery.db";
                connection.Open();
                DbCommand command = connection.CreateCommand();
                // Updates every row of the table. Touching web.config makes ASP.NET restart the
                // application, which empties the HttpRuntime.Cache where CacheController keeps
                // portal settings for a sliding 20 minutes.
                command.CommandText = "UPDATE GalleryPortalSettings SET DisableSharingButtons = " + (disable ? 1 : 0);
                command.ExecuteNonQuery();
            }
            File.SetLastWriteTime(Folder + "web.config", DateTime.Now);
            Thread.Sleep(1000);
        }

        public void Dispose()
        {
            // Sends SIGTERM to the bash process started above, then waits up to 20 seconds for it
            // to exit.
            Process.Start("kill", "-TERM " + site.Id).WaitForExit();
            site.WaitForExit(20000);
        }
    }

    /// <summary>
    /// xUnit builds one SiteFixture for all classes in the Site collection and runs those classes
    /// one after another, so their changes to settings files and the database do not overlap.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
