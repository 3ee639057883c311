/*
 * Small helpers for the gallery's pages. They cover a markup-and-script check on URL-decoded text,
 * AES encryption with a password-derived key, a redirect that lets the page keep running, and a
 * per-request registrar that adds each stylesheet link to the head once and hands scripts to the
 * ScriptManager. CacheController keeps each portal's gallery settings in the ASP.NET cache and
 * loads them from DataAcess on a miss. The Common namespace below builds popup URLs through
 * NavigateURL and picks alternative text for media.
 */
namespace LanraVex.Modules.LanraVexGallery
{
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;

    public class StringHelpers
    {
        /// <summary>
        /// Matches several things, ignoring case: '&lt;' followed by a letter, '/', '!' or '?'; the
        /// javascript: and vbscript: schemes, with optional spaces before the colon; on...= event
        /// attributes; and CSS expression(. "a &lt; b" passes because a space follows the '&lt;',
        /// while "&lt;b&gt;" and "onclick =" match.
        /// </summary>
        private static readonly Regex XssPattern = new Regex(@"<[a-z/!?]|javascript\s*:|vbscript\s*:|\bon[a-z]+\s*=|expression\s*\(", RegexOptions.IgnoreCase);

        /// <summary>True when the text carries markup or script.</summary>
        public static bool IsXSSAttack(string text)
        {
            // Null gives false. The text is URL-decoded once before the test, so %3Cscript%3E is
            // checked as <script>.
            return text != null && XssPattern.IsMatch(HttpUtility.UrlDecode(text));
        }

        /// <summary>AES encryption of the text with a key derived from the key string; the IV comes first.</summary>
        public static byte[] Encryption(string text, string key)
        {
            // Rfc2898DeriveBytes is PBKDF2 with a fixed salt and 1000 rounds, so one key string
            // always yields the same 32-byte AES-256 key. Aes.Create supplies a fresh random IV,
            // and null text makes Encoding.GetBytes throw.
            using (Aes aes = Aes.Create())
            using (Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes("LanraVexGallery"), 1000))
            using (MemoryStream output = new MemoryStream())
            {
                aes.Key = derived.GetBytes(32);
                // The 16-byte IV goes in front unencrypted, so a reader splits it off before
                // decrypting the rest. A 5-byte text gives 16 bytes of IV plus one padded 16-byte
                // block, 32 bytes in all.
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    crypto.Write(plain, 0, plain.Length);
                }
                // This runs only after the CryptoStream is disposed, which writes the final padded
                // block. ToArray still works on the MemoryStream that this disposal closed.
                return output.ToArray();
            }
        }
    }

    public class UrlHelpers
    {
        public static void Redirect(HttpResponse response, string url)
        {
            response.Redirect(url, false);
        }
    }

    /// <summary>Puts each stylesheet and script into the page once.</summary>
    public class ResourceManager
    {
        private readonly Page page;

        public ResourceManager(Page page)
        {
            this.page = page;
        }

        public void RegisterStyleSheet(string url)
        {
            // Page.Items lasts for one request, so the "css:" key stops a second link for the same
            // URL. Without a server-side head, nothing is added or marked.
            if (page.Header == null || page.Items["css:" + url] != null)
            {
                return;
            }
            page.Items["css:" + url] = true;
            HtmlLink link = new HtmlLink { Href = url };
            link.Attributes["rel"] = "stylesheet";
            link.Attributes["type"] = "text/css";
            page.Header.Controls.Add(link);
        }

        public void RegisterScript(string url)
        {
            ScriptManager.RegisterClientScriptInclude(page, typeof(ResourceManager), url, url);
        }
    }

    public class edsJquery
    {
        /// <summary>The name under which the page's jQuery is reached.</summary>
        public const string jQVersion = "jQuery";
    }

    public class GalleryPortalSettings
    {
        public bool DisableSharingButtons { get; set; }
    }

    public class CacheController
    {
        public static void GetGalleryPortalSettingsFromCache(int portalId, ref GalleryPortalSettings settings)
        {
            string key = "LanraVexGalleryPortalSettings" + portalId;
            GalleryPortalSettings cached = HttpRuntime.Cache[key] as GalleryPortalSettings;
            if (cached == null)
            {
                cached = DataAcess.GetGalleryPortalSettings(portalId);
                HttpRuntime.Cache.Insert(key, cached, null, Cache.NoAbsoluteExpiration, System.TimeSpan.FromMinutes(20));
            }
            settings = cached;
        }
    }
}

namespace LanraVex.Modules.LanraVexGallery.Common
{
    using System.Collections.Generic;
    using System.Linq;
    using DotNetNuke.Common;

    public class General
    {
        /// <summary>The URL of a module control shown without the page's skin.</summary>
        public static string GetNoSkinUrl(int tabId, int moduleId, string controlKey, List<string> parameters)
        {
            // The parameter list is "mid=" plus the module id, then each parameter with every '/'
            // made '=', then popUp=true, with later duplicates dropped by Distinct. For example,
            // with the DotNetNuke stub, tab 2, module 2, control LinkCtl and {"CatID/1",
            // "LinkCtl/2"} give
            // /Default.aspx?tabid=2&ctl=LinkCtl&mid=2&CatID=1&LinkCtl=2&popUp=true.
            return Globals.NavigateURL(tabId, controlKey, new[] { "mid=" + moduleId }.Concat(parameters.Select(p => p.Replace('/', '='))).Concat(new[] { "popUp=true" }).Distinct().ToArray());
        }
    }

    public class MediaMethods
    {
        /// <summary>Alternative text of a media item: its title, or its item id when it has none.</summary>
        public static string GetAlt(string title, string itemId)
        {
            return string.IsNullOrEmpty(title) ? itemId : title;
        }
    }
}
