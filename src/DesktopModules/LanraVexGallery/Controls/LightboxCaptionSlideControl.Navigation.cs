/*
 * Handles navigation inside the nested gallery view: the back button and the top breadcrumb return
 * from an opened gallery to the gallery list, an item command opens one gallery, and pager events
 * rebind the nested list or the table gallery. When the request targets this module and carries
 * GalID, the back and breadcrumb handlers first redirect to the tab URL rebuilt from the filtered
 * query string. Otherwise they reset paging and rebind the list, either through
 * LoadCategoryGalleries or from the NGGalleriesToShow id list. State travels between postbacks
 * through the hfNestedOpen hidden field ("0" means no gallery open) and the ViewState keys
 * OpenedGalleryID and CUrrentPageIndex, which the paging handler and BindTableGallery rely on.
 * GalSettings is the XML-serializable holder for the module's settings, all kept as strings.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Serialization;
using DotNetNuke.Services.Localization;
using System.Data;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Common;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DotNetNuke.Entities.Users;
using System.Reflection;
using System.Data.SqlClient;
using DotNetNuke.Framework;
using System.Dynamic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Web.Services;
using System.Web.Configuration;
using System.Web.Handlers;
using System.Web.SessionState;
using LanraVex.Modules.LanraVexGallery.Common;
using System.Data.Common;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Main Control 
    /// </summary>
	public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : PortalModuleBase
    {
        bool IsAdmin = false;

                  /// <summary>
                  /// Rebinds the table gallery after its pager moved, keeping the nested gallery
                  /// that was open so the same gallery's next page is shown.
                  /// </summary>
                  protected void gvTGPagination_PageIndexChanged(object sender, EventArgs e)
                  {
                        try
                        {
                        // Reapplies the upload link visibility from CanUpload. The field starts
                        // false on each control instance and is only set true in
                        // dlNestedCategory_ItemCommand.
                        hlUploadQuerstr.Visible = CanUpload;
                        // A value other than "0" means a gallery is open, so its id is stored
                        // again under OpenedGalleryID for BindTableGallery.
                        if (hfNestedOpen.Value != "0")
                        {
                            this.ViewState["OpenedGalleryID"] = hfNestedOpen.Value;
                        }

                        // The index is stored as a string under the key spelled
                        // "CUrrentPageIndex"; readers must use that exact spelling.
                        this.ViewState["CUrrentPageIndex"] = gvTGPagination.PageIndex.ToString();
                        BindTableGallery();
                        }
                        catch (Exception ex)
                        {
                              // Any failure is written into the response as the exception message
                              // instead of propagating.
                              Response.Output.Write(ex.Message.ToString());
                        }
        }

        SqlDataReader myReader = null;

        public DataSet dsImages = new DataSet();
        public DataSet dsGalleriesToShow = new DataSet();

        public string nestedmaxwidth = string.Empty;
        public bool IsUserLogged = false;
        public bool CanUpload = false;
        public bool CanApproveMedia = false;
        public bool CanSetPublicUser = false;

        /// <summary>
        /// Settings object the handlers read for listing, sorting, upload and approval choices,
        /// compared as strings such as "True".
        /// </summary>
        public GalSettings myappSettings = new GalSettings();

        XmlDocument myXmlDoc = new XmlDocument();

        /// <summary>
        /// Pager for the table gallery; the handlers below reset it to page 0 when leaving a
        /// gallery.
        /// </summary>
        PagedDataSource objPageSource = new PagedDataSource();
        /// <summary>
        /// Pager for the nested gallery list bound to dlNestedCategory; its page size is
        /// NGCategoryItems.
        /// </summary>
        PagedDataSource objNestedPageSource = new PagedDataSource();

        /// <summary>
        /// Culture code passed to the localized data queries for titles and descriptions.
        /// </summary>
        public string localecode = "en-US";


        public string jQuery;
        public string AnimSpeed="400";
        public string LightBoxSlideShow = "False";
        public string PlayOnLoadLB = "False";
        public string PlayOnLoad = "False";
        public string LightboxType = "slideshow";

        public string PortfolioArrowFile = "bottom_nav.png";
        public string ProtfolioDDMFile = "top_menu_1.png";

        public string ShowDownloadLinkLightbox = "False";

        public int IdnameCounter = 10;
        /// <summary>
        /// Number of nested galleries per page, used for both objNestedPageSource and
        /// gvNestedPaging so their page counts agree.
        /// </summary>
        public int NGCategoryItems = 100;
        /// <summary>
        /// Column count for dlNestedCategory.RepeatColumns.
        /// </summary>
        public int NGColumns = 2;

        protected void dlTableGallery_ItemCreated(object sender, DataListItemEventArgs e)
        {


        }


        /// <summary>
        /// Leaves an opened gallery and shows the nested gallery list again, via a redirect when
        /// the URL addresses this module's gallery, or by rebinding in place.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // The redirect branch runs only when the query string's mid equals this ModuleId and a
            // GalID is present.
            if (Request.QueryString["mid"] == Convert.ToString(ModuleId) && Request.QueryString["GalID"] != null)
            {
                var SecQS = "";
                // Rebuilds the query string from the current keys, dropping ctl, mid, action,
                // callback and a single-space key, and skipping any key or value that
                // StringHelpers.IsXSSAttack flags. Example: ?mid=5&GalID=12&foo=bar gives
                // "GalID=12&foo=bar&". GalID itself is kept.
                foreach (string item in Request.QueryString.Keys)
                {
                    if (item != null && !StringHelpers.IsXSSAttack(item))
                    {
                        if (item.ToLowerInvariant() != "ctl" && item.ToLowerInvariant() != "mid" && item.ToLowerInvariant() != "action" && item.ToLowerInvariant() != "callback" && item.ToLowerInvariant() != " ")
                        {
                            var val = Request.QueryString[item];
                            if (!StringHelpers.IsXSSAttack(val))
                            {
                                SecQS = SecQS + item + "=" + val + "&";
                            }
                        }
                    }
                }
                // RemoveEmptyEntries drops the empty piece after the last "&", so
                // "GalID=12&foo=bar&" becomes ["GalID=12", "foo=bar"], the form NavigateURL takes
                // as extra parameters.
                var strValue2 = SecQS.Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                UrlHelpers.Redirect(Response, DotNetNuke.Common.Globals.NavigateURL(TabId, "", strValue2));

            }
            
            
            // Takes the gallery id from the query string; it is null when GalID is absent.
            myappSettings.GalleryID = Request.QueryString["GalID"];
            // Marks that no gallery is open and returns both the stored page index and the table
            // pager to the first page.
            hfNestedOpen.Value = "0";
            this.ViewState["CUrrentPageIndex"] = "0";

            objPageSource.CurrentPageIndex = 0;
            gvTGPagination.PageIndex = 0;

            // Exact, case-sensitive comparison against "True"; any other value takes the
            // explicit-list branch.
            if (myappSettings.NGShowAllGalleries == "True")
            {

                LoadCategoryGalleries();


            }
            else
            {
                

                // Builds the id list for the query: "3,7" splits into ["3", "7"], becomes "(3,7,"
                // and is trimmed to "(3,7". An empty setting yields "(" and the trim leaves an
                // empty string.
                var strGalleryToShow = myappSettings.NGGalleriesToShow.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                var strGalleryToShowFinal = "(";
                foreach (var strTemp in strGalleryToShow)
                {
                    strGalleryToShowFinal = strGalleryToShowFinal + strTemp + ",";
                }
                strGalleryToShowFinal = strGalleryToShowFinal.Substring(0, strGalleryToShowFinal.Length - 1);

                dsGalleriesToShow.Clear();
                // Result is filtered by permissions for the current UserId and sorted by the
                // nested sorting settings.
                dsGalleriesToShow = DataAcess.SelectGalleryListWithPermissions(PortalId, ModuleId, strGalleryToShowFinal, myappSettings.NestedSorting, myappSettings.NestedSortingAscType,UserId, localecode);
            
            
                dlNestedCategory.RepeatColumns = NGColumns;
                // Pages over the first table's default view. The current page comes from
                // gvNestedPaging so a rebind keeps the nested pager's position.
                objNestedPageSource.DataSource = dsGalleriesToShow.Tables[0].DefaultView;
                objNestedPageSource.PageSize = NGCategoryItems;
                gvNestedPaging.PageSize = NGCategoryItems;
                this.objNestedPageSource.CurrentPageIndex = this.gvNestedPaging.PageIndex;
                objNestedPageSource.AllowPaging = true;
                // Bind the DataSource
                dlNestedCategory.DataSource = objNestedPageSource;
                dlNestedCategory.DataBind();

                // The GridView is bound to the whole DataSet so its pager counts all rows with the
                // same page size as the data list.
                gvNestedPaging.DataSource = dsGalleriesToShow;
                gvNestedPaging.DataBind();

                // The paging grid is made visible only when there is more than one page. Example:
                // 250 galleries with 100 per page give 3 pages.
                if (objNestedPageSource.PageCount > 1)
                {
                    pnlNestedGalleries.Visible = true;
                    gvNestedPaging.Visible = true;
                }
            }




                // int.Parse needs ViewState CurrentlyShownGalleryID to hold an integer string; a
                // missing value or one that is not a number throws here.
                var intcat = DataAcess.SelectCategoryId(PortalId, int.Parse((string)this.ViewState["CurrentlyShownGalleryID"]));

                var dstemp = DataAcess.SelectLocalizedCategoryTitleDescription(PortalId, intcat, localecode);

                // Uses the second column of the first row as the breadcrumb text; an empty result
                // throws on Rows[0].
                lbBCTOPGallery.Text = dstemp.Tables[0].Rows[0].ItemArray[1].ToString();
                lblBCGallery.Text = "";

                // Shows the nested list and hides the table gallery along with both back-button
                // panels.
                pnlNestedGalleries.Visible = true;
                pnlTGDisplay.Visible = false;

                pnlNestedGalleryBack.Visible = false;
                pnlNestedGalleryBackTop.Visible = false;
        }

        /// <summary>
        /// Only the "GalDetail" command is handled: it opens the clicked gallery and decides which
        /// upload and approve links appear.
        /// </summary>
        protected void dlNestedCategory_ItemCommand(Object source, DataListCommandEventArgs e)
        {

            if (e.CommandName == "GalDetail")
            {
                // The gallery id comes from the hidden field inside the clicked item's template
                // and is stored in ViewState and hfNestedOpen for later postbacks.
                HiddenField hfGalleryID = (HiddenField)e.Item.FindControl("hf_NestedGalleryID_Sub");

                this.ViewState["OpenedGalleryID"] = hfGalleryID.Value; 
                this.ViewState["Category"] = hfGalleryID.Value;
                hfNestedOpen.Value = hfGalleryID.Value;

                var dsedittable = DataAcess.GetUploadRoles(PortalId, ModuleId);
                var strDisplayEditRoles = "";
                // Joins the upload role names into a comma-terminated list, e.g.
                // "Editors,Uploaders,", for PortalSecurity.IsInRoles.
                foreach (DataRow drDataEdit in dsedittable.Tables[0].Rows)
                {
                    strDisplayEditRoles = strDisplayEditRoles + drDataEdit.ItemArray[0].ToString() + ",";
                }


                // With user upload disabled, both the upload and approve links are hidden whatever
                // the roles.
                if (myappSettings.EbnableUserUpload == "True")
                {
                    if (PortalSecurity.IsInRoles(strDisplayEditRoles))
                    {
                        // Path-style parameters for the upload control. Splitting on ',' yields a
                        // one-element array unless the gallery id holds a comma.
                        var strEditUrl = "/mid/" + ModuleId.ToString() + "/linkcontrol/" + ModuleId.ToString() + "/CatID/" + this.ViewState["OpenedGalleryID"];
                        hlUploadQuerstr.Visible = true;
                        CanUpload = true;
                        string[] UploadParams = strEditUrl.Split(',');
                        hlUploadQuerstr.HRef = DotNetNuke.Common.Globals.NavigateURL("", UploadParams);
                    }
                    else
                    {
                        hlUploadQuerstr.Visible = false;
                        CanUpload = false;
                    }
                }
                else
                {
                    CanUpload = false;
                    hlUploadQuerstr.Visible = false;
                    hlApproveMedia.Visible = false;
                }

                dsedittable.Dispose();

            // Errors while checking approval roles are swallowed so the gallery is still bound
            // below.
            try
            {
            if (myappSettings.ApproveMedia == "True")
            {

                var dsApproveTable = DataAcess.GetApproveRoles(ModuleId);
                var strDisplayApproveRoles = "";
                foreach (DataRow drDataEdit in dsApproveTable.Tables[0].Rows)
                {
                    strDisplayApproveRoles = strDisplayApproveRoles + drDataEdit.ItemArray[0].ToString() + ",";
                }

                // The approve link is shown to the approval roles or to portal administrators; it
                // is not hidden here when neither matches.
                if (PortalSecurity.IsInRoles(strDisplayApproveRoles) || UserInfo.IsInRole(PortalSettings.AdministratorRoleName))
                {
                    hlApproveMedia.Visible = true;
                    hlApproveMedia.HRef = LanraVex.Modules.LanraVexGallery.Common.General.GetNoSkinUrl(TabId, ModuleId, "LinkCtl", new List<string> { "mid/" + ModuleId.ToString(), "CatID/" + this.ViewState["OpenedGalleryID"], "LinkCtl/" + ModuleId.ToString() });
                }

                dsApproveTable.Dispose();

            }
            }
            catch (Exception)
            {

            }


            // Binds the opened gallery after the link visibility and ViewState ids are set, since
            // the binding reads them.
            BindTableGallery();
            }

        }

        /// <summary>
        /// Breadcrumb click returning to the top gallery list. It follows btnBack_Click but leaves
        /// GalleryID unchanged, does not exclude a single-space key, and does not rebuild the
        /// breadcrumb text.
        /// </summary>
        protected void lbBCTOPGallery_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["mid"] == Convert.ToString(ModuleId) && Request.QueryString["GalID"] != null)
            {
                var SecQS = "";
                foreach (string item in Request.QueryString.Keys)
                {
                    if (item != null && !StringHelpers.IsXSSAttack(item))
                    {
                        if (item.ToLowerInvariant() != "ctl" && item.ToLowerInvariant() != "mid" && item.ToLowerInvariant() != "action" && item.ToLowerInvariant() != "callback")
                        {
                            var val = Request.QueryString[item];
                            if (!StringHelpers.IsXSSAttack(val))
                            {
                                SecQS = SecQS + item + "=" + val + "&";
                            }
                        }
                    }
                }
                var strValue2 = SecQS.Split("&".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // Redirects to the tab with the filtered query pairs; the example under
                // btnBack_Click applies here as well.
                UrlHelpers.Redirect(Response, DotNetNuke.Common.Globals.NavigateURL(TabId, "", strValue2));

            }

            // Resets the open gallery marker and both page indexes so the list starts from its
            // first page.
            hfNestedOpen.Value = "0";
            this.ViewState["CUrrentPageIndex"] = "0";


            objPageSource.CurrentPageIndex = 0;
            gvTGPagination.PageIndex = 0;

            if (myappSettings.NGShowAllGalleries == "True")
            {

                LoadCategoryGalleries();


            }
            else
            {

                // Same id-list construction as in btnBack_Click: "3,7" becomes "(3,7".
                var strGalleryToShow = myappSettings.NGGalleriesToShow.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                var strGalleryToShowFinal = "(";
                foreach (var strTemp in strGalleryToShow)
                {
                    strGalleryToShowFinal = strGalleryToShowFinal + strTemp + ",";
                }
                strGalleryToShowFinal = strGalleryToShowFinal.Substring(0, strGalleryToShowFinal.Length - 1);


                var dsbind = DataAcess.SelectGalleryListWithPermissions(PortalId, ModuleId, strGalleryToShowFinal, myappSettings.NestedSorting,myappSettings.NestedSortingAscType,UserId, localecode);


                dlNestedCategory.RepeatColumns = NGColumns;
                objNestedPageSource.DataSource = dsbind.Tables[0].DefaultView;
                objNestedPageSource.PageSize = NGCategoryItems;
                gvNestedPaging.PageSize = NGCategoryItems;
                this.objNestedPageSource.CurrentPageIndex = this.gvNestedPaging.PageIndex;
                objNestedPageSource.AllowPaging = true;
                // Bind the DataSource
                dlNestedCategory.DataSource = objNestedPageSource;
                dlNestedCategory.DataBind();

                gvNestedPaging.DataSource = dsbind;
                gvNestedPaging.DataBind();
                // The DataSet is disposed after binding and then stored in dsGalleriesToShow, the
                // field gvNestedPaging_PageIndexChanging pages over.
                dsbind.Dispose();

                dsGalleriesToShow= dsbind;

                if (objNestedPageSource.PageCount > 1)
                {
                    pnlNestedGalleries.Visible = true;
                    gvNestedPaging.Visible = true;
                }

            }
                // Clears the gallery part of the breadcrumb and switches back to the nested list
                // panels.
                lblBCGallery.Text = "";

                pnlNestedGalleries.Visible = true;
                pnlTGDisplay.Visible = false;

                pnlNestedGalleryBack.Visible = false;
                pnlNestedGalleryBackTop.Visible = false;


        }

        /// <summary>
        /// Moves the nested list to e.NewPageIndex by rebinding both the data list and the paging
        /// grid from dsGalleriesToShow, which must hold at least one table.
        /// </summary>
        protected void gvNestedPaging_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            var pagingTable = dsGalleriesToShow;
            objNestedPageSource.DataSource = pagingTable.Tables[0].DefaultView;
            this.objNestedPageSource.PageSize = NGCategoryItems;
            this.objNestedPageSource.CurrentPageIndex = e.NewPageIndex;
            objNestedPageSource.AllowPaging = true;

            dlNestedCategory.DataSource = objNestedPageSource;
            dlNestedCategory.DataBind();

            gvNestedPaging.DataSource = pagingTable ;
            // Setting PageIndex before DataBind lets the grid's pager show the new page.
            gvNestedPaging.PageIndex = e.NewPageIndex;
            gvNestedPaging.DataBind();
            // Disposes the same DataSet that dsGalleriesToShow refers to, after both controls are
            // bound.
            pagingTable.Dispose();
        }

        protected void gvNestedPaging_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void gvTGPagination_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Storing the new index is what moves a manually bound GridView;
            // gvTGPagination_PageIndexChanged then reads it.
            this.gvTGPagination.PageIndex = e.NewPageIndex;
            // Mono's GridView raises PageIndexChanged only when it is bound through DataSourceID
            if (Type.GetType("Mono.Runtime") != null)
            {
                gvTGPagination_PageIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Re-registers the unloading UpdatePanel with the page's ScriptManager through a
        /// non-public method found by reflection.
        /// </summary>
        protected void UpdatePanel_Unload(object sender, EventArgs e)
        {
            // Matches on the last dot-separated part of the name so an explicitly implemented
            // interface method also matches; First() throws if no such method exists.
            var methodInfo = typeof(ScriptManager)
                .GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(m => m.Name.Split('.').Last() == "RegisterUpdatePanel")
                .First();

            // sender as UpdatePanel passes null when the sender is not an UpdatePanel.
            methodInfo.Invoke(ScriptManager.GetCurrent(Page), new Object[] { sender as UpdatePanel });
        }

        [XmlRoot(ElementName = "GallerySettings")]
        public partial class GalSettings
        {
            /// <summary>
            /// Each field backs one XML element of the GallerySettings document; every setting,
            /// flags included, is held as a string.
            /// </summary>
            private string galleryId;

            private string categoryId;

            private string displayType;

            private string lightboxTitle;

            private string lightBoxSSAP;

            private string integrateBlog;

            private string queryString;

            private string showTitle;

            private string showDescription;

            private string openMediaUrl;

            private string newWindow;

            private string randomizeMedia;

            private string ngShowAllGalleries;

            private string smartCrop;

            private string tgSmartResize;

            private string ngGalResizeProportionally;

            private string approveMedia;

            private string enableUserUpload;

            private string lightBoxSlideShowInterval;

            private string jQueryNoConflictValue;

            private string mediaSorting;

            private string mediaSortingAscType;

            private string rolesToUpload;

            private string showEnterUrl;

            private string displayControl;

            private string uploadResize;

            private string uploadResizeWidth;

            private string uploadResizeHeight;

            private string includejQuery;

            private string overrideJquery;

            private string version;

            private string downloadRoles;

            private string useViewAsDownload;

            private string portfolioMenuType;

            private string portfolioAutoHideArrows;

            private string portfolioDisplayTitle;

            private string portfolioShowArrows;

            private string lightboxFullscreenTheme;

            private string lightboxFullscreenShowNavigation;

            private string lightboxShowPrint;

            private string lightboxShowEmail;

            private string lbNestedBackButtonPos;

            private string showTwitter;

            private string showFacebook;

            private string showGooglePlus;

            private string socialSharingButtons;

            private string nestedSorting;

            private string nestedSortingAscType;

            /// <summary>
            /// Only field with a default: a settings document without a JpegQuality element leaves
            /// it at "high", since the serializer assigns only elements that are present.
            /// </summary>
            private string jpegQuality = "high";

            private string ssImageWidth;

            private string ssImageHeight;

            private string ssThumbImageWidth;

            private string ssThumbImageHeight;

            private string ssAutoSlide;

            private string ssAutoSlidePause;

            private string ssAutoSlideRandom;

            private string ssAutoStartRandom;

            private string ssCssFile;

            private string overlayPosition;

            private string overlaySize;

            private string overlayOpacity;

            private string overlayTextColor;

            private string overlayColor;

            private string thumbnailPosition;

            private string transitionInterval;

            private string transitionSpeed;

            private string showPanel;

            private string filmStrip;

            private string filmStripSize;

            private string borderSize;

            private string borderColor;

            private string pagingVisible;

            private string ssTnProportionally;

            private string tgColumns;

            private string tgImageWidth;

            private string tgImageHeight;

            private string tgItemsPerPage;

            private string tgCssFile;

            private string lightboxDescription;

            private string displayNestedGalleries;

            private string nestedCategory;

            private string ngColumns;

            private string ngGalleriesToShow;

            private string ngCategoriesToShow;

            private string ngShowAllCategories;

            private string ngListOfCategories;

            private string ngCategoryColumns;

            private string ngCatShowName;

            private string ngCatShowdescription;

            private string preloaderType;

            private string ngThumbWidth;

            private string ngThumbHeight;

            private string lightboxSocialSharing;

            private string embed;

            private string vgColumns;

            private string vgNumOfColumns;

            private string vgCssFile;

            private string mainGallery;

            private string vgSkin;

            private string infoButton;

            private string startPhoto;

            private string initialVolume;

            private string allowFullscreen;

            private string agNumberOfColumns;

            private string audioVolume;

            private string audioPlayOnLoad;

            private string tooltipPosition;

            private string targetPosition;

            private string showEffect;

            private string showEffectDuration;

            private string hideEffect;

            private string hideEffectDuration;

            private string tooltipBorder;

            private string tooltipRadius;

            private string tooltipTheme;

            private string fixedResponsiveLayoutTypeSelect;

            private string lightboxSelection;

            private string enableWebpImages;

            private string webpImageQuality;

            /// <summary>
            /// Public parameterless constructor, which XmlSerializer needs to create the object
            /// before filling its properties.
            /// </summary>
            public GalSettings()
            {

            }

            [XmlElement(ElementName = "JpegQuality")]
            public string JpegQuality
            {
                get
                {
                    return this.jpegQuality;
                }

                set
                {
                    this.jpegQuality = value;
                }
            }

            [XmlElement(ElementName = "LightboxSelection")]
            public string LightboxSelection
            {
                get
                {
                    return this.lightboxSelection;
                }

                set
                {
                    this.lightboxSelection = value;
                }
            }

            [XmlElement(ElementName = "FixedResponsiveLayoutTypeSelect")]
            public string FixedResponsiveLayoutTypeSelect
            {
                get
                {
                    return this.fixedResponsiveLayoutTypeSelect;
                }

                set
                {
                    this.fixedResponsiveLayoutTypeSelect = value;
                }
            }

            /// <summary>
            /// The element name starts with a lowercase "j", and the property reads the field
            /// jQueryNoConflictValue.
            /// </summary>
            [XmlElement(ElementName = "jQueryNoConflict")]
            public string jQueryNoConflict
            {
                get
                {
                    return this.jQueryNoConflictValue;
                }

                set
                {
                    this.jQueryNoConflictValue = value;
                }
            }

            /// <summary>
            /// btnBack_Click overwrites this with the GalID query value, which may be null.
            /// </summary>
            [XmlElement(ElementName = "GalleryID")]
            public string GalleryID
            {
                get
                {
                    return this.galleryId;
                }

                set
                {
                    this.galleryId = value;
                }
            }

            /// <summary>
            /// Passed with NestedSorting to the gallery list query to order the nested galleries.
            /// </summary>
            [XmlElement(ElementName = "NestedSortingAscType")]
            public string NestedSortingAscType
            {
                get
                {
                    return this.nestedSortingAscType;
                }

                set
                {
                    this.nestedSortingAscType = value;
                }
            }

            [XmlElement(ElementName = "NestedSorting")]
            public string NestedSorting
            {
                get
                {
                    return this.nestedSorting;
                }

                set
                {
                    this.nestedSorting = value;
                }
            }

            /// <summary>
            /// Holds the social sharing buttons setting as one string; no splitting is done here.
            /// </summary>
            [XmlElement(ElementName = "SocialSharingButtons")]
            public string SocialSharingButtons
            {
                get
                {
                    return this.socialSharingButtons;
                }

                set
                {
                    this.socialSharingButtons = value;
                }
            }

            [XmlElement(ElementName = "ShowTwitter")]
            public string ShowTwitter
            {
                get
                {
                    return this.showTwitter;
                }

                set
                {
                    this.showTwitter = value;
                }
            }

            [XmlElement(ElementName = "ShowGooglePlus")]
            public string ShowGooglePlus
            {
                get
                {
                    return this.showGooglePlus;
                }

                set
                {
                    this.showGooglePlus = value;
                }
            }

            [XmlElement(ElementName = "ShowFacebook")]
            public string ShowFacebook
            {
                get
                {
                    return this.showFacebook;
                }

                set
                {
                    this.showFacebook = value;
                }
            }

            /// <summary>
            /// Stored as a string like the other settings; nothing here reads it.
            /// </summary>
            [XmlElement(ElementName = "OpenMediaUrl")]
            public string OpenMediaUrl
            {
                get
                {
                    return this.openMediaUrl;
                }

                set
                {
                    this.openMediaUrl = value;
                }
            }

            [XmlElement(ElementName = "PortfolioMenuType")]
            public string PortfolioMenuType
            {
                get
                {
                    return this.portfolioMenuType;
                }

                set
                {
                    this.portfolioMenuType = value;
                }
            }

            [XmlElement(ElementName = "PortfolioShowArrows")]
            public string PortfolioShowArrows
            {
                get
                {
                    return this.portfolioShowArrows;
                }

                set
                {
                    this.portfolioShowArrows = value;
                }
            }

            [XmlElement(ElementName = "PortfolioAutoHideArrows")]
            public string PortfolioAutoHideArrows
            {
                get
                {
                    return this.portfolioAutoHideArrows;
                }

                set
                {
                    this.portfolioAutoHideArrows = value;
                }
            }

            [XmlElement(ElementName = "PortfolioDisplayTitle")]
            public string PortfolioDisplayTitle
            {
                get
                {
                    return this.portfolioDisplayTitle;
                }

                set
                {
                    this.portfolioDisplayTitle = value;
                }
            }

            /// <summary>
            /// The XML element name uses a lowercase "b", unlike the field; XmlSerializer matches
            /// names case-sensitively, so stored XML must use this spelling.
            /// </summary>
            [XmlElement(ElementName = "LbNestedbackButtonPos")]
            public string LbNestedbackButtonPos
            {
                get
                {
                    return this.lbNestedBackButtonPos;
                }

                set
                {
                    this.lbNestedBackButtonPos = value;
                }
            }

            /// <summary>
            /// Fullscreen lightbox theme name, stored verbatim from the settings XML.
            /// </summary>
            [XmlElement(ElementName = "LightboxFullscreenTheme")]
            public string LightboxFullscreenTheme
            {
                get
                {
                    return this.lightboxFullscreenTheme;
                }

                set
                {
                    this.lightboxFullscreenTheme = value;
                }
            }
        }
    }
}
