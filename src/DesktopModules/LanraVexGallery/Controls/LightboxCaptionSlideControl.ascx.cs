/*
 * Builds a paged media gallery with lightbox captions, and optionally a grid of nested galleries.
 * BindTableGallery picks the gallery to show from a hidden field or ViewState, loads its media
 * rows and adds computed display columns to each one. It then binds the rows to a paged DataList
 * and sets the title, description and breadcrumb labels. The nested-gallery binders fill a second
 * paged list, from a comma-separated setting or from the current category. State carries across
 * postbacks in ViewState keys, and BindTableGallery must run first because it sets
 * CurrentlyShownGalleryID, which the other binders parse. The Next and Prev handlers rebind the
 * already loaded dsImages one page forward or back, and OnPreRender registers the stylesheets and
 * scripts that the current settings call for.
 */
namespace LanraVex.Modules.LanraVexGallery
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using DotNetNuke.Common;
    using DotNetNuke.Entities.Modules;
    using DotNetNuke.Framework;

    using LanraVex.Modules.LanraVexGallery.Common;

    public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : PortalModuleBase
    {
        protected override void OnPreRender(EventArgs e)
        {
            // Every asset path below is built the same way: Replace removes the control's file
            // name from ControlPath if it appears there, so each relative asset path resolves
            // against the control's folder.
            var objResourceManager = new ResourceManager(this.Page);
            // The shared html.css is registered only in HTML5 mode, and it is registered before
            // the caption stylesheet.
            if (isHTML5)
            {
                objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "css/html.css");
            }
            // The caption stylesheet is always registered, and the two theme files after it come
            // from settings values taken as they stand.
            objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "css/Caption/LightboxCaptionSlideControl.css");
            //Load theme of the table gallery
            objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "css/Themes/" + myappSettings.TGCSSFile);
            //Load Lightbox fullscreen theme
            objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "css/Themes/" + myappSettings.LightboxFullscreenTheme);

            //Loading the flvplayer
            if (loadFlwPlayer5)
            {
                // The media player stylesheet and script are registered together only when
                // loadFlwPlayer5 is set.
                objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/mediaelement5/mediaelementplayer.min.css");
                objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/mediaelement5/mediaelement-and-player.min.js");
            }

            //Loading the audio player
            if (loadAudioJS)
            {
                // Only a stylesheet is registered for the audio player; no script is registered
                // for it here.
                objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/amazingaudiojs/audio-light.min.css");
            }

            //Loading the Tooltip scripts and css
            if (ShowToolTips)
            {
                // The tooltip stylesheet and jQuery plugin script are registered only when
                // ShowToolTips is true.
                objResourceManager.RegisterStyleSheet(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/tooltipster_css/tooltipster.css");
                objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/js/jquery.tooltipster.min.js");
            }

            //Loading the lightbox fullscreen scripts
            if (LightboxShowFullscreen)
            {
                objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/js/fullScreen.js");
            }

            //Loading the HTML5 scripts
            if (isHTML5)
            {
                // The HTML5 front-end script is loaded under the same isHTML5 flag as the html.css
                // stylesheet above.
                objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "vendor/html/js/NGFrontErnt.js");
            }

            //Loading the js for Lightbox and Nested Gallery
            objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "js/netboxapp-lb-vers.js");
            // These three gallery scripts are always registered, and they come after any optional
            // vendor scripts.
            objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "js/behavior.js");
            objResourceManager.RegisterScript(base.ControlPath.Replace("LightboxCaptionSlideControl.ascx", "") + "js/CaptionSlide.js");
            // This assignment runs last, after all asset registration.
            jQuery = edsJquery.jQVersion;
        }

        #region DataHandling

        /// <summary>
        /// Fills the nested-gallery DataList and its pager from the gallery ids listed in the
        /// NGGalleriesToShow setting. ViewState CurrentlyShownGalleryID must already be set,
        /// because int.Parse of a missing value throws.
        /// </summary>
        private void BindNestedGalleriesFromSettings()
        {
            // The previous contents are cleared before the field is replaced by the new query
            // result.
            dsGalleriesToShow.Clear();

            // Empty entries are dropped. For example, "3,,x, 7" gives "3", "x" and " 7", and only
            // 3 and 7 parse as numbers after trimming.
            string[] strGalleries = myappSettings.NGGalleriesToShow.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string whereGalleries = " (";

            foreach (string gallery in strGalleries)
            {
                int galleryId;
                if (int.TryParse(gallery.Trim(), out galleryId))
                {
                    whereGalleries = whereGalleries + galleryId + ",";
                }
            }
            // This removes the last character, which is the trailing comma when at least one id
            // parsed. With 3 and 7 the text becomes " (3,7". If no id parses, it removes the "("
            // instead and leaves a single space.
            whereGalleries = whereGalleries.Substring(0, whereGalleries.Length - 1);

            dsGalleriesToShow = DataAcess.SelectGalleryListWithPermissions(PortalId, base.ModuleId, whereGalleries, myappSettings.NestedSorting, myappSettings.NestedSortingAscType, UserId, localecode);

            // The breadcrumb's top text comes from the category of the gallery currently shown,
            // and is taken from column 1 of the first row.
            int intCatID = DataAcess.SelectCategoryId(PortalId, int.Parse(ViewState["CurrentlyShownGalleryID"] as string));
            DataSet dsCat = DataAcess.SelectLocalizedCategoryTitleDescription(PortalId, intCatID, localecode);
            lbBCTOPGallery.Text = dsCat.Tables[0].Rows[0].ItemArray[1].ToString();
            dlNestedCategory.RepeatColumns = NGColumns;
            objNestedPageSource.DataSource = dsGalleriesToShow.Tables[0].DefaultView;
            objNestedPageSource.PageSize = NGCategoryItems;
            // The page index is taken from the pager GridView, so the DataList shows the same page
            // that the pager has selected.
            objNestedPageSource.CurrentPageIndex = gvNestedPaging.PageIndex;
            objNestedPageSource.AllowPaging = true;
            dlNestedCategory.DataSource = objNestedPageSource;
            dlNestedCategory.DataBind();

            gvNestedPaging.PageSize = NGCategoryItems;
            // The pager is bound to the full DataSet with the same page size, and it is used only
            // for its page count and index.
            gvNestedPaging.DataSource = dsGalleriesToShow;
            gvNestedPaging.DataBind();

            // The pager is only ever made visible here, never hidden, so if it was visible before
            // it stays visible even with a single page.
            if (objNestedPageSource.PageCount > 1)
            {
                gvNestedPaging.Visible = true;
            }
        }

        /// <summary>
        /// Shows the media gallery panel and binds the media of the current gallery. The same call
        /// adds the computed columns, sets up paging, and fills the title, description and
        /// breadcrumb labels.
        /// </summary>
        private void BindTableGallery()
        {
            pnlNestedGalleries.Visible = false;
            pnlTGDisplay.Visible = true;

            // A non-empty hidden field means a nested gallery was opened on the client, and that
            // choice overrides the gallery kept in ViewState.
            if (hfNestedOpen.Value != "")
            {
                //Set ViewState value to currently viewed gallery
                ViewState["CurrentGalleryID"] = hfNestedOpen.Value;

                //Set Gallery Settings Id to currently viewed gallery
                myappSettings.GalleryID = hfNestedOpen.Value;
            }

            //Set hidden field value
            hfNestedOpen.Value = ViewState["CurrentGalleryID"] as string;

            // This records which gallery is actually on screen. The category lookups below and in
            // the nested-gallery binders read it.
            ViewState["CurrentlyShownGalleryID"] = ViewState["CurrentGalleryID"] as string;

            dsImages = DataAcess.GetLocalizedMediaWithPermissions(PortalId, int.Parse(ViewState["CurrentGalleryID"] as string), Convert.ToBoolean(myappSettings.RandomizeMedia), myappSettings.MediaSorting, myappSettings.MediaSortingAscType, localecode, UserId);

            // The computed columns are added only if they are missing, since Columns.Add of an
            // existing name throws. Columns added without a type hold strings, and the three typed
            // as Boolean take true or false.
            if (!dsImages.Tables[0].Columns.Contains("Lightbox"))
            {
                dsImages.Tables[0].Columns.Add("Lightbox");
                dsImages.Tables[0].Columns.Add("LightboximageDownload");
                dsImages.Tables[0].Columns.Add("Target");
                dsImages.Tables[0].Columns.Add("LightboxNestedURL");
                dsImages.Tables[0].Columns.Add("Description3");
                dsImages.Tables[0].Columns.Add("PicText");
                dsImages.Tables[0].Columns.Add("ImageLink");
                dsImages.Tables[0].Columns.Add("Thumb");
                dsImages.Tables[0].Columns.Add("ShowTitles");
                dsImages.Tables[0].Columns.Add("showMediaTitle", Type.GetType("System.Boolean"));
                dsImages.Tables[0].Columns.Add("ShowDescription");
                dsImages.Tables[0].Columns.Add("ShowDescriptions", Type.GetType("System.Boolean"));
                dsImages.Tables[0].Columns.Add("hImgDownURL");
                dsImages.Tables[0].Columns.Add("hImgDownVisible", Type.GetType("System.Boolean"));
                dsImages.Tables[0].Columns.Add("FacebookButtonExt");
                dsImages.Tables[0].Columns.Add("GPlusButtonExt");
                dsImages.Tables[0].Columns.Add("TwitButtonExt");
                dsImages.Tables[0].Columns.Add("ItemOrder");
            }

            // ItemOrder is a zero-based position across the whole result set, not within a page.
            // Three rows get 0, 1 and 2.
            int itemOrder = 0;
            foreach (DataRow myImg in dsImages.Tables[0].Rows)
            {
                myImg["Lightbox"] = LinkOrLightbox(myImg["DestinationItemId"], myImg["ItemId"], myImg["ItemType"]);
                myImg["LightboximageDownload"] = GetLighboxImageDownURL(myImg["ImageDownload"], myImg["DestinationItemId"]);
                myImg["Target"] = TargetWin();
                myImg["LightboxNestedURL"] = GetLighboxNestedURL();
                myImg["Description3"] = GetDescription3(myImg["Description"], myImg["ItemType"]);
                myImg["PicText"] = RelLink(myImg["ItemId"]);
                myImg["ImageLink"] = GetThumbPath(myImg["ImageUrl"], myImg["ItemType"]);
                myImg["Thumb"] = Common.MediaMethods.GetAlt(myImg["Title"].ToString(), myImg["ItemId"].ToString());

                // When neither titles nor descriptions are shown, the marker class hides the whole
                // text box area for that item.
                if (showMediaTitle || showMediaDescription)
                {
                    myImg["ShowTitles"] = TitleClass(myImg["Title"], myImg["Description"]);
                }
                else
                {
                    myImg["ShowTitles"] = "noTxtboxContent"; //hide whole titles - descriptions area
                }
                if (showMediaTitle)
                {
                    myImg["Title"] = myImg["Title"].ToString();
                    myImg["showMediaTitle"] = TitleToDisplay(myImg["Title"]);
                }
                else
                {
                    // Hidden titles are blanked in the row itself, so any template reading Title
                    // renders nothing.
                    myImg["Title"] = "";
                    myImg["showMediaTitle"] = false;
                }
                if (showMediaDescription)
                {
                    myImg["ShowDescription"] = myImg["Description"].ToString();
                    myImg["ShowDescriptions"] = DescriptionToDisplay(myImg["Description"]);
                }
                else
                {
                    myImg["ShowDescription"] = "";
                    myImg["ShowDescriptions"] = false;
                }

                myImg["hImgDownURL"] = GetImageDownURL(myImg["ImageDownload"], myImg["DestinationItemId"]);

                myImg["hImgDownVisible"] = GetDownloadVisible(myImg["ImageDownload"]);

                // The setting is compared as the exact string "True". Any other value leaves the
                // three button columns empty.
                if (myappSettings.SocialSharingButtons == "True")
                {
                    myImg["FacebookButtonExt"] = GetFacbookIframeLikeButton(myImg["ItemType"]);
                    myImg["GPlusButtonExt"] = GetGooglePlusButton(myImg["ItemType"]);
                    myImg["TwitButtonExt"] = GetTwitterButton(myImg["ItemType"]);
                }

                myImg["ItemOrder"] = itemOrder;
                itemOrder = itemOrder + 1;
            }

            // Column count and page size come from string settings through int.Parse, so a value
            // that is not a number throws here.
            dlTableGallery.RepeatColumns = int.Parse(myappSettings.TGColumns);
            objPageSource.DataSource = dsImages.Tables[0].DefaultView;
            objPageSource.AllowPaging = true;
            objPageSource.PageSize = int.Parse(myappSettings.TGItemsPerPage);
            dlTableGallery.DataSource = objPageSource;
            gvTGPagination.PageSize = int.Parse(myappSettings.TGItemsPerPage);

            gvTGPagination.Width = dlTableGallery.Width;

            if (objPageSource.Count > int.Parse(myappSettings.TGItemsPerPage))
            {
                btnNext.Enabled = true;
            }

            // The page index is restored from ViewState, and it defaults to "0" on the first bind
            // of a session's ViewState.
            objPageSource.CurrentPageIndex = 0;
            if (ViewState["CUrrentPageIndex"] == null)
            {
                ViewState["CUrrentPageIndex"] = "0";
                objPageSource.CurrentPageIndex = 0;
            }
            else
            {
                objPageSource.CurrentPageIndex = Convert.ToInt32(ViewState["CUrrentPageIndex"] as string);
            }
            dlTableGallery.DataBind();

            //Paging
            gvTGPagination.DataSource = dsImages;
            // The pager is bound to the whole DataSet so that its page count matches that of the
            // PagedDataSource.
            gvTGPagination.DataBind();

            btnPrev.Enabled = !objPageSource.IsFirstPage;
            btnNext.Enabled = !objPageSource.IsLastPage;
            // With a single page both buttons are hidden, not just disabled.
            if (objPageSource.PageCount < 2)
            {
                btnNext.Visible = false;
                btnPrev.Visible = false;
            }
            // In the result row, column 1 is used as the gallery title and column 2 as its
            // description. The query uses myappSettings.GalleryID, which the hidden-field branch
            // above may have just changed.
            DataSet dsTitles = DataAcess.SelectLocalizedGalleryTitleDescription(PortalId, Convert.ToInt32(myappSettings.GalleryID), localecode);
            if (myappSettings.ShowDescription == "True" || myappSettings.ShowTitle == "True")
            {
                if (myappSettings.ShowDescription == "True")
                {
                    lblTGDescription.Visible = true;
                    lblTGDescription.Text = dsTitles.Tables[0].Rows[0].ItemArray[2].ToString();
                }
                else
                {
                    lblTGDescription.Visible = false;
                }

                if (myappSettings.ShowTitle == "True")
                {
                    lblTGTitle.Visible = true;
                    lblTGTitle.Text = dsTitles.Tables[0].Rows[0].ItemArray[1].ToString();
                }
                else
                {
                    lblTGTitle.Visible = false;
                }
            }

            //local categories - for lightbox nested galleries only!
            if (myappSettings.DisplayNestedGalleries == "True")
            {
                // CatID is stored here for LoadCategoryGalleries. When nested galleries are off,
                // CatID is never set, and Convert.ToInt32 of null gives 0 there.
                int intCatID = DataAcess.SelectCategoryId(PortalId, int.Parse(ViewState["CurrentlyShownGalleryID"] as string));
                ViewState["CatID"] = intCatID;
                DataSet dsCat = DataAcess.SelectLocalizedCategoryTitleDescription(PortalId, intCatID, localecode);
                lbBCTOPGallery.Text = dsCat.Tables[0].Rows[0].ItemArray[1].ToString();
                dsCat.Dispose();
                lblBCGallery.Text = dsTitles.Tables[0].Rows[0].ItemArray[1].ToString();
                // The breadcrumb links back to the current gallery through gid and mid query
                // parameters.
                lblBCGallery.NavigateUrl = Globals.NavigateURL(string.Empty, new[] { "gid=" + ViewState["CurrentGalleryID"], "mid=" + ModuleId.ToString() });

                // Values other than back, top and both leave all four panels with their previous
                // visibility.
                switch (myappSettings.LbNestedbackButtonPos)
                {
                    case "back":
                        pnlNestedGalleryBack.Visible = true;
                        pnlNestedGalleryBackBottom.Visible = true;
                        pnlTopButton.Visible = false;
                        pnlNestedGalleryBackTop.Visible = false;

                        break;
                    case "top":
                        pnlNestedGalleryBack.Visible = false;
                        pnlNestedGalleryBackBottom.Visible = false;
                        pnlTopButton.Visible = true;
                        pnlNestedGalleryBackTop.Visible = true;

                        break;
                    case "both":
                        pnlNestedGalleryBack.Visible = true;
                        pnlNestedGalleryBackBottom.Visible = true;
                        pnlTopButton.Visible = true;
                        pnlNestedGalleryBackTop.Visible = true;

                        break;
                }
            }
            else //no nested Galleries
            {
                pnlBreadCrumb.Visible = false;
            }
            dsTitles.Dispose();
        }

        /// <summary>
        /// Rebinds the nested-gallery list with every gallery in the category stored in ViewState
        /// CatID, with its sort settings and preview images.
        /// </summary>
        private void LoadCategoryGalleries()
        {
            dsGalleriesToShow.Clear();
            dsGalleriesToShow = DataAcess.GetCatGalleriesWithSortingAndImage(Convert.ToInt32(ViewState["CatID"]), myappSettings.NestedSorting, myappSettings.NestedSortingAscType, localecode);
            dlNestedCategory.RepeatColumns = NGColumns;
            objNestedPageSource.DataSource = dsGalleriesToShow.Tables[0].DefaultView;
            objNestedPageSource.PageSize = NGCategoryItems;
            gvNestedPaging.PageSize = NGCategoryItems;

            // As in BindNestedGalleriesFromSettings, the list page follows the pager's PageIndex.
            objNestedPageSource.CurrentPageIndex = gvNestedPaging.PageIndex;
            objNestedPageSource.AllowPaging = true;
            dlNestedCategory.DataSource = objNestedPageSource;
            dlNestedCategory.DataBind();

            // The panel and pager are made visible, and the pager is bound, only when more than
            // one page exists.
            if (objNestedPageSource.PageCount > 1)
            {
                pnlNestedGalleries.Visible = true;
                gvNestedPaging.Visible = true;
                gvNestedPaging.DataSource = dsGalleriesToShow;
                gvNestedPaging.DataBind();
            }

            int intCatID = DataAcess.SelectCategoryId(PortalId, int.Parse(ViewState["CurrentlyShownGalleryID"] as string));
            DataSet dsCat = DataAcess.SelectLocalizedCategoryTitleDescription(PortalId, intCatID, localecode);
            lbBCTOPGallery.Text = dsCat.Tables[0].Rows[0].ItemArray[1].ToString();
        }

        #endregion DataHandling

        #region Events

        /// <summary>
        /// The paging table's width is copied from the gallery list, and the slideshow values are
        /// set, once the list has been bound.
        /// </summary>
        protected void dlTableGallery_PreRender(object sender, EventArgs e)
        {
            //Recalculate paging tablewidth
            gvTGPagination.Width = dlTableGallery.Width;

            //Calc Slider slideshow properties
            SetupSSValues();
        }

        /// <summary>
        /// The pager width follows the outer display panel and overrides the DataList width set
        /// earlier.
        /// </summary>
        protected void gvTGPagination_PreRender(object sender, EventArgs e)
        {
            gvTGPagination.Width = pnlTGDisplay.Width;
        }

        /// <summary>
        /// Moves one page forward from the index kept in ViewState and rebinds. dsImages must
        /// already hold the media table, because this handler does not reload it.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                string strCurrentPageIndex = ViewState["CUrrentPageIndex"] as string;

                objPageSource.DataSource = dsImages.Tables[0].DefaultView;
                objPageSource.AllowPaging = true;
                objPageSource.PageSize = int.Parse(myappSettings.TGItemsPerPage);
                objPageSource.CurrentPageIndex = int.Parse(strCurrentPageIndex) + 1;
                // The new index is written back to ViewState before binding, so a later Prev or
                // rebind starts from it.
                ViewState["CUrrentPageIndex"] = objPageSource.CurrentPageIndex.ToString();
                dlTableGallery.DataSource = objPageSource;
                dlTableGallery.RepeatColumns = int.Parse(myappSettings.TGColumns);
                dlTableGallery.DataBind();
                btnNext.Enabled = !objPageSource.IsLastPage;
                btnPrev.Enabled = !objPageSource.IsFirstPage;
                gvTGPagination.PageIndex = objPageSource.CurrentPageIndex;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing page index or a non-numeric setting, is written
                // as text to the response instead of being rethrown.
                Response.Output.Write(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Moves one page back and rebinds, using the same ViewState index and the same preloaded
        /// dsImages as btnNext_Click.
        /// </summary>
        protected void btnPrev_Click(object sender, EventArgs e)
        {
            try
            {
                string strCurrentPageIndex = ViewState["CUrrentPageIndex"] as string;

                objPageSource.DataSource = dsImages.Tables[0].DefaultView;
                objPageSource.PageSize = int.Parse(myappSettings.TGItemsPerPage);
                objPageSource.CurrentPageIndex = 0;
                // The index never drops below zero: "2" becomes 1, while "0" stays 0.
                if (int.Parse(strCurrentPageIndex) > 0)
                {
                    objPageSource.CurrentPageIndex = int.Parse(strCurrentPageIndex) - 1;
                }
                ViewState["CUrrentPageIndex"] = objPageSource.CurrentPageIndex.ToString();
                dlTableGallery.DataSource = objPageSource;
                dlTableGallery.RepeatColumns = int.Parse(myappSettings.TGColumns);
                dlTableGallery.DataBind();
                // The pager's PageIndex is kept in step with the list page.
                gvTGPagination.PageIndex = objPageSource.CurrentPageIndex;
                btnNext.Enabled = !objPageSource.IsLastPage;
                btnPrev.Enabled = !objPageSource.IsFirstPage;
            }
            catch (Exception ex)
            {
                // Errors are handled the same way as in btnNext_Click, by writing the message to
                // the response output.
                Response.Output.Write(ex.Message.ToString());
            }
        }

        #endregion Events
    }
}
