// Stand-in for DotNetNuke's URL, host, AJAX, localization and exception helpers. URLs lead to the example host page, Default.aspx?tabid=N.
namespace DotNetNuke.Common
{
    using System.Linq;
    using DotNetNuke.Entities.Portals;

    public class Globals
    {
        public static string NavigateURL(string controlKey, params string[] additionalParameters)
        {
            return NavigateURL(PortalSettings.Current.ActiveTabId, controlKey, additionalParameters);
        }

        public static string NavigateURL(int tabId, string controlKey, params string[] additionalParameters)
        {
            string url = "/Default.aspx?tabid=" + tabId;
            if (!string.IsNullOrEmpty(controlKey))
            {
                url += "&ctl=" + controlKey;
            }
            foreach (string parameter in additionalParameters.Select(p => p.Trim('&')).Where(p => p.Length > 0))
            {
                url += "&" + parameter;
            }
            return url;
        }

        public static string AddHTTP(string url)
        {
            return url.Contains("://") ? url : "http://" + url;
        }
    }
}

namespace DotNetNuke.Entities.Host
{
    using System.Configuration;

    public class Host
    {
        /// <summary>
        /// This stub reads the application's appSettings, whereas DotNetNuke takes this flag from
        /// its host settings.
        /// </summary>
        public static bool UseFriendlyUrls
        {
            get { return ConfigurationManager.AppSettings["UseFriendlyUrls"] == "true"; }
        }
    }
}

namespace DotNetNuke.Services.Url.FriendlyUrl
{
    using DotNetNuke.Entities.Tabs;

    public class FriendlyUrlProvider
    {
        public static FriendlyUrlProvider Instance()
        {
            return new FriendlyUrlProvider();
        }

        /// <summary>
        /// This stub returns a plain Default.aspx query URL, whereas DotNetNuke's provider turns
        /// the path into a friendly URL.
        /// </summary>
        public string FriendlyUrl(TabInfo tab, string path)
        {
            return "/Default.aspx?tabid=" + tab.TabID + "&" + path.TrimStart('?');
        }
    }
}

namespace DotNetNuke.Framework
{
    using System.Web;
    using System.Web.UI;

    public class AJAX
    {
        public static bool IsInstalled()
        {
            return true;
        }

        public static void RegisterScriptManager()
        {
            Page page = HttpContext.Current.Handler as Page;
            if (page != null && ScriptManager.GetCurrent(page) == null)
            {
                page.Form.Controls.AddAt(0, new ScriptManager());
            }
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;
    using System.Xml.Linq;

    public class Localization
    {
        public const string SystemLocale = "en-US";

        public static string GetString(string key, string resourceFileRoot)
        {
            if (!key.Contains("."))
            {
                key += ".Text";
            }
            string folder = resourceFileRoot.TrimStart('~');
            if (!folder.Contains("App_LocalResources"))
            {
                folder += "App_LocalResources/";
            }
            string path = HttpContext.Current.Server.MapPath(folder);
            if (!Directory.Exists(path))
            {
                return null;
            }
            string culture = "." + Thread.CurrentThread.CurrentCulture.Name + ".resx";
            var files = Directory.GetFiles(path, "*.resx")
                .Where(f => f.EndsWith(culture) || !Regex.IsMatch(f, @"\.[a-z]{2}-[A-Z]{2}\.resx$"))
                .OrderBy(f => f.EndsWith(culture) ? 0 : 1);
            foreach (string file in files)
            {
                XElement value = XDocument.Load(file).Root.Elements("data")
                    .Where(d => (string)d.Attribute("name") == key).Select(d => d.Element("value")).FirstOrDefault();
                if (value != null)
                {
                    return value.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// This stub ignores portalId and counts the comma list in the ActiveLanguages app setting,
        /// or 1 when the setting is absent. DotNetNuke counts the languages enabled for that
        /// portal.
        /// </summary>
        public static int ActiveLanguagesByPortalID(int portalId)
        {
            return (ConfigurationManager.AppSettings["ActiveLanguages"] ?? SystemLocale).Split(',').Length;
        }
    }
}

namespace DotNetNuke.Services.Exceptions
{
    using System;
    using System.Web.UI;

    public class Exceptions
    {
        /// <summary>A module that failed to load: the error goes to the server's error output, and the host page's
        /// MessagePlaceHolder shows a message in the module's place.</summary>
        public static void ProcessModuleLoadException(Control ctrl, Exception exc)
        {
            Console.Error.WriteLine(exc);
            ctrl.Visible = false;
            ctrl.Page.FindControl("MessagePlaceHolder").Controls.Add(new LiteralControl("<div class=\"dnnFormMessage dnnFormWarning\">Error: the module is currently unavailable.</div>"));
        }
    }
}

namespace ASP
{
    /// <summary>The host site's application class.</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
