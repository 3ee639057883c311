/*
 * Loads a gallery module's display state on each page load. It inspects the browser to add a
 * mobile script and to flag streaming or WebP support, picks the locale, then reads the module's
 * own XML settings file into myappSettings and a set of page fields. Settings are read in three
 * ways: guarded reads that leave a field unchanged when the node is absent, try/catch reads that
 * fall back to fixed defaults, and unguarded reads whose missing node throws and ends the load
 * through the outer catch. A portal-level switch can turn sharing off, and an optional blog
 * integration can replace the gallery ID from a query string. For display types other than
 * "Thumbnails Gallery", the settings become script and CSS values, nested galleries or the table
 * gallery are bound, and the pager can jump to the page holding an image named in the query
 * string; otherwise the gallery update panel is hidden.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Text.RegularExpressions;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Security;
using DotNetNuke.Services.Localization;
using DotNetNuke.Services;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Entities.Users;
using DotNetNuke.Entities.Host;
using System.Threading;
using System.Security.Permissions;
using DotNetNuke.Entities.Portals;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : PortalModuleBase
    {
        /// <summary>
        /// Runs all setup for the control inside one try block, so a failure at any step skips
        /// every later step and is passed to DotNetNuke's module load exception handling.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Check to see if it is a request from IE 10 or a mobile device
                HttpBrowserCapabilities browser = Request.Browser;
                // The IE check needs both the type name "ie10" and major version 10. The regex is
                // case-sensitive, so the user agent must contain "device" or "WPDesktop" exactly
                // as written. A null user agent is treated as empty.
                if ((browser.Type.ToLower() == "ie10" && browser.MajorVersion == 10) ||
                Regex.IsMatch(Request.UserAgent ?? "", @"device|WPDesktop"))
                {
                    // The script is only injected when the page has a control with ID "twitterjs";
                    // if none is found, the literal is built and then dropped.
                    HtmlGenericControl htmlModuleHead = (HtmlGenericControl)Page.FindControl("twitterjs");
                    Literal litok = new Literal();
                    litok.Text = "<script type=\"text/javascript\" class=\"include\" src=\"https://cms.school.example/Portals/0/LanraVexgallery/jquery.mobile.custom.js\"></script>";

                    if (htmlModuleHead != null)
                    {
                        // Inserting at index 0 places this script ahead of anything already in
                        // that container.
                        htmlModuleHead.Controls.AddAt(0, litok);
                    }
                }

                // Set the module ID
                ModuleNBR = "_" + this.ModuleId.ToString();

                // Get localized strings
                string strControlPath = this.ControlPath.Replace("~/", "~/DesktopModules");
                // Each label is looked up by key in the resource file located by strControlPath
                // and stored in a field for later use.
                OpenLinkText = Localization.GetString("DownloadImage", strControlPath);
                strOpenMedia = Localization.GetString("OpenMedia", strControlPath);
                strUserUpload = Localization.GetString("UserUpload", strControlPath);
                strApprove = Localization.GetString("Approve", strControlPath);
                strDownloadImage = Localization.GetString("DownloadImageAlt", strControlPath);
                strAll = Localization.GetString("All", strControlPath);
                ShowFullscreen = Localization.GetString("fullscreenlink.Text", strControlPath);
                EmailText = Localization.GetString("EmailTextLB", strControlPath);
                EmailTextSubject = Localization.GetString("EmailTextSubjectLB", strControlPath);
                PrintImageText = Localization.GetString("PrintImageJS", strControlPath);

                //Get the locale
                if (Localization.ActiveLanguagesByPortalID(this.PortalId) > 1)
                {
                    // With more than one active language, localization is only enabled when the
                    // thread culture differs from the system locale. For example, a system locale
                    // of "en-US" and a request culture of "de-DE" gives enableLocalization true
                    // and localecode "de-DE".
                    if (Localization.SystemLocale == Thread.CurrentThread.CurrentCulture.ToString())
                    {
                        enableLocalization = false;
                        localecode = "en-US";
                    }
                    else
                    {
                        enableLocalization = true;
                        localecode = Thread.CurrentThread.CurrentCulture.ToString();
                    }
                }
                else
                {
                    // A single-language portal always falls back to "en-US" with localization off,
                    // whatever the thread culture.
                    enableLocalization = false;
                    localecode = "en-US";
                }

                // HostPath joins the request scheme, "://" and the raw Host header, so any port
                // the client sent in that header is kept.
                HostPath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.ServerVariables["HTTP_HOST"].ToString();

                //Stream videos on iPhone/iPad
                if ((Request.UserAgent ?? "").ToLowerInvariant().Contains("ipad") ||
                    (Request.UserAgent ?? "").ToLowerInvariant().Contains("iphone") ||
                    (Request.UserAgent ?? "").ToLowerInvariant().Contains("ipod") ||
                    (Request.UserAgent ?? "").ToLowerInvariant().Contains("android"))
                {
                    // Any user agent containing ipad, iphone, ipod or android, in any casing, sets
                    // isHTML5; other agents leave the field at its existing value.
                    isHTML5 = true;
                }

                // The settings file is named after the module ID, so module 412 reads
                // "412_Settings.xml" from a Settings folder under the control path with its
                // leading "~/" removed. Server.MapPath then turns that relative path into a disk
                // path.
                string myFilePath = string.Format("{0}Settings\\{1}_Settings.xml",
                    this.ControlPath.Replace("~/", ""),
                    this.ModuleId);

                // A missing or malformed settings file throws here and ends the whole load through
                // the outer catch.
                myXmlDoc.Load(Server.MapPath(myFilePath));
                XmlNode rootnode = myXmlDoc.DocumentElement;

                // Check if set to "Open Gallery"
                bool OpenImage = false;
                // Guarded read: an absent or empty OpenImage node leaves OpenImage false.
                // bool.TryParse also yields false for any text other than "true" or "false" in
                // some casing.
                if (rootnode.SelectSingleNode("OpenImage") != null)
                {
                    if (rootnode.SelectSingleNode("OpenImage").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("OpenImage").ChildNodes[0].Value, out OpenImage);
                    }
                }

                if (OpenImage)
                {
                    // Open-image mode hides the table gallery panel and shows the localized
                    // OpenImage text instead; the rest of the load still runs.
                    pnlTableGallery.Visible = false;
                    ltOpenImage.Text = Localization.GetString("OpenImage", strControlPath);
                }

                // GalleryID has no guard, so a settings file without this node throws and stops
                // the load. The same holds for the other unguarded reads, such as DisplayType and
                // the TG values.
                myappSettings.GalleryID = rootnode.SelectSingleNode("GalleryID").ChildNodes[0].Value.ToString();
                // A gid query value only overrides the saved gallery when mid matches this
                // module's ID, so other modules on the same page keep their own galleries. For
                // example, ?gid=7&mid=412 affects only module 412.
                if (Request.QueryString["gid"] != null && Request.QueryString["mid"] != null)
                {
                    if (Request.QueryString["mid"] == this.ModuleId.ToString())
                    {
                        myappSettings.GalleryID = Request.QueryString["gid"];
                        // Storing the gallery ID in hfNestedOpen makes its value differ from "0".
                        // The nested gallery list is then skipped later and this gallery is bound
                        // directly.
                        hfNestedOpen.Value = myappSettings.GalleryID;
                    }
                }

                // The chosen gallery ID is kept in ViewState so postbacks can see which gallery
                // was shown; the blog integration below may overwrite it.
                ViewState["CurrentGalleryID"] = myappSettings.GalleryID;

                myappSettings.DisplayType = rootnode.SelectSingleNode("DisplayType").ChildNodes[0].Value.ToString();

                if (rootnode.SelectSingleNode("LightboxType") != null)
                {
                    if (rootnode.SelectSingleNode("LightboxType").HasChildNodes)
                    {
                        // In guarded blocks, direct string assignments such as LightboxType keep
                        // the field's prior value when the node is missing or empty.
                        LightboxType = rootnode.SelectSingleNode("LightboxType").ChildNodes[0].Value.ToString();
                    }
                }

                //Settings for title in Lightbox
                if (rootnode.SelectSingleNode("LightboxTitle") != null)
                {
                    if (rootnode.SelectSingleNode("LightboxTitle").HasChildNodes)
                    {
                        // bool.TryParse writes false on failure, so an unparseable value replaces
                        // any default the field had, while a missing node keeps that default.
                        bool.TryParse(rootnode.SelectSingleNode("LightboxTitle").ChildNodes[0].Value, out showLightboxTitle);
                    }
                }


                // These table gallery values stay strings here. TGColumns and TGImageWidth are
                // later converted with Convert.ToInt32 for the fixed layout. TGCSSFile needs at
                // least four characters for its extension to be cut off.
                myappSettings.TGColumns = rootnode.SelectSingleNode("TGColumns").ChildNodes[0].Value.ToString();
                myappSettings.TGImageHeight = rootnode.SelectSingleNode("TGImageHeight").ChildNodes[0].Value.ToString();
                myappSettings.TGImageWidth = rootnode.SelectSingleNode("TGImageWidth").ChildNodes[0].Value.ToString();
                myappSettings.TGItemsPerPage = rootnode.SelectSingleNode("TGItemsPerPage").ChildNodes[0].Value.ToString();
                myappSettings.TGCSSFile = rootnode.SelectSingleNode("TGCSSFile").ChildNodes[0].Value.ToString();

                // ShowTitle and ShowDescription are unguarded string reads, separate from the
                // guarded showMediaTitle and showMediaDescription booleans read next to them.
                myappSettings.ShowTitle = rootnode.SelectSingleNode("ShowTitle").ChildNodes[0].Value.ToString();
                //Determine if title is to be displayed
                if (rootnode.SelectSingleNode("ShowMediaTitle") != null)
                {
                    if (rootnode.SelectSingleNode("ShowMediaTitle").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("ShowMediaTitle").ChildNodes[0].Value, out showMediaTitle);
                    }
                }

                //Determine if description is to be displayed
                if (rootnode.SelectSingleNode("ShowMediaDescription") != null)
                {
                    if (rootnode.SelectSingleNode("ShowMediaDescription").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("ShowMediaDescription").ChildNodes[0].Value, out showMediaDescription);
                    }
                }

                 myappSettings.ShowDescription = rootnode.SelectSingleNode("ShowDescription").ChildNodes[0].Value.ToString();

                myappSettings.VGSkin = rootnode.SelectSingleNode("VGSkin").ChildNodes[0].Value.ToString();

                myappSettings.InfoButton = rootnode.SelectSingleNode("InfoButton").ChildNodes[0].Value.ToString();

                //Settings for description in Lightbox
                if (rootnode.SelectSingleNode("LightboxDescription") != null)
                {
                    if (rootnode.SelectSingleNode("LightboxDescription").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("LightboxDescription").ChildNodes[0].Value, out showLightboxDescription);
                    }
                }

                myappSettings.AllowFullscren = rootnode.SelectSingleNode("AllowFullscren").ChildNodes[0].Value.ToString();
                // TGSmartResize is lowercased, so "True" and "TRUE" are both stored as "true".
                myappSettings.TGSmartResize = rootnode.SelectSingleNode("TGSmartResize").ChildNodes[0].Value.ToString().ToLowerInvariant();
                

                // WebP output stays "false" unless the node holds a value. The check below
                // compares against exactly "true", so a stored "True" leaves WebP off.
                if (rootnode.SelectSingleNode("EnableWebpImages") != null && rootnode.SelectSingleNode("EnableWebpImages").HasChildNodes)
                {
                    myappSettings.EnableWebpImages = rootnode.SelectSingleNode("EnableWebpImages").ChildNodes[0].Value.ToString();
                }
                else
                {
                    myappSettings.EnableWebpImages = "false";
                }

                // Quality falls back to "75" when the node is missing or empty; the value is kept
                // as text.
                if (rootnode.SelectSingleNode("WebpImageQuality") != null && rootnode.SelectSingleNode("WebpImageQuality").HasChildNodes)
                {
                    myappSettings.WebpImageQuality = rootnode.SelectSingleNode("WebpImageQuality").ChildNodes[0].Value.ToString();
                }
                else
                {
                    myappSettings.WebpImageQuality = "75";
                }

                // AcceptTypes is null when the request sent no Accept header, hence the guard.
                // Contains needs an entry equal to "image/webp".
                if (Request.AcceptTypes != null)
                {
                    if (myappSettings.EnableWebpImages == "true"
                        && Request.AcceptTypes.Contains("image/webp"))
                    {
                        isWebpSupported = true;
                    }
                }

                if (isWebpSupported)
                {
                    // Once a request shows WebP support, the flag is saved in ViewState. Later
                    // postbacks of the same page then keep isWebpSupported true even if their
                    // Accept header lacks image/webp.
                    ViewState["WebpSupported"] = "true";
                }

                if (!string.IsNullOrEmpty(ViewState["WebpSupported"] as string)
                    && ViewState["WebpSupported"].ToString() == "true")
                {
                    isWebpSupported = true;
                }

                if (rootnode.SelectSingleNode("NGGalResizeProportionally") != null && rootnode.SelectSingleNode("NGGalResizeProportionally").HasChildNodes)
                {
                    myappSettings.NGGalResizeProportionally = rootnode.SelectSingleNode("NGGalResizeProportionally").ChildNodes[0].Value.ToString();
                }
                else
                {
                    myappSettings.NGGalResizeProportionally = "false";
                }

                if (rootnode.SelectSingleNode("showLinkDownload") != null)
                {
                    if (rootnode.SelectSingleNode("showLinkDownload").HasChildNodes)
                    {
                        // showDownloadLink only holds the configured setting; the role check
                        // further down can still clear it.
                        bool.TryParse(rootnode.SelectSingleNode("showLinkDownload").ChildNodes[0].Value, out showDownloadLink);
                    }
                }

                try
                {
                    // Try/catch reads: a missing node throws on the ChildNodes access, and the
                    // catch assigns the listed default, so the load continues.
                    myappSettings.EbnableUserUpload = rootnode.SelectSingleNode("EbnableUserUpload").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.EbnableUserUpload = "false"; }

                try
                {
                    myappSettings.LbNestedbackButtonPos = rootnode.SelectSingleNode("LbNestedbackButtonPos").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.LbNestedbackButtonPos = "bottom-right"; }

                try
                {
                    // Both sorting values share one try, so a missing NestedSortingAscType also
                    // resets NestedSorting to "DisplayOrder", even if that node was present.
                    myappSettings.NestedSorting = rootnode.SelectSingleNode("NestedSorting").ChildNodes[0].Value.ToString();
                    myappSettings.NestedSortingAscType = rootnode.SelectSingleNode("NestedSortingAscType").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.NestedSorting = "DisplayOrder"; myappSettings.NestedSortingAscType = "ASC"; }

                //Social sharing in lightbox
                try
                {
                    // The four sharing values share one catch. If any node is missing, all four
                    // become "false", including values already read before the failing node.
                    myappSettings.SocialSharingButtons = rootnode.SelectSingleNode("SocialSharingButtons").ChildNodes[0].Value.ToString();
                    myappSettings.ShowTwitter = rootnode.SelectSingleNode("ShowTwitter").ChildNodes[0].Value.ToString();
                    myappSettings.ShowFacebook = rootnode.SelectSingleNode("ShowFacebook").ChildNodes[0].Value.ToString();
                    myappSettings.ShowGooglePlus = rootnode.SelectSingleNode("ShowGooglePlus").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.SocialSharingButtons = "false"; myappSettings.ShowTwitter = "false"; myappSettings.ShowFacebook = "false"; myappSettings.ShowGooglePlus = "false"; }

                //Switch social, print, email
                try
                {
                    // These three flags are lowercased and, like the block above, fall back
                    // together to "false" if any one node is missing.
                    myappSettings.LightboxShowPrint = rootnode.SelectSingleNode("LightboxShowPrint").ChildNodes[0].Value.ToString().ToLowerInvariant();
                    myappSettings.LightboxShowEmail = rootnode.SelectSingleNode("LightboxShowEmail").ChildNodes[0].Value.ToString().ToLowerInvariant();
                    myappSettings.LightboxSocialSharing = rootnode.SelectSingleNode("LightboxSocialSharing").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.LightboxShowPrint = "false"; myappSettings.LightboxShowEmail = "false"; myappSettings.LightboxSocialSharing = "false"; }


                //Disable social sharing for portal
                GalleryPortalSettings _myPortalSettings = new GalleryPortalSettings();
                // The cache controller fills the portal-wide settings through the ref parameter.
                // When DisableSharingButtons is set, it overrides every sharing value read from
                // this module's file.
                LanraVex.Modules.LanraVexGallery.CacheController.GetGalleryPortalSettingsFromCache(this.PortalId, ref _myPortalSettings);

                if (_myPortalSettings.DisableSharingButtons)
                {
                    myappSettings.SocialSharingButtons = "false";
                    myappSettings.ShowTwitter = "false";
                    myappSettings.ShowFacebook = "false";
                    myappSettings.ShowGooglePlus = "false";
                    myappSettings.LightboxSocialSharing = "false";
                }

                try
                {
                    // Each of the following settings has its own try, so one missing node resets
                    // only that setting.
                    myappSettings.RandomizeMedia = rootnode.SelectSingleNode("RandomizeMedia").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.RandomizeMedia = "false"; }

                try
                {
                    myappSettings.MediaSorting = rootnode.SelectSingleNode("MediaSorting").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.MediaSorting = "DisplayOrder"; }

                try
                {
                    myappSettings.MediaSortingAscType = rootnode.SelectSingleNode("MediaSortingAscType").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.MediaSortingAscType = "ASC"; }

                try
                {
                    myappSettings.PreloaderType = rootnode.SelectSingleNode("PreloaderType").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.PreloaderType = "circle"; }

                try
                {
                    myappSettings.NestedCategory = rootnode.SelectSingleNode("NestedCategory").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.NestedCategory = "false"; }

                try
                {
                    myappSettings.ApproveMedia = rootnode.SelectSingleNode("ApproveMedia").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.ApproveMedia = "false"; }

                //Setting to show\hide fullscreen
                if (rootnode.SelectSingleNode("LightboxShowFullscreen") != null)
                {
                    if (rootnode.SelectSingleNode("LightboxShowFullscreen").HasChildNodes)
                    {
                        // LightboxShowFullscreen later decides whether the fullscreen link panel
                        // stays visible.
                        bool.TryParse(rootnode.SelectSingleNode("LightboxShowFullscreen").ChildNodes[0].Value, out LightboxShowFullscreen);
                    }
                }

                try
                {
                    myappSettings.PortfolioMenuType = rootnode.SelectSingleNode("PortfolioMenuType").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.PortfolioMenuType = "None"; }

                try
                {
                    myappSettings.PortfolioShowArrows = rootnode.SelectSingleNode("PortfolioShowArrows").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.PortfolioShowArrows = "false"; }

                try
                {
                    myappSettings.PortfolioAutoHideArrows = rootnode.SelectSingleNode("PortfolioAutoHideArrows").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.PortfolioAutoHideArrows = "false"; }

                // ProtfolioDDMFile and PortfolioArrowFile hold bare file names here. For
                // non-thumbnail display types they are later prefixed with the control path and
                // template folder.
                if (rootnode.SelectSingleNode("ProtfolioDDMFile") != null)
                {
                    if (rootnode.SelectSingleNode("ProtfolioDDMFile").HasChildNodes)
                    {
                        ProtfolioDDMFile = rootnode.SelectSingleNode("ProtfolioDDMFile").ChildNodes[0].Value.ToString();
                    }
                }

                if (rootnode.SelectSingleNode("PortfolioArrowFile") != null)
                {
                    if (rootnode.SelectSingleNode("PortfolioArrowFile").HasChildNodes)
                    {
                        PortfolioArrowFile = rootnode.SelectSingleNode("PortfolioArrowFile").ChildNodes[0].Value.ToString();
                    }
                }

                //Play on load for audio
                if (rootnode.SelectSingleNode("AudioPlayOnLoad") != null)
                {
                    if (rootnode.SelectSingleNode("AudioPlayOnLoad").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("AudioPlayOnLoad").ChildNodes[0].Value, out AudioPlayOnLoad);
                    }
                }

                try
                {
                    myappSettings.PortfolioDisplayTitle = rootnode.SelectSingleNode("PortfolioDisplayTitle").ChildNodes[0].Value.ToString();
                }
                catch (Exception) {
                    // An empty title is the fallback here, unlike the "false" defaults used for
                    // most flags.
                    myappSettings.PortfolioDisplayTitle = "";
                }

                try
                {
                    //Display Nested Galleries
                    myappSettings.DisplayNestedGalleries = rootnode.SelectSingleNode("DisplayNestedGalleries").ChildNodes[0].Value.ToString();
                    // Both nested gallery flags reset to "false" together if either node is
                    // missing. Later code compares them to "True" with a capital T.
                    myappSettings.NGShowAllGalleries = rootnode.SelectSingleNode("NGShowAllGalleries").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.DisplayNestedGalleries = "false"; myappSettings.NGShowAllGalleries = "false"; }

                if (rootnode.SelectSingleNode("NGCategoryItems") != null)
                {
                    if (rootnode.SelectSingleNode("NGCategoryItems").HasChildNodes)
                    {
                        // int.TryParse writes 0 when the text is not a whole number, replacing the
                        // field's earlier value.
                        int.TryParse(rootnode.SelectSingleNode("NGCategoryItems").ChildNodes[0].Value, out NGCategoryItems);
                    }
                }


                if (rootnode.SelectSingleNode("LightBoxSlideShow") != null)
                {
                    if (rootnode.SelectSingleNode("LightBoxSlideShow").HasChildNodes)
                    {
                        // LightBoxSlideShow is lowercased, so the later test against "on" also
                        // matches "On" and "ON".
                        LightBoxSlideShow = rootnode.SelectSingleNode("LightBoxSlideShow").ChildNodes[0].Value.ToString().ToLowerInvariant();
                    }
                }

                try
                {
                    //Interval for slideshow in lightbox
                    myappSettings.LightBoxSlideShowInterval = rootnode.SelectSingleNode("LightBoxSlideShowInterval").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.LightBoxSlideShowInterval = "7"; }


                if (rootnode.SelectSingleNode("LightboxShowThumbnails") != null)
                {
                    if (rootnode.SelectSingleNode("LightboxShowThumbnails").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("LightboxShowThumbnails").ChildNodes[0].Value, out showLightboxThumbnails);
                    }
                }

                try
                {
                    myappSettings.LightBoxSSAP = rootnode.SelectSingleNode("LightBoxSSAP").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.LightBoxSSAP = "false"; }

                if (rootnode.SelectSingleNode("SlideTimer") != null)
                {
                    if (rootnode.SelectSingleNode("SlideTimer").HasChildNodes)
                    {
                        // SlideTimer is stored in AnimSpeed as text, without checking that it is
                        // numeric.
                        AnimSpeed = rootnode.SelectSingleNode("SlideTimer").ChildNodes[0].Value.ToString();
                    }
                }

                try
                {
                    // DownloadRoles is a semicolon-separated list of role names that is split
                    // later; an empty string is the fallback.
                    myappSettings.DownloadRoles = rootnode.SelectSingleNode("DownloadRoles").ChildNodes[0].Value.ToString();
                }
                catch (Exception)
                {
                    myappSettings.DownloadRoles = "";
                }

                try
                {
                    myappSettings.UseViewAsDownload = rootnode.SelectSingleNode("UseViewAsDownload").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.UseViewAsDownload = "false"; }

                try
                {
                    //Enable LB media to open in window
                    myappSettings.OpenMediaUrl = rootnode.SelectSingleNode("OpenMediaUrl").ChildNodes[0].Value.ToString();
                    // OpenMediaUrl and NewWindow fall back to "false" together if either node is
                    // missing.
                    myappSettings.NewWindow = rootnode.SelectSingleNode("NewWindow").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.OpenMediaUrl = "false"; myappSettings.NewWindow = "false"; }

                try
                {
                    myappSettings.LightBoxSSAP = rootnode.SelectSingleNode("LightBoxSSAP").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.LightBoxSSAP = "false"; }

                if (rootnode.SelectSingleNode("PlayOnLoad") != null)
                {
                    if (rootnode.SelectSingleNode("PlayOnLoad").HasChildNodes)
                    {
                        // The same lowercased PlayOnLoad text goes into two fields. PlayOnLoadLB
                        // keeps it as is, while PlayOnLoad is later mapped from "on" to "0" and
                        // from anything else to "false".
                        PlayOnLoadLB = rootnode.SelectSingleNode("PlayOnLoad").ChildNodes[0].Value.ToString().ToLowerInvariant();

                        PlayOnLoad = rootnode.SelectSingleNode("PlayOnLoad").ChildNodes[0].Value.ToString().ToLowerInvariant();
                    }
                }

                // The fullscreen theme is expected to be a path with a file extension, because the
                // extension is stripped later. The default "dark/flamp.css" becomes "dark/flamp".
                try
                {
                    //Theme of fullscreen
                    myappSettings.LightboxFullscreenTheme = rootnode.SelectSingleNode("LightboxFullscreenTheme").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.LightboxFullscreenTheme = "dark/flamp.css"; }


                //Tooltip settings
                try
                {
                    // All nine tooltip values share one try. A missing node anywhere in the list
                    // sends every tooltip value, including ShowEffect and HideEffect, to the
                    // defaults in the catch.
                    myappSettings.TooltipPosition = rootnode.SelectSingleNode("TooltipPosition").ChildNodes[0].Value.ToString();
                    myappSettings.TargetPosition = rootnode.SelectSingleNode("TargetPosition").ChildNodes[0].Value.ToString();
                    myappSettings.ShowEffect = rootnode.SelectSingleNode("ShowEffect").ChildNodes[0].Value.ToString();
                    myappSettings.ShowEffectDuration = rootnode.SelectSingleNode("ShowEffectDuration").ChildNodes[0].Value.ToString();
                    myappSettings.HideEffect = rootnode.SelectSingleNode("HideEffect").ChildNodes[0].Value.ToString();
                    myappSettings.HideEffectDuration = rootnode.SelectSingleNode("HideEffectDuration").ChildNodes[0].Value.ToString();
                    myappSettings.TooltipBorder = rootnode.SelectSingleNode("TooltipBorder").ChildNodes[0].Value.ToString();
                    myappSettings.TooltipRadius = rootnode.SelectSingleNode("TooltipRadius").ChildNodes[0].Value.ToString();
                    myappSettings.TooltipTheme = rootnode.SelectSingleNode("TooltipTheme").ChildNodes[0].Value.ToString();

                    // Whatever the effect name, ShowEffect ends as the duration wrapped in single
                    // quotes: a duration of "1" yields "'1'".
                    if (myappSettings.ShowEffect == "none" || myappSettings.ShowEffect == "NONE")
                    {
                        myappSettings.ShowEffect = "'" + myappSettings.ShowEffectDuration + "'";
                    }
                    else
                    {
                        myappSettings.ShowEffect = "'" + myappSettings.ShowEffectDuration + "'";
                    }

                    // HideEffect is rebuilt the same way from HideEffectDuration.
                    if (myappSettings.HideEffect == "none" || myappSettings.HideEffect == "NONE")
                    {
                        myappSettings.HideEffect = "'" + myappSettings.HideEffectDuration + "'";
                    }
                    else
                    {
                        myappSettings.HideEffect = "'" + myappSettings.HideEffectDuration + "'";
                    }
                }
                catch (Exception)
                {
                    // The fallback values are applied as one set. The quoted effects are rebuilt
                    // from the default durations, giving "'1'" for both.
                    myappSettings.TooltipPosition = "bottom left";
                    myappSettings.TargetPosition = "top center";
                    myappSettings.ShowEffectDuration = "1";
                    myappSettings.HideEffectDuration = "1";
                    myappSettings.TooltipBorder = "an";
                    myappSettings.TooltipRadius = "an";
                    myappSettings.TooltipTheme = "MyGallery";
                    myappSettings.ShowEffect = "'" + myappSettings.ShowEffectDuration + "'";
                    myappSettings.HideEffect = "'" + myappSettings.HideEffectDuration + "'";
                }

                if (rootnode.SelectSingleNode("UseFlowPlayer") != null)
                {
                    if (rootnode.SelectSingleNode("UseFlowPlayer").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("UseFlowPlayer").ChildNodes[0].Value, out UseFlowPlayer);
                    }
                }

                if (rootnode.SelectSingleNode("GalleryInfo") != null)
                {
                    if (rootnode.SelectSingleNode("GalleryInfo").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("GalleryInfo").ChildNodes[0].Value, out GalleryInfo);
                    }
                }

                try
                {
                    // When this node is absent, the empty catch leaves NestedCategory as set by
                    // the earlier read, which itself defaults to "false".
                    myappSettings.NestedCategory = rootnode.SelectSingleNode("NestedCategory").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { }

                //Play video in lightbox when loaded
                if (rootnode.SelectSingleNode("MovInFlash") != null)
                {
                    if (rootnode.SelectSingleNode("MovInFlash").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("MovInFlash").ChildNodes[0].Value, out MovInFlash);
                    }
                }

                //Columns for Nested Galleries
                if (rootnode.SelectSingleNode("NGColumns") != null)
                {
                    if (rootnode.SelectSingleNode("NGColumns").HasChildNodes)
                    {
                        // NGColumns is later used both to divide 100 and to multiply the thumb
                        // width for the nested gallery layout.
                        int.TryParse(rootnode.SelectSingleNode("NGColumns").ChildNodes[0].Value, out NGColumns);
                    }
                }

                if (rootnode.SelectSingleNode("NGShowName") != null)
                {
                    if (rootnode.SelectSingleNode("NGShowName").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("NGShowName").ChildNodes[0].Value, out NGShowName);
                    }
                }

                if (rootnode.SelectSingleNode("NGShowdescription") != null)
                {
                    if (rootnode.SelectSingleNode("NGShowdescription").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("NGShowdescription").ChildNodes[0].Value, out NGShowdescription);
                    }
                }

                try
                {
                    myappSettings.NGGalleriesToShow = rootnode.SelectSingleNode("NGGalleriesToShow").ChildNodes[0].Value.ToString();
                    myappSettings.SSTNProportionally = rootnode.SelectSingleNode("SSTNProportionally").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.NGGalleriesToShow = "Thumbnails Gallery"; myappSettings.SSTNProportionally = "false"; }

                if (rootnode.SelectSingleNode("ShowToolTips") != null)
                {
                    if (rootnode.SelectSingleNode("ShowToolTips").HasChildNodes)
                    {
                        bool.TryParse(rootnode.SelectSingleNode("ShowToolTips").ChildNodes[0].Value, out ShowToolTips);
                    }
                }

                try
                {
                    //Option to hide fullscreen navigation
                    myappSettings.LightboxFullscreenShowNavigation = rootnode.SelectSingleNode("LightboxFullscreenShowNavigation").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                catch (Exception) { myappSettings.LightboxFullscreenShowNavigation = "false"; }

                try
                {
                    myappSettings.JpegQuality = rootnode.SelectSingleNode("JpegQuality").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.JpegQuality = "90"; }

                try
                {
                    //Nested gallery thumb size
                    myappSettings.NGThumbHeight = rootnode.SelectSingleNode("NGThumbHeight").ChildNodes[0].Value.ToString();
                    // Thumb size defaults to "0" for both dimensions. With NGThumbWidth "0", the
                    // nested max width becomes 20 times NGColumns.
                    myappSettings.NGThumbWidth = rootnode.SelectSingleNode("NGThumbWidth").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.NGThumbHeight = "0"; myappSettings.NGThumbWidth = "0"; }

                //Fixed/Responsive Layout
                if (rootnode.SelectSingleNode("FixedResponsiveLayoutTypeSelect") != null && rootnode.SelectSingleNode("FixedResponsiveLayoutTypeSelect").HasChildNodes)
                {
                    // After lowercasing, any layout value other than "responsive" selects the
                    // fixed layout branch later.
                    myappSettings.FixedResponsiveLayoutTypeSelect = rootnode.SelectSingleNode("FixedResponsiveLayoutTypeSelect").ChildNodes[0].Value.ToString().ToLowerInvariant();
                }
                else
                {
                    myappSettings.FixedResponsiveLayoutTypeSelect = "responsive";
                }

                try
                {
                    //Nested galleries back button position
                    myappSettings.LbNestedbackButtonPos = rootnode.SelectSingleNode("LbNestedbackButtonPos").ChildNodes[0].Value.ToString();
                }
                catch (Exception) { myappSettings.LbNestedbackButtonPos = "bottom-right"; }

                //Lightbox Selection
                if (rootnode.SelectSingleNode("LightboxSelection") != null && rootnode.SelectSingleNode("LightboxSelection").HasChildNodes)
                {
                    // LightboxSelection is stored as text, or "false" when the node is missing or
                    // empty.
                    myappSettings.LightboxSelection = rootnode.SelectSingleNode("LightboxSelection").ChildNodes[0].Value.ToString();
                }
                else
                {
                    myappSettings.LightboxSelection = "false";
                }


                if (myappSettings.SocialSharingButtons == "false")
                {
                    // A "false" sharing setting is replaced by "like" here, whether it came from
                    // the file, the catch default or the portal switch. SocialSharingButtons is
                    // therefore never "false" after this point.
                    myappSettings.SocialSharingButtons = "like";
                }

                // These ViewState entries record the gallery ID and nested category in use before
                // any blog lookup changes the gallery ID.
                ViewState["galleryimageGID"] = myappSettings.GalleryID.ToString();
                ViewState["galleryimageNestedCategory"] = myappSettings.NestedCategory;

                // Reads the host-wide friendly URL switch into friendlyUrlsEnabled.
                friendlyUrlsEnabled = DotNetNuke.Entities.Host.Host.UseFriendlyUrls;

                // IntegrateBlog is unguarded, so a settings file without it stops the load.
                myappSettings.IntegrateBlog = rootnode.SelectSingleNode("IntegrateBlog").ChildNodes[0].Value.ToString();

                // Blog integration forces the display type to "Thumbnails Gallery" first, and only
                // a matching row restores the type from settings. A missing or unmatched query
                // value therefore ends in the final else branch, which hides the gallery panel.
                if (myappSettings.IntegrateBlog == "smartmoduleblog")
                {
                    myappSettings.QueryString = rootnode.SelectSingleNode("QueryString").ChildNodes[0].Value.ToString();

                    myappSettings.DisplayType = "Thumbnails Gallery";

                    // The query string key is itself read from the QueryString setting, so its
                    // name varies per module.
                    if (Request.QueryString[myappSettings.QueryString] != null) //if has valid querystring go
                    {
                        // A temporary GridView bound to odsIntegrate is used only to run the data
                        // source's select; DataBind calls it with the three parameters set below.
                        GridView gvBlogObjectID = new GridView();
                        gvBlogObjectID.DataSource = odsIntegrate;

                        // The select parameters are filled by position: portal ID, module ID, then
                        // the value found under the configured query string key.
                        odsIntegrate.SelectParameters[0].DefaultValue = this.PortalId.ToString();
                        odsIntegrate.SelectParameters[1].DefaultValue = this.ModuleId.ToString();
                        odsIntegrate.SelectParameters[2].DefaultValue = Request.QueryString[myappSettings.QueryString];

                        gvBlogObjectID.DataBind();

                        if (gvBlogObjectID.Rows.Count > 0)
                        {
                            // The gallery ID comes from the fifth cell of the first row, as text,
                            // and replaces the configured one in ViewState.
                            myappSettings.GalleryID = gvBlogObjectID.Rows[0].Cells[4].Text.ToString();
                            ViewState["CurrentGalleryID"] = myappSettings.GalleryID;
                            myappSettings.DisplayType = rootnode.SelectSingleNode("DisplayType").ChildNodes[0].Value.ToString();
                        }

                        // The grid is never added to the page, so it is disposed once the lookup
                        // is done.
                        gvBlogObjectID.Dispose();
                    }
                }

                // Everything below, including binding and the paging jump, runs only for display
                // types other than "Thumbnails Gallery".
                if (myappSettings.DisplayType != "Thumbnails Gallery")
                {
                    // PreloaderType was lowercased when read, so "Circle" also picks the circle
                    // preloader. Any other value picks the other set of background, class and
                    // image.
                    if (myappSettings.PreloaderType == "circle")
                    {
                        PreloaderBackground = "url(" + "/Portals/0/LanraVexGallery/preloader/img/" + "/img/mygallery/preloaders/preloader_circle_alt.gif" + ")";
                        PreloaderClass = "mygallerypreloaders_circle";
                        PreloaderImage = "preloaders/images/preloader_flower.png";
                    }
                    else
                    {
                        PreloaderBackground = "url(" + "/Portals/0/LanraVexGallery/preloader/img/" + "/img/mygallery/preloaders/preloader-coverflow.gif" + ")";
                        PreloaderClass = "mygallerypreloaders";
                        PreloaderImage = "images/mygallery/preloaders/preloader-1.gif";
                    }

                    // Both portfolio file names become paths under the templates\DDM/skins folder
                    // of the control path with "~/" removed.
                    PortfolioArrowFile = this.ControlPath.Replace("~/", "") + @"templates\DDM/skins/" + PortfolioArrowFile;

                    ProtfolioDDMFile = this.ControlPath.Replace("~/", "") + @"templates\DDM/skins/" + ProtfolioDDMFile;

                    // Hiding this panel is the only effect of LightboxShowFullscreen in this
                    // method.
                    if (LightboxShowFullscreen == false) { pnlFullscreenlink.Visible = false; }

                    // These two-state switches are turned into output strings: exactly "true"
                    // becomes "0", and anything else, including "True", becomes "false".
                    if (myappSettings.AllowFullscren == "true")
                    {
                        myappSettings.AllowFullscren = "0";
                    }
                    else
                    {
                        myappSettings.AllowFullscren = "false";
                    }


                    if (myappSettings.InfoButton == "true")
                    {
                        myappSettings.InfoButton = "0";
                    }
                    else
                    {
                        myappSettings.InfoButton = "false";
                    }

                    // PlayOnLoad was lowercased when read, so "On" also maps to "0". A missing
                    // node leaves the field's prior value, which maps to "false" unless it was
                    // "on".
                    if (PlayOnLoad == "on")
                    {
                        PlayOnLoad = "0";
                    }
                    else { PlayOnLoad = "false"; }

                    bool ShowDownLoadLink = false;

                    // A user may download when any listed role matches, when the list names
                    // "Unauthenticated Users" and the user is anonymous (UserId -1), or when it
                    // names "All Users". The last two are substring checks on the raw setting.
                    string[] AllowedRole = myappSettings.DownloadRoles.Split(';');

                    foreach (string role in AllowedRole)
                    {
                        if (this.UserInfo.IsInRole(role)) { ShowDownLoadLink = true; }
                    }

                    if (this.UserId == -1 && myappSettings.DownloadRoles.Contains("Unauthenticated Users"))
                    {
                        ShowDownLoadLink = true;
                    }

                    if (myappSettings.DownloadRoles.Contains("All Users"))
                    {
                        ShowDownLoadLink = true;
                    }

                    // The download link needs both the role check and the showLinkDownload
                    // setting. Otherwise showDownloadLink is cleared, so later code sees false
                    // even if the setting was on.
                    if (ShowDownLoadLink && showDownloadLink)
                    {
                        ShowDownloadLinkLightbox = this.ControlPath.Replace("~/", "") + @"templates\DDM/skins/1px.png";
                    }
                    else
                    {
                        showDownloadLink = false;
                    }

                    // The theme name loses its extension, so "dark/flamp.css" becomes
                    // "dark/flamp". A value with no dot makes Substring throw, which ends the load
                    // through the outer catch.
                    LightboxFullscreenTheme = myappSettings.LightboxFullscreenTheme.Substring(0, myappSettings.LightboxFullscreenTheme.LastIndexOf('.'));

                    // When the slideshow is "on", the field is replaced by the interval text, for
                    // example "7".
                    if (LightBoxSlideShow == "on")
                    {
                        LightBoxSlideShow = myappSettings.LightBoxSlideShowInterval;
                    }

                    // The ViewState gallery ID is refreshed with the possibly blog-replaced value.
                    // The CSS class name that follows is TGCSSFile minus its last four characters,
                    // so "blue.css" becomes "blue".
                    ViewState["galleryimageGID"] = myappSettings.GalleryID;

                    //CSS File Convert
                    CssClass = myappSettings.TGCSSFile.Remove(myappSettings.TGCSSFile.Length - 4);

                    //Support both fixed and Responsive
                    if (myappSettings.FixedResponsiveLayoutTypeSelect != "responsive")
                    {
                        // The fixed layout uses integer division, so 3 columns give a 33 percent
                        // width. With TGImageWidth 200, the max width is 3 × (200 + 20) = 660,
                        // allowing 20 extra per image.
                        percentWidth = ((100 / System.Convert.ToInt32(myappSettings.TGColumns))).ToString();

                        //Dynamically Calculate Control MaxWidth
                        maxwidth = ((System.Convert.ToInt32(myappSettings.TGColumns) * (System.Convert.ToInt32(myappSettings.TGImageWidth) + 20))).ToString();

                        FixedResponsiveClass = ".galleryimage {text-align: center;}";

                        FixedResponsiveNestedClass = ".nestedgalleryimage {text-align: left;}";

                    }
                    else
                    {
                        // The responsive layout uses fixed 32 percent tiles and inline CSS rules
                        // instead of calculated widths.
                        percentWidth = "32";
                        maxwidth = "32";
                        FixedResponsiveClass = ".galleryimage {height:auto;margin: 10px;width: 32%;float: left;display: inline;padding: 4px;text-align: center;}";

                        FixedResponsiveNestedClass = @".folder-link {
float:left;
margin: 0% .5% 1% .5%;
padding:2%;
width: 95%;
border:1px solid rgba(0,0,0,0.2);  
text-align:left;
}

.nestedgallerytitle
{
font-size:18px;
text-transform:uppercase;
}

img.nestedgalleryimage {margin:0 auto;padding: 0;max-width:100%; width:100%; height:auto;}

.eDNN_container
{
margin:0 auto;
padding:0;
max-width:1000px;
width:100%;
}";

                    }

                    // Nested widths follow the same rule: 4 columns give 25 percent, and a thumb
                    // width of 150 gives a nested max width of 4 × (150 + 20) = 680.
                    NGThumbWidthPercent = ((100 / NGColumns)).ToString();

                    //Dynamically Calculate Control MaxWidth
                    nestedmaxwidth = ((NGColumns * (System.Convert.ToInt32(myappSettings.NGThumbWidth) + 20))).ToString();

                    //Visibility False For Nested Galleries
                    pnlNestedGalleries.Visible = false;
                    // All nested panels start hidden, so only the branch below decides what is
                    // shown.
                    pnlNestedGalleryBack.Visible = false;
                    pnlNestedGalleryBackTop.Visible = false;

                    // Nested galleries show only when DisplayNestedGalleries is exactly "True" and
                    // hfNestedOpen is "0". A gid link for this module sets hfNestedOpen to the
                    // gallery ID, so that request binds the table gallery instead.
                    if (myappSettings.DisplayNestedGalleries == "True" && hfNestedOpen.Value == "0")
                    {
                        NestedGalleries = true;

                        pnlNestedGalleries.Visible = true;
                        pnlNestedGalleryBack.Visible = false;
                        pnlNestedGalleryBackTop.Visible = false;

                        // The table gallery display panel is hidden while the nested list is
                        // shown.
                        pnlTGDisplay.Visible = false;

                        //Display All Galleries
                        if (myappSettings.NGShowAllGalleries == "True")
                        {
                            // When NGShowAllGalleries is exactly "True", the category galleries
                            // are loaded; any other value uses the settings-based nested binding.
                            LoadCategoryGalleries();
                        }
                        else
                        {
                            BindNestedGalleriesFromSettings();
                        }
                    }
                    else
                    {
                        BindTableGallery();
                    }

                    // The jump below uses the grid's current page size and runs after the binding
                    // calls above.
                    int myItemsPerPage = gvTGPagination.PageSize;
                    int IndexValue = 0;

                    if (Request.QueryString["imageValue"] != null && Request.QueryString["mid"] != null)
                    {
                        // imageValue must parse as an int and mid must match this module;
                        // otherwise the page is left unchanged.
                        if (Request.QueryString["mid"] == this.ModuleId.ToString() && int.TryParse(Request.QueryString["imageValue"], out IndexValue))
                        {
                            // rowNumber becomes the 1-based position of the matching row in the
                            // first table of dsImages, compared on the first column's text. The
                            // loop does not stop at a match, so if an ID repeats, the last match
                            // wins.
                            int rowNumberBase1 = 0;
                            int rowNumber = -1;   // the value if not found

                            // iterating the DataSet Table looking for the ID
                            foreach (DataRow dr in dsImages.Tables[0].Rows)
                            {
                                if (dr.ItemArray[0].ToString() == IndexValue.ToString())
                                {
                                    rowNumber = rowNumberBase1 + 1;
                                }
                                rowNumberBase1++;
                            };

                            // The jump only happens when the image was found and the pager grid is
                            // visible.
                            if (rowNumber != -1 && gvTGPagination.Visible)
                            {
                                // The page index is the zero-based page holding the row. With 5
                                // per page, row 10 gives 2.0, which is exact, so the index drops
                                // to 1; row 11 gives 2.2, which truncates to 2, the third page.
                                decimal myCalc = (decimal)rowNumber / myItemsPerPage;
                                int getIndex = System.Convert.ToInt32(Decimal.Truncate(myCalc));

                                if (getIndex == myCalc)
                                {
                                    getIndex--;
                                    gvTGPagination.PageIndex = getIndex;
                                }
                                else
                                {
                                    gvTGPagination.PageIndex = getIndex;
                                };

                                // Setting PageIndex in code raises no event, so the page-changed
                                // handler is called directly to apply the new page.
                                gvTGPagination_PageIndexChanged(new object(), new System.EventArgs());

                            };

                        };

                    }
                }
                else
                {
                    // For "Thumbnails Gallery", the table gallery update panel is hidden and none
                    // of the display setup in the branch above runs.
                    upTableGallery.Visible = false;
                }
            }
            catch (Exception exc)
            {
                // Every failure not caught earlier, including missing required settings nodes, is
                // reported through DotNetNuke's module load exception handler.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }



    }


}
