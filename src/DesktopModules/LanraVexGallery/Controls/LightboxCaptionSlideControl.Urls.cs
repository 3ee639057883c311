/*
 * Builds the URLs and small HTML fragments that the gallery markup binds to: social share buttons,
 * thumbnail paths, media-count labels, embed URLs for Vimeo, YouTube and SoundCloud,
 * nested-gallery links and download links. Most methods take a data-bound value (picture or
 * gallery id, file name, URL) and return a string, or an empty string when the matching setting is
 * off. GetMediaURLBackLink filters the current query string, and the three social-button methods
 * reuse it before adding their own view parameters. Several methods read flags held in this
 * control's fields (friendlyUrlsEnabled, isWebpSupported, showDownloadLink, NestedGalleries), so
 * those must be set before the methods are called.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Serialization;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Url.FriendlyUrl;
using DotNetNuke.Entities.Tabs;
using System.IO;

namespace LanraVex.Modules.LanraVexGallery
{
    public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : PortalModuleBase
    {
        /// <summary>
        /// Server controls declared in the markup; ASP.NET assigns these fields by matching control
        /// IDs, so a renamed field must keep its ID in step.
        /// </summary>
        protected System.Web.UI.WebControls.Literal ltOpenImage;
        protected System.Web.UI.WebControls.HiddenField hfNestedOpen;
        protected System.Web.UI.WebControls.LinkButton lbBCTOPGallery;
        protected System.Web.UI.WebControls.HyperLink lblBCGallery;
        protected System.Web.UI.WebControls.Panel pnlBreadCrumb;
        protected System.Web.UI.WebControls.DataList dlNestedCategory;
        protected System.Web.UI.WebControls.GridView gvNestedPaging;
        protected System.Web.UI.WebControls.Panel pnlNestedGalleries;
        protected System.Web.UI.WebControls.Label lblTGTitle;
        protected System.Web.UI.WebControls.Label lblTGDescription;
        protected System.Web.UI.WebControls.LinkButton btnBackButtonTop;
        protected System.Web.UI.WebControls.Panel pnlNestedGalleryBackTop;
        protected System.Web.UI.WebControls.Panel pnlTopButton;
        protected System.Web.UI.WebControls.DataList dlTableGallery;
        protected System.Web.UI.WebControls.GridView gvTGPagination;
        protected System.Web.UI.WebControls.LinkButton btnPrev;
        protected System.Web.UI.WebControls.LinkButton btnNext;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.HtmlControls.HtmlAnchor hlUploadQuerstr;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.HtmlControls.HtmlAnchor hlApproveMedia;
        protected System.Web.UI.WebControls.Panel pnlTGDisplay;
        protected System.Web.UI.UpdateProgress upLighbox;
        protected System.Web.UI.WebControls.LinkButton btnBack;
        protected System.Web.UI.WebControls.Panel pnlNestedGalleryBack;
        protected System.Web.UI.WebControls.Panel pnlNestedGalleryBackBottom;
        protected System.Web.UI.WebControls.Panel pnlFullscreenlink;
        protected System.Web.UI.UpdatePanel upTableGallery;
        protected System.Web.UI.WebControls.Panel pnlTableGallery;
        protected System.Web.UI.HtmlControls.HtmlGenericControl LightBoxGallery;
        protected System.Web.UI.WebControls.ObjectDataSource odsIntegrate;
        /// <summary>
        /// Read only by GetCurrentPageURL, where it chooses between FriendlyUrlProvider and plain
        /// NavigateURL.
        /// </summary>
        private bool friendlyUrlsEnabled;

        protected System.Web.Profile.DefaultProfile Profile
        {
            // Strongly typed view of Context.Profile; the cast throws if the site's profile is not
            // a DefaultProfile.
            get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
        }

        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return (ASP.global_asax)this.Context.ApplicationInstance;
            }
        }

        /// <summary>
        /// Rebuilds the current query string minus control and item keys, then adds a back link to
        /// the given picture. Example: ?tabid=5&amp;cat=3&amp;id=9 with picture 12 and module 40
        /// keeps only cat=3 and yields parameters cat=3, backlink=standard, backlinkid=12, mid=40.
        /// Those parameters go to NavigateURL for the current tab.
        /// </summary>
        protected string GetMediaURLBackLink(object oPictureID)
        {
            string sURL = "";

                foreach (string key in Request.QueryString.Keys)
                {
                    //We don't want to pass any information to the URL that would break and "controlkeys" and we don't want to pass back "backlink" and the item id because it might have been changed on a navigation click.
                    if (key != null && !StringHelpers.IsXSSAttack(key) && key.ToLowerInvariant() != "ctl" && key.ToLowerInvariant() != "tabid" && key.ToLowerInvariant() != "backlink" && key.ToLowerInvariant() != "backlinkid" && key.ToLowerInvariant() != "id")
                    {
                        // Values go through the same XSS check as keys; a pair whose value fails
                        // the check is dropped, while the key alone stays allowed.
                        string item = Request.QueryString[key];
                        if (!StringHelpers.IsXSSAttack(item))
                        {
                            sURL = sURL + key + "=" + item + "&";
                        }
                    }
                }

                //we retain the original querystring parameters so that the content creator can specify which category to show on a different tab
                int iPictureID = Convert.ToInt32(oPictureID);

                // The trailing ampersand from the loop lets these parameters follow directly; an
                // empty query string still gives a valid list.
                sURL = sURL + "backlink=standard&backlinkid=" + iPictureID.ToString() + "&mid=" + ModuleId.ToString() ;
                // RemoveEmptyEntries drops the blank entry that a trailing or doubled ampersand
                // would create, so NavigateURL gets only name=value pairs.
                string[] parms = sURL.Split("&".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
                return DotNetNuke.Common.Globals.NavigateURL("", parms);
        }

        /// <summary>
        /// Uses the same key and value filtering as GetMediaURLBackLink, but returns the raw query
        /// fragment (ending in the module id) instead of a navigation URL, for markup that builds
        /// its own links.
        /// </summary>
        protected string GetCurrentPageQueryStrings()
        {
            string sURL = "";
                foreach (string key in Request.QueryString.Keys)
                {
                    //We don't want to pass any information to the URL that would break and "controlkeys" and we don't want to pass back "backlink" and the item id because it might have been changed on a navigation click.
                    if (key != null && !StringHelpers.IsXSSAttack(key) && key.ToLowerInvariant() != "ctl" && key.ToLowerInvariant() != "tabid" && key.ToLowerInvariant() != "backlink" && key.ToLowerInvariant() != "backlinkid" && key.ToLowerInvariant() != "id")
                    {
                        string item = Request.QueryString[key];
                        if (!StringHelpers.IsXSSAttack(item))
                        {
                            sURL = sURL + key + "=" + item + "&";
                        }
                    }
                }

                //we retain the original querystring parameters so that the content creator can specify which category to show on a different tab
                sURL = sURL + "&mid=" + ModuleId.ToString() ;
                return sURL;
        }
        
        /// <summary>
        /// Turns a query fragment into a link to the current tab. With friendly URLs on, it drops
        /// the fragment's final character and prefixes each ampersand-separated part with item=
        /// before handing it to FriendlyUrlProvider. Otherwise it passes the fragment's parts to
        /// NavigateURL.
        /// </summary>
        protected string GetCurrentPageURL(string mediaURL)
        {
            if (friendlyUrlsEnabled)
            {
                if (!string.IsNullOrEmpty(mediaURL))
                {
                    mediaURL = "&item=" + mediaURL.Remove(mediaURL.Length - 1);
                    mediaURL = mediaURL.Replace("&", "&item=");
                }
                mediaURL = FriendlyUrlProvider.Instance().FriendlyUrl(new TabController().GetTab(TabId, PortalId, false), "?mid=" + TabId.ToString() + mediaURL);
            }
            else
            {
                if (!string.IsNullOrEmpty(mediaURL))
                {
                    // Splitting on ampersands with empty entries removed means a fragment like
                    // a=1&&b=2& still gives exactly two parameters.
                    var parms = mediaURL.Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    mediaURL = DotNetNuke.Common.Globals.NavigateURL(TabId, "", parms);
                }
                else
                {
                    mediaURL = DotNetNuke.Common.Globals.NavigateURL(TabId, "");
                }
            }
            return mediaURL;
        }

        protected string CSSFile = "";
        /// <summary>
        /// When true, GetThumbPath expects a .png thumbnail with the source file's base name
        /// instead of the original extension.
        /// </summary>
        private bool isWebpSupported;

        /// <summary>
        /// Returns an empty string unless both SocialSharingButtons and ShowFacebook are exactly
        /// "True", since the comparison is case-sensitive.
        /// </summary>
        protected string GetFacbookIframeLikeButton(object oPictureID)
        {
            string sResults =  "";
                if (myappSettings.SocialSharingButtons == "True" && myappSettings.ShowFacebook == "True")
                {
                    int iPictureID = Convert.ToInt32(oPictureID);
                    sResults = @"<iframe #NOREFERER# src=""http://www.facebook.com/plugins/like.php?href=#URL#&amp;layout=button_count&amp;show_faces=false&amp;width=500&amp;action=like&amp;colorscheme=light"" scrolling=""no"" frameborder=""0"" style=""border:none; overflow:hidden; width:500px; height:22px;"" allowTransparency=""true""></iframe>";
                    string final = GetMediaURLBackLink(oPictureID);
                    // The whole page URL is URL-encoded because it becomes the href query value
                    // inside the like.php address. The extra view parameters are encoded
                    // separately and appended, so their ampersands do not split the outer query.
                    final = Server.UrlEncode(final);
                    final = final + Server.UrlEncode(@"&ctl=NormalMediaView&mi=" + this.ModuleId.ToString() + @"&mid=" + iPictureID.ToString() + @"&mt=video");
                    sResults = sResults.Replace("#URL#", final);
                }
            return sResults;
            
        }

        /// <summary>
        /// Same settings gate as the other buttons; the page URL with view parameters is placed in
        /// a data-href attribute.
        /// </summary>
        protected string GetGooglePlusButton(object oPictureID)
        {
            string sResults ="";
                if (myappSettings.SocialSharingButtons == "True" && myappSettings.ShowGooglePlus == "True")
                {
                    int iPictureID = Convert.ToInt32(oPictureID);
                    sResults = @"<div class=""g-plusone"" style=""float:left;margin:4px;margin-top:7px;"" data-size=""medium""  data-href=""#URL#""></div>";
                    string final = GetMediaURLBackLink(oPictureID);
                    final = final + @"&ctl=NormalMediaView&mi=" + this.ModuleId.ToString() + @"&mid=" + iPictureID.ToString() + @"&mt=video";
                    // HTML attribute encoding is used here instead of URL encoding because the
                    // link sits in an HTML attribute, not inside another URL.
                    sResults = sResults.Replace("#URL#", HttpUtility.HtmlAttributeEncode(final));
                }
            return sResults;
        }

        /// <summary>
        /// Builds a share anchor whose data-url and data-counturl both receive the same
        /// HTML-attribute-encoded page URL, gated on SocialSharingButtons and ShowTwitter.
        /// </summary>
        protected string GetTwitterButton(object oPictureID)
        {
            string sResults =  "";
                if (myappSettings.SocialSharingButtons == "True" && myappSettings.ShowTwitter == "True")
                {
                    int iPictureID = Convert.ToInt32(oPictureID);
                    sResults = @"<a lang=""#LOCALE#"" href=""https://twitter.com/share#TRACK#"" class=""twitter-share-button"" data-url=""#URL#"" data-counturl=""#URL#"">Tweet</a>";
                    string final = GetMediaURLBackLink(oPictureID);
                    final = final + @"&ctl=NormalMediaView&mi=" + this.ModuleId.ToString() + @"&mid=" + iPictureID.ToString() + @"&mt=video";
                    sResults = sResults.Replace("#URL#", HttpUtility.HtmlAttributeEncode(final));
                }
            return sResults;
        }

        /// <summary>
        /// Works out a per-picture thumbnail path and creates that file from the source image when
        /// it is missing. Example: home directory /Portals/0/, module 40, picture 7, file a.jpg
        /// gives /Portals/0/LanraVexGallery40/&lt;DisplayType&gt;/thumb7a.jpg, or thumb7a.png when
        /// isWebpSupported is set. The picture id prefix keeps files with the same name in
        /// different pictures apart.
        /// </summary>
        protected string GetThumbPath(object ViewerThumb, object pictureId)
        {
            string retval = "";
            string home = "";
            if (ViewerThumb != null && ViewerThumb != DBNull.Value)
            {
                if (isWebpSupported)
                {
                    retval = PortalSettings.HomeDirectory.ToString() + "LanraVexGallery" + ModuleId.ToString() + "/" + myappSettings.DisplayType + "/thumb" + pictureId.ToString() + Path.GetFileNameWithoutExtension(ViewerThumb.ToString()) + ".png";
                }
                else
                {
                    retval = PortalSettings.HomeDirectory.ToString() + "LanraVexGallery" + ModuleId.ToString() + "/" + myappSettings.DisplayType + "/thumb" + pictureId.ToString() + ViewerThumb.ToString();
                }
            }
            // An existing thumbnail is returned at once with no file copy.
            if (System.IO.File.Exists(Server.MapPath(retval))){
                return retval;
            }
            else
            {

                // Fallback source is the unprefixed file in the same display-type folder.
                home = PortalSettings.HomeDirectory.ToString() + "LanraVexGallery" + ModuleId.ToString()  + "/" + myappSettings.DisplayType + "/" + ViewerThumb.ToString();
            }
            if (System.IO.File.Exists(Server.MapPath(home)))
            {
                // Copies the source to the thumbnail name so the next request takes the early
                // return. If the source is also missing, nothing is copied, yet the computed path
                // is still returned.
                System.IO.File.Copy(Server.MapPath(home), Server.MapPath(retval));
            }
            return retval;
        }




        /// <summary>
        /// Builds a label of per-type media counts for one gallery, using format strings from the
        /// control's App_LocalResources file. Types with a zero count are left out. Example: 3
        /// photos and no other media gives "&amp;nbsp;" + photo format + "(3)&amp;nbsp;".
        /// </summary>
        protected string GetMediaInfo(object objGalleryID)
        {
                // Maps the control path's /Controls/ folder to /App_LocalResources/ so the
                // resource lookups find this control's own resource file.
                string localizationfile = base.ControlPath.Replace("/Controls/", "/App_LocalResources/");
                string sPhotos = DotNetNuke.Services.Localization.Localization.GetString("MediaCountPhotos.Format", localizationfile);
                string sVimeo = DotNetNuke.Services.Localization.Localization.GetString("MediaCountVideos.Format", localizationfile);
                string sSoundCloud = DotNetNuke.Services.Localization.Localization.GetString("MediaCountSounds.Format", localizationfile);
                string sYouTube = DotNetNuke.Services.Localization.Localization.GetString("MediaCountYouTube.Format", localizationfile);
                int iGalleryid = Convert.ToInt32(objGalleryID);

                string sReturnValue = "";
                int iCountValue = DataAcess.GetNumberOfMediaInGallery(iGalleryid, "p");
                if (iCountValue > 0)
                {
                    sReturnValue = sReturnValue + "&nbsp;" + sPhotos + "(" + iCountValue.ToString() + ")" + "&nbsp;";
                }
                iCountValue = DataAcess.GetNumberOfMediaInGallery(iGalleryid, "y");
                if (iCountValue > 0)
                {
                    sReturnValue = sReturnValue + "&nbsp;" + sVimeo + "(" + iCountValue.ToString() + ")" + "&nbsp;";
                }
                iCountValue = DataAcess.GetNumberOfMediaInGallery(iGalleryid, "s");
                if (iCountValue > 0)
                {
                    sReturnValue = sReturnValue + "&nbsp;" + sYouTube + "(" + iCountValue.ToString() + ")" + "&nbsp;";
                }
                iCountValue = DataAcess.GetNumberOfMediaInGallery(iGalleryid, "v");
                if (iCountValue > 0)
                {
                    sReturnValue = sReturnValue + "&nbsp;" + sSoundCloud + "(" + iCountValue.ToString() + ")" + "&nbsp;";
                }
                // Every appended segment starts with the 6-character "&nbsp;", so any non-zero
                // count passes this test. A gallery with no media returns an empty string instead
                // of an empty link.
                if (sReturnValue.Length > 5)
                {
                    sReturnValue = "&nbsp&nbsp;&nbsp;<a href='' class=btnApproved>" + sReturnValue + "</a>";
                }
                return sReturnValue;

        }

        /// <summary>
        /// Appends player settings to an embed URL and routes YouTube and SoundCloud URLs through
        /// local wrapper pages. Example: .../video/1?x=1 with settings
        /// ?autoplay=1&amp;api=1&amp;player_id=player becomes .../video/1?x=1&amp;autoplay=1,
        /// because the leading ? turns into &amp; and the api and player_id pairs are removed.
        /// </summary>
        protected string FixVimeo(object objUrl, string videosettings)
        {
                if (objUrl.ToString().Contains("?"))
                {
                    // If the URL already has a query, the settings must join it with & instead of
                    // starting a second ?.
                    videosettings = videosettings.Replace('?', '&');
                }
                string sNewURl = objUrl.ToString() + videosettings;
                if (sNewURl.Contains("&api=1"))
                {
                    sNewURl = sNewURl.Replace("&api=1", "");
                    sNewURl = sNewURl.Replace("&player_id=player", "");

                }
            if (sNewURl.ToLowerInvariant().Contains("www.youtube.com"))
            {
                // The YouTube branch uses the original URL without the appended settings. Every
                // occurrence of https in it is replaced with http.
                string s = objUrl.ToString().Replace("https","http");
                sNewURl = base.ControlPath.Replace("/Controls/", "/") + "Youtube.aspx?url=" + s;
            }else if(sNewURl.ToLowerInvariant().Contains("soundcloud.com/tracks/"))
            {
                // The combined URL is URL-encoded so it travels as one url parameter to
                // SoundCloud.aspx; the raw settings are appended after it for the wrapper page to
                // read.
                string sSoundCloud = Server.UrlEncode(sNewURl);
                if (sNewURl.Contains("&width="))
                {
                    sSoundCloud = sSoundCloud + "&" + videosettings;
                } else
                {
                    sSoundCloud = sSoundCloud + "&" + videosettings;
                }
                sNewURl = base.ControlPath.Replace("/Controls/", "/") + @"SoundCloud.aspx?url=" + sSoundCloud;
            }
                return sNewURl;
        }

        /// <summary>
        /// Link back to the current page that opens the given gallery as a nested gallery for this
        /// module instance.
        /// </summary>
        protected string NestedGalleryLink(object objGalleryID)
        {
            string[] parms = new string[] { "&lbnestedgal=" + objGalleryID.ToString(), "&mid="+ this.ModuleId.ToString()};
            return DotNetNuke.Common.Globals.NavigateURL("", parms);
        }
        /// <summary>
        /// Public text and switch settings read by the markup and by the methods here; none of them
        /// is assigned in these methods.
        /// </summary>
        public string MyFlashPath;
        public string CurrentPageQueryStrings;
        public string ModuleNBR;
        public string OpenLinkText;
        public string strOpenMedia;
        public string strUserUpload;
        public string strApprove;
        public string strDownloadImage;
        public string strAll;
        public string ShowFullscreen;
        public string EmailText;
        public string EmailTextSubject;
        public string PrintImageText;
        public string PreloaderBackground;
        public string PreloaderClass;
        public string PreloaderImage;
        public string LightboxFullscreenTheme;
        public string CssClass;
        public string percentWidth;
        public string maxwidth;
        public string FixedResponsiveClass;
        public string FixedResponsiveNestedClass;
        public string NGThumbWidthPercent;
        public string HostPath;


        public bool idnameGenerated;
        public bool isHTML5;
        private bool isInitialized;
        public bool loadAudioJS;
        public bool loadFlwPlayer5;
        public bool showLightboxTitle;
        public bool showMediaTitle;
        public bool showMediaDescription;
        public bool showLightboxDescription;
        public bool showDownloadLink;
        public bool showSmbComments;
        public bool showSmbRating;
        public bool showLightboxThumbnails;
        public bool showSmbSocialSharing;
        public bool enableLocalization;
        public bool ShowToolTips;
        public bool AudioPlayOnLoad;
        public bool LightboxShowFullscreen;
        public bool UseFlowPlayer;
        public bool GalleryInfo;
        public bool MovInFlash;
        public bool NGShowName;
        public bool NGShowdescription;
        public bool NestedGalleries;

        /// <summary>
        /// Returns a link to the nested gallery currently shown, whose id is kept in ViewState
        /// under LBNestedGalleryCurrentGallery. Returns an empty string when NestedGalleries is
        /// off.
        /// </summary>
        protected string GetLighboxNestedURL()
        {
            string urllight = "";
            if (NestedGalleries)
            {
                string[] parms = new string[] { "&lbnestedgal=" + ViewState["LBNestedGalleryCurrentGallery"], "&mid=" + this.ModuleId.ToString() };


                urllight = DotNetNuke.Common.Globals.NavigateURL("", parms);
                // With friendly URLs, NavigateURL can return a path with no host. The request host
                // is prefixed and a scheme added so the link works when shared outside the page.
                if (DotNetNuke.Entities.Host.Host.UseFriendlyUrls && !urllight.ToLowerInvariant().StartsWith("http://") && !urllight.ToLowerInvariant().StartsWith("https://"))
                {
                    urllight = DotNetNuke.Common.Globals.AddHTTP(Request.Url.Host + urllight);
                }
            }
            return urllight;
        }


        /// <summary>
        /// Builds the lightbox download link only when showDownloadLink is set. A hi-res value
        /// longer than 10 characters overrides the normal-image link, because it is checked second.
        /// With UseViewAsDownload not exactly "true" and no hi-res value, the result is empty.
        /// </summary>
        protected string GetLighboxImageDownURL(object oHiresImage, object oNormalImage)
        {
                string retval = "";
                if (showDownloadLink)
                {
                    if (myappSettings.UseViewAsDownload == "true")
                    {
                        byte[] encResult = StringHelpers.Encryption(oNormalImage.ToString(), "nVcdhfkjcs");
                        // The encrypted bytes are Base64-encoded and then URL-encoded, because
                        // Base64 output can contain +, / and = characters that would break the q
                        // parameter.
                        string urlres = Convert.ToBase64String(encResult, Base64FormattingOptions.None);
                        urlres = HttpContext.Current.Server.UrlEncode(urlres);
                        retval = base.ControlPath.Replace("/Controls/", "/") + "DownloadMediaController.aspx?q=" + urlres;
                    }
                    if (oHiresImage.ToString().Length > 10)
                    {
                        byte[] encResult = StringHelpers.Encryption(oHiresImage.ToString(), "nVcdhfkjcs");
                        string urlres = Convert.ToBase64String(encResult, Base64FormattingOptions.None);
                        urlres = HttpContext.Current.Server.UrlEncode(urlres);
                        retval = base.ControlPath.Replace("/Controls/", "/") + "DownloadMediaController.aspx?q=" + urlres;
                    }
                }
            return retval;
        }


        /// <summary>
        /// Unlike GetLighboxImageDownURL, this version has no setting gates and always returns a
        /// link. It prefers the hi-res path when its text is longer than 10 characters and
        /// otherwise uses the normal image. Both are passed through the same encryption constant
        /// and encoding steps, so DownloadMediaController.aspx can read either.
        /// </summary>
        protected string GetImageDownURL(object oHiresImage, object oNormalImage)
        {
            string retval = "";
                if (oHiresImage.ToString().Length > 10)
                {
                    byte[] encResult = StringHelpers.Encryption(oHiresImage.ToString(), "nVcdhfkjcs");
                    string urlres = Convert.ToBase64String(encResult, Base64FormattingOptions.None);
                    urlres = HttpContext.Current.Server.UrlEncode(urlres);
                    retval = base.ControlPath.Replace("/Controls/", "/") + "DownloadMediaController.aspx?q=" + urlres;
                }
                else
                {
                    byte[] encResult = StringHelpers.Encryption(oNormalImage.ToString(), "nVcdhfkjcs");
                    string urlres = Convert.ToBase64String(encResult, Base64FormattingOptions.None);
                    urlres = HttpContext.Current.Server.UrlEncode(urlres);
                    retval = base.ControlPath.Replace("/Controls/", "/") + "DownloadMediaController.aspx?q=" + urlres;
                }
            return retval;
        }

    }
}
