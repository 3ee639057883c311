/*
 * Supplies per-item helpers for a gallery slide display. Boolean checks choose which image, video
 * player, title, description, caption class or download link to show. String builders produce link
 * targets, rel groups, lightbox sizes and video dimensions read from embed HTML. A thumbnail
 * resolver builds a gallery's cover thumbnail path and creates the file when it is missing. Most
 * helpers read the shared myappSettings object and the flags isHTML5, MovInFlash and
 * UseFlowPlayer; Getidname keeps state in ViewState and a field between calls, so its calls work
 * in pairs.
 */
namespace LanraVex.Modules.LanraVexGallery

{
    using System;

    using System.Data;

    using System.Web.UI.WebControls;

    using System.Web;

    using System.Drawing;

    using System.IO;


    using System.Text;

    using DotNetNuke.Security;

    using DotNetNuke.Framework;


    using System.Text.RegularExpressions;

    public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : DotNetNuke.Entities.Modules.PortalModuleBase

    {

        #region Local functions

        /// <summary>
        /// Registers the AJAX script manager and a startup call to registerPM() only when
        /// DotNetNuke reports AJAX as installed; otherwise it does nothing.
        /// </summary>
        protected string SetupSSValues()

        {



            if (DotNetNuke.Framework.AJAX.IsInstalled())

            {

                DotNetNuke.Framework.AJAX.RegisterScriptManager();

                // The key is the module ID plus a fixed suffix, and ScriptManager registers one
                // script per type and key, so repeated calls for the same module add the script
                // once while two modules on a page each get their own. The final true wraps the
                // call in script tags.
                System.Web.UI.ScriptManager.RegisterStartupScript(pnlTGDisplay, pnlTGDisplay.GetType(),

                            base.ModuleId.ToString() + "inv43f3rtrytr", "registerPM();", true);

            }

                       

            // Always returns an empty string, so emitting the result adds no text.
            return "";

            

        }

        /// <summary>
        /// The download link shows only when showDownloadLink is set and either the hi-res value is
        /// long enough or the view image is used as the download.
        /// </summary>
        protected bool GetDownloadVisible(object oHiresImage)
        {
            if (showDownloadLink)
            {
                // Length over 10 counts as a real hi-res path: an empty or DBNull value ("") or a
                // short string like "none" fails unless UseViewAsDownload is exactly "true".
                if (oHiresImage.ToString().Length > 10 || myappSettings.UseViewAsDownload == "true")
                {

                        return true;

                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the web path of a gallery's cover thumbnail, built from the portal home
        /// directory, "Gallery", module ID, display type and gallery ID, from the first image row
        /// that DataAcess returns. If the file is missing it copies a module-level thumb or
        /// generates one from the source image, then returns the path either way.
        /// </summary>
        protected string GetGalleryThumbPath(object objGalleryID)

        {



         

            string returnPath = "";

            string returnPath2 = "";

            if (objGalleryID != null && objGalleryID != DBNull.Value)

            {

                // int.Parse sits outside the try, so a non-numeric gallery ID throws to the caller
                // instead of returning "".
                DataSet GalDS = DataAcess.GetImagesFromGalleryTop1(PortalId, int.Parse(objGalleryID.ToString()));

                // Any exception inside, such as an empty table or a missing source image, is
                // swallowed and the method returns returnPath as far as it got, which is "" if the
                // failure came before it was set.
                try

                {

                    // With WebP support the expected thumb keeps the stored file name but swaps
                    // its extension for .png; otherwise the stored name from column 13 is used as
                    // is.
                    if (isWebpSupported)

                    {

                        returnPath = PortalSettings.HomeDirectory.ToString() + @"Gallery\" + base.ModuleId + @"\" + myappSettings.DisplayType + @"\" + objGalleryID.ToString() + @"\thumb\" + Path.GetFileNameWithoutExtension(GalDS.Tables[0].Rows[0].ItemArray[13].ToString()) + @".png";

                    }

                    else

                    {

                        returnPath = PortalSettings.HomeDirectory.ToString() + @"Gallery\" + base.ModuleId + @"\" + myappSettings.DisplayType + @"\" + objGalleryID.ToString() + @"\thumb\" + GalDS.Tables[0].Rows[0].ItemArray[13].ToString();

                    }



                    // Server.MapPath turns the web path into a disk path; an existing thumb
                    // returns at once without regenerating.
                    if (File.Exists(Server.MapPath(returnPath)))

                    {

                        GalDS.Dispose();

                        return returnPath;

                    }

                    else

                    {

                        // The fallback looks in the display type's shared thumb folder, one level
                        // above the gallery ID folder, using the unchanged stored file name.
                        returnPath2 = PortalSettings.HomeDirectory.ToString() + @"Gallery\" + base.ModuleId + @"\" + myappSettings.DisplayType + @"\thumb\" + GalDS.Tables[0].Rows[0].ItemArray[13].ToString();



                        if (File.Exists(Server.MapPath(returnPath2)))

                        {

                            // Copying into the gallery's own folder means the next call finds the
                            // file at the first check.
                            File.Copy(Server.MapPath(returnPath2), Server.MapPath(returnPath));

                        }

                        else

                        {

                            // The source image is read from column 9, or from column 8 for rows
                            // whose column 11 reads VIMEO.
                            int NormalImg = 9;

                            if (GalDS.Tables[0].Rows[0].ItemArray[11].ToString() == "VIMEO")

                            {

                                NormalImg = 8;

                            }

                            // The using statement's body is the whole if/else below, so this
                            // bitmap stays open while the thumbnail calls run and is disposed
                            // after them; a missing or unreadable source throws here and lands in
                            // the empty catch.
                            using (Bitmap picForResize = new Bitmap(Server.MapPath(GalDS.Tables[0].Rows[0].ItemArray[NormalImg].ToString())))

                            if (myappSettings.NGGalResizeProportionally == "True")

                            {

                                // When NGGalResizeProportionally is exactly "True" the thumb comes
                                // from SmartResizeAndCrop with the NG thumb width and height, a
                                // target folder of column 4 plus "\thumb\", JPEG quality, false
                                // and 95.
                                ImageCreation.SmartResizeAndCrop(PortalSettings.HomeDirectoryMapPath,

                                    PortalSettings.HomeDirectory,

                                    Server.MapPath(GalDS.Tables[0].Rows[0].ItemArray[NormalImg].ToString()),

                                    base.ModuleId,

                                    myappSettings.DisplayType,

                                    int.Parse(myappSettings.NGThumbWidth),

                                    int.Parse(myappSettings.NGThumbHeight),

                                    (GalDS.Tables[0].Rows[0].ItemArray[4].ToString()) + @"\thumb\",

                                    Convert.ToInt32(myappSettings.JpegQuality),

                                    false,

                                    95);

                                // A second pass with true and the WebpImageQuality setting runs
                                // only when EnableWebpImages is exactly "true".
                                if (myappSettings.EnableWebpImages == "true")

                                {

                                    ImageCreation.SmartResizeAndCrop(PortalSettings.HomeDirectoryMapPath,

                                        PortalSettings.HomeDirectory,

                                        Server.MapPath(GalDS.Tables[0].Rows[0].ItemArray[NormalImg].ToString()),

                                        base.ModuleId,

                                        myappSettings.DisplayType,

                                        int.Parse(myappSettings.NGThumbWidth),

                                        int.Parse(myappSettings.NGThumbHeight),

                                        (GalDS.Tables[0].Rows[0].ItemArray[4].ToString()) + @"\thumb\",

                                        Convert.ToInt32(myappSettings.JpegQuality),

                                        true,

                                        Convert.ToInt32(myappSettings.WebpImageQuality));

                                }

                            }

                            else

                            {

                                // Otherwise GenerateViewerThumb gets the same arguments, again
                                // followed by a WebP pass when enabled.
                                ImageCreation.GenerateViewerThumb(PortalSettings.HomeDirectoryMapPath,

                                    PortalSettings.HomeDirectory,

                                    Server.MapPath(GalDS.Tables[0].Rows[0].ItemArray[NormalImg].ToString()),

                                    base.ModuleId,

                                    myappSettings.DisplayType,

                                    int.Parse(myappSettings.NGThumbWidth),

                                    int.Parse(myappSettings.NGThumbHeight),

                                    (GalDS.Tables[0].Rows[0].ItemArray[4].ToString()) + @"\thumb\",

                                    Convert.ToInt32(myappSettings.JpegQuality),

                                    false,

                                    95);
                                if (myappSettings.EnableWebpImages == "true")
                                {
                                    ImageCreation.GenerateViewerThumb(PortalSettings.HomeDirectoryMapPath,

                                        PortalSettings.HomeDirectory,

                                        Server.MapPath(GalDS.Tables[0].Rows[0].ItemArray[NormalImg].ToString()),

                                        base.ModuleId,

                                        myappSettings.DisplayType,

                                        int.Parse(myappSettings.NGThumbWidth),

                                        int.Parse(myappSettings.NGThumbHeight),

                                        (GalDS.Tables[0].Rows[0].ItemArray[4].ToString()) + @"\thumb\",

                                        Convert.ToInt32(myappSettings.JpegQuality),

                                        true,

                                        Convert.ToInt32(myappSettings.WebpImageQuality));
                                }

                            }

                        }

                        // returnPath is returned whether or not the copy or generation left a file
                        // at it.
                        GalDS.Dispose();

                        return returnPath;

                    }



                }

                catch (Exception)

                {

                }

            }

            // Reached with "" when the gallery ID is null or DBNull, or after a swallowed
            // exception.
            return returnPath;

        }

        /// <summary>
        /// Returns the media URL when OpenMediaUrl is "true" and the URL is non-empty; DBNull gives
        /// "", so a DBNull URL falls back to the file name.
        /// </summary>
        protected string LinkOrLightbox(object oFilename, object oMediaUrl, object oPictureID)
        {


            if (myappSettings.OpenMediaUrl == "true" && !string.IsNullOrEmpty(oMediaUrl.ToString()))
            {
                return oMediaUrl.ToString();
            }
            else
            {
                return oFilename.ToString();
            }

        }

        /// <summary>
        /// Only the Lightbox4 selection gets a group name, e.g. "group412" for module 412, and only
        /// when media URLs open or there is no file name; every other case returns "".
        /// </summary>
        protected string RelLink(object oFilename)
        {
            string returnRelLink = "";
            if (myappSettings.LightboxSelection == "Lightbox4")
            {
                if (myappSettings.OpenMediaUrl == "true" || string.IsNullOrEmpty(oFilename.ToString()))
                {
                    returnRelLink = "group" + base.ModuleId.ToString();
                }
                return returnRelLink;
            }
           
                return returnRelLink;
            

        }

        
        /// <summary>
        /// When OpenMediaUrl is "true" gives e.g. "group412nolight" for module 412, so these links
        /// form a separate group from RelLink's "group412"; otherwise "".
        /// </summary>
        protected string RelLinkSecond()

        {



            string returnRelLink = "";

            if (myappSettings.OpenMediaUrl == "true" )

            {

                returnRelLink = @"group" + base.ModuleId.ToString() + "nolight";

            }





            return returnRelLink;

        }
        
        /// <summary>
        /// Same condition as RelLink but for any lightbox selection and with a "groupcp" prefix,
        /// e.g. "groupcp412".
        /// </summary>
        protected string RelLink2(object oFilename)

        {



            string returnRelLink = "";

            if (myappSettings.OpenMediaUrl == "true" || string.IsNullOrEmpty(oFilename.ToString()))

            {

                returnRelLink = @"groupcp" + base.ModuleId.ToString();

            }





            return returnRelLink;

        }



        /// <summary>
        /// Returns the whole attribute text, not just the value, so it can be written straight into
        /// a tag.
        /// </summary>
        protected string TargetWin()
        {

            string returnTarget = "";

            if (myappSettings.NewWindow == "true")
            {

                returnTarget = @"target='_blank'";

            }
            else
            {
                returnTarget = @"target='_self'";
            }



            return returnTarget;

        }



        /// <summary>
        /// Convert.ToBoolean returns false for a null string, so an unset ViewState entry, or one
        /// that is not a string, reads as false; "True" or "false" parse in any case, and other
        /// text throws FormatException.
        /// </summary>
        protected bool ShowMainGal()

        {

            return Convert.ToBoolean(ViewState["GetMain"] as string);

        }



        /// <summary>
        /// True when the item's media type equals DisplayWhat, except that "Img" is hidden under
        /// HTML5; null or DBNull always gives false.
        /// </summary>
        protected bool ToDisplay(string DisplayWhat, object o)

        {

            if (o != null && o != DBNull.Value)

            {

                string ss = o.ToString();



                if (DisplayWhat == ss)

                {

                    if (isHTML5 && DisplayWhat == "Img")

                    {

                        return false;

                    }

                    return true;

                }

            }

            return false;

        }

        /// <summary>
        /// Unlike ToDisplay there is no null check; DBNull reads as "" and so matches only an empty
        /// DisplayWhat.
        /// </summary>
        protected bool ShowHTML5Player(string DisplayWhat, object o)

        {

            string ss = o.ToString();



            if (DisplayWhat == ss && isHTML5)

            {

                return true;

            }

            return false;

        }



        /// <summary>
        /// Non-HTML5 counterpart of the next method: YouTube and Vimeo items are refused outright
        /// when MovInFlash is on and HTML5 is off; otherwise a matching type shows only when HTML5
        /// is off.
        /// </summary>
        protected bool ToDisplayVideoFlashMov(string DisplayWhat, object o, object objFE)
        {
            if (MovInFlash)
            {
                if (objFE.ToString() == "YOUTUBE" || objFE.ToString() == "VIMEO")
                {
                    if (!isHTML5)
                    {
                        return false;
                    }

                }
            }

            if (o != null && o != DBNull.Value)
            {
                string ss = o.ToString();



                if (DisplayWhat == ss)
                {
                    if (!isHTML5)
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Mirror of ToDisplayVideoFlashMov: the YouTube and Vimeo refusal applies under HTML5, and
        /// a matching type shows only when HTML5 is on.
        /// </summary>
        protected bool ToDisplayVideoFlashMovHtml5(string DisplayWhat, object o, object objFE)
        {
            if (MovInFlash)
            {
                if (objFE.ToString() == "YOUTUBE" || objFE.ToString() == "VIMEO")
                {
                    if (isHTML5)
                    {
                        return false;
                    }

                }
            }

            if (o != null && o != DBNull.Value)
            {
                string ss = o.ToString();



                if (DisplayWhat == ss)
                {
                    if (isHTML5)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
     

        /// <summary>
        /// Shows for non-HTML5 pages when the type matches, or for YouTube and Vimeo when
        /// MovInFlash is on.
        /// </summary>
        protected bool ToDisplayVideo(string DisplayWhat, object o, object objFE)
        {
            if (o != null && o != DBNull.Value)
            {
                string ss = o.ToString();



                // && binds tighter than ||, so this reads as an exact match or the pair
                // DisplayWhat "Vid" with stored "movflv": asking for "Vid" also accepts movflv
                // items.
                if (DisplayWhat == ss || DisplayWhat == "Vid" && ss == "movflv")
                {
                    if (!isHTML5)
                    {
                        return true;
                    }

                }
            }



            if (MovInFlash)
            {
                if (objFE.ToString() == "YOUTUBE" || objFE.ToString() == "VIMEO")
                {
                    if (!isHTML5)
                    {
                        return true;
                    }

                }
            }

            return false;
        }
        

        /// <summary>
        /// Same tests as ToDisplayVideo with a player choice added: the "Flow" caller wins when
        /// UseFlowPlayer is set and the "Flash" caller when it is not, so of two calls with those
        /// names exactly one returns true, and any other player name never does.
        /// </summary>
        protected bool ToDisplayVideoFlow(string DisplayWhat, object o, object objFE, string player)
        {
            if (o != null && o != DBNull.Value)
            {
                string ss = o.ToString();



                if (DisplayWhat == ss || DisplayWhat == "Vid" && ss == "movflv")
                {
                    if (!isHTML5)
                    {


                        if (UseFlowPlayer && player == "Flow")
                        {
                            return true;
                        }
                        else if (!UseFlowPlayer && player == "Flash")
                        {
                            return true;
                        }
                    }
                }
            }

            if (MovInFlash)
            {
                if (objFE.ToString() == "YOUTUBE" || objFE.ToString() == "VIMEO")
                {
                    if (!isHTML5)
                    {
                        if (UseFlowPlayer && player == "Flow")
                        {
                            return true;
                        }
                        else if (!UseFlowPlayer && player == "Flash")
                        {
                            return true;
                        }

                    }

                }
            }

            return false;
        }

     /// <summary>
     /// HTML5 counterpart of ToDisplayVideo, without the "Vid"/"movflv" pairing: only an exact type
     /// match, or YouTube and Vimeo with MovInFlash on, shows when HTML5 is on.
     /// </summary>
     protected bool ToDisplayHtml5Video(string DisplayWhat, object o, object objFE)

        {

            if (o != null && o != DBNull.Value)

            {

                string ss = o.ToString();



                if (DisplayWhat == ss )

                {

                    if (isHTML5)

                    {

                        return true;

                    }

                }

            }



            if (MovInFlash)

            {

                if (objFE.ToString() == "YOUTUBE" || objFE.ToString() == "VIMEO")

                {

                    if (isHTML5)

                    {

                        return true;

                    }



                }

            }



            



            return false;

        }



     /// <summary>
     /// For "Vid" items builds width and height attribute text from the embed code with padding of
     /// 10 and 30; other types return "".
     /// </summary>
     protected string RepNames(object vidType, object embedCode)

     {

         string returnThing = "";

         string vt = vidType.ToString();

         string heightfin = GetVideoHeight(vidType, embedCode);

         string widthfin = GetVideoWidth(vidType, embedCode);



         if (vt == "Vid")

         {

             // Example: an embed with width="640" height="360" gives width="650" height="390,
             // ending without a quote after the height number. A width of "100%" becomes 100 after
             // GetVideoWidth drops the percent, so 110; non-numeric values make int.Parse throw.
             int width = int.Parse(widthfin) + 10;

             int height = int.Parse(heightfin) + 30;

             returnThing = @"width=""" + width.ToString() + @""" height=""" + height.ToString();

         }

         return returnThing;

     }







     /// <summary>
     /// Same as RepNames but pads both sizes by 5, e.g. 640 by 360 becomes 645 by 365.
     /// </summary>
     protected string RepNamesFlow(object vidType, object embedCode)

     {

         string returnThing = "";

         string vt = vidType.ToString();

         string heightfin = GetVideoHeight(vidType, embedCode);

         string widthfin = GetVideoWidth(vidType, embedCode);



         if (vt == "Vid")

         {

             int width = int.Parse(widthfin) + 5;

             int height = int.Parse(heightfin) + 5;

             returnThing = @"width=""" + width.ToString() + @""" height=""" + height.ToString();

         }

         return returnThing;

     }

     /// <summary>
     /// Fills in zero sizes in "Vid" embed code so the player gets a usable size; other types
     /// return "".
     /// </summary>
     protected string RepVidNames(object vidType, object embedCode)
     {

         string returnThing = "";

         string vt = vidType.ToString();

         string ec = embedCode.ToString();

         if (vt == "Vid")
         {
             // Each Replace acts on its exact text: width="0" becomes 640, and the pair
             // width="100%" height="0" becomes 640 by 480. The first replace cannot touch the pair
             // because its width is "100%", not "0".
             returnThing = ec.Replace(@"width=""0""", @"width=""640""");

             returnThing = returnThing.Replace(@"width=""100%"" height=""0""", @"width=""640"" height=""480""");

         }

         return returnThing;

     }



    /// <summary>
    /// For "Vid" items reads the first width attribute value from the embed code; other types
    /// return "".
    /// </summary>
    protected string GetVideoWidth(object vidType, object embedCode)
    {

        string returnThing = "";

        string vt = vidType.ToString();

        string ec = embedCode.ToString();

        if (vt == "Vid")

        {

            // 7 is the length of width=" so the cut starts at the value; the next quote ends it,
            // e.g. width="560" gives "560".
            returnThing = ec.Substring(ec.IndexOf(@"width=""") + 7);
            returnThing = returnThing.Substring(0, returnThing.IndexOf(@""""));

            if (returnThing.Contains("%"))

            {

                // A percent width keeps only the number before the sign, e.g. "100%" gives "100".
                returnThing = returnThing.Substring(0, returnThing.IndexOf("%"));

            }







        }

        return returnThing;

    }



    /// <summary>
    /// Reads the first height attribute value the same way; 8 is the length of height=". Unlike the
    /// width, a percent sign is kept.
    /// </summary>
    protected string GetVideoHeight(object vidType, object embedCode)
    {

        string returnThing = "";

        string vt = vidType.ToString();

        string ec = embedCode.ToString();

        if (vt == "Vid")

        {

            returnThing = ec.Substring(ec.IndexOf(@"height=""") + 8);
            returnThing = returnThing.Substring(0, returnThing.IndexOf(@""""));

        }

        return returnThing;

    }









        /// <summary>
        /// Shows when the title is present and showMediaTitle is set; an empty string still passes,
        /// unlike NGTitleToDisplay.
        /// </summary>
        protected bool TitleToDisplay(object oTitle)

        {

           

            if (oTitle != null && oTitle != DBNull.Value && showMediaTitle)

            {

               

                    return true;



            }

            return false;

        }



        /// <summary>
        /// Requires NGShowName and a non-empty name.
        /// </summary>
        protected bool NGTitleToDisplay(object o)

        {

            if (o != null && o != DBNull.Value && NGShowName)

            {

                string st = o.ToString();

                if (st.Length > 0)

                { return true; }



            }

            return false;

        }





        /// <summary>
        /// Same rule as TitleToDisplay for the description and showMediaDescription: empty text
        /// still passes.
        /// </summary>
        protected bool DescriptionToDisplay(object oDescription)

        {

            if (oDescription != null && oDescription != DBNull.Value && showMediaDescription)

            {

                return true;



            }

            return false;

        }



        /// <summary>
        /// Requires NGShowdescription and a non-empty description.
        /// </summary>
        protected bool NGDescriptionToDisplay(object o)

        {

            if (o != null && o != DBNull.Value && NGShowdescription)

            {

                string st = o.ToString();

                if (st.Length > 0)

                { return true; }



            }

            return false;

        }



        /// <summary>
        /// Returns the "infocaption" class when there is any caption text to show, otherwise "".
        /// </summary>
        protected string TitleClass(object oTitle, object oDescription)
        {

            // Reads as (title shown and non-empty) or (description non-empty and shown); DBNull
            // reads as "".
            if (showMediaTitle && !string.IsNullOrEmpty(oTitle.ToString())

                || (!string.IsNullOrEmpty(oDescription.ToString()) && showMediaDescription))

            {

                return "infocaption";

            }

            else

            {

                return "";

            }

        }



        /// <summary>
        /// Gives "infocaption" for a non-empty name with NGShowName, a non-empty description with
        /// NGShowdescription, or GalleryInfo; none of these is checked when o is null or DBNull,
        /// which always gives "".
        /// </summary>
        protected string NGTitleClass(object o, object o2)
        {

            if (o != null && o != DBNull.Value)

            {

                string st = o.ToString();

                string st2 = o2.ToString();

                if (st.Length > 0 && NGShowName)

                { return "infocaption"; }

                else if (st2.Length > 0 && NGShowdescription)

                {

                    return "infocaption";

                }

                else if (GalleryInfo)

                {

                    return "infocaption";

                }



            }

            return "";

        }



        /// <summary>
        /// Builds the opening of a rel size hint from the embed code's width and height, e.g.
        /// rel="{ width:560, height:315 with no closing brace or quote; "" when sizes cannot be
        /// found outside the "Vid" and "movflv" types.
        /// </summary>
        protected string GetLightBoxSize(object info, object embedCode)

        {

            string returnThing = "";

            string infoo = info.ToString();

            if (embedCode.ToString().Contains(@"width=""0""") && embedCode.ToString().Contains(@"height=""0"""))

            {

                returnThing = @"";

            }

            // The embed code is HTML-decoded first, so encoded text like &quot; becomes a real
            // quote before the attribute search.
            string decodedEmbed = Server.HtmlDecode(embedCode.ToString());

            // The "Vid" and "movflv" branches do the same parsing; only other types run inside a
            // try that turns a failed parse into "".
            if (info != null && info != DBNull.Value && infoo == "Vid")

            {

                decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"width=""") + 7);

                string widthfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                // The height search starts after the width value because decodedEmbed was already
                // cut there, so a height placed before the width in the embed is not found.
                decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"height=""") + 8);

                string heightfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                returnThing = @"rel=""{ width:" + widthfin + @", height:" + heightfin;

            }

            else if (info != null && info != DBNull.Value && infoo == "movflv")
            {
                decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"width=""") + 7);

                string widthfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"height=""") + 8);

                string heightfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                returnThing = @"rel=""{ width:" + widthfin + @", height:" + heightfin;

            }

            else

            {

                try

                {

                    decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"width=""") + 7);

                    string widthfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                    decodedEmbed = decodedEmbed.Substring(decodedEmbed.IndexOf(@"height=""") + 8);

                    string heightfin = decodedEmbed.Substring(0, decodedEmbed.IndexOf(@""""));

                    returnThing = @"rel=""{ width:" + widthfin + @", height:" + heightfin;

                }

                catch

                {

                }

            }



            return returnThing;

        }



        /// <summary>
        /// Adds a space after each "$" and removes every Environment.NewLine sequence, e.g. "Price
        /// $5" plus a line break and "each" becomes "Price $ 5each"; a lone line break of another
        /// form stays.
        /// </summary>
        protected string GetDescription(object Descp)

        {

            string description1 = Descp.ToString().Replace("$", "$ ");

            string description2 = description1.Replace(Environment.NewLine, string.Empty);



            return description2;

           

        }



        /// <summary>
        /// Gives plain text only when InfoButton is exactly "0", otherwise "".
        /// </summary>
        protected string GetDescription2(object Descp)

        {



            string returnType = "";



            string description1 = Descp.ToString().Replace("$", "$ ");





            if (myappSettings.InfoButton == "0")
            {
                string description2 = description1.Replace(Environment.NewLine, string.Empty);

                returnType = Server.HtmlDecode(description2);

                // Tags are removed after decoding, so encoded markup is stripped too; the lazy
                // pattern ends each match at the first ">" and can span line feeds. Example:
                // "&lt;b&gt;Hi&lt;/b&gt; $5" becomes "Hi $ 5".
                returnType = Regex.Replace(returnType, @"<(.|\n)*?>", string.Empty);



                return returnType;

            }

            return returnType;



        }



        /// <summary>
        /// Returns the description with "$" spaced only when showLightboxDescription is set; unlike
        /// the other two variants it keeps line breaks and HTML.
        /// </summary>
        protected string GetDescription3(object Descp, object oPictureID)

        {



            string returnType = "";





            if (showLightboxDescription)
            {

                returnType = Descp.ToString().Replace("$", "$ ");



                return returnType;

            }

            return returnType;



        }







        /// <summary>
        /// Calls alternate: a call with idnameGenerated false makes a new id, stores it in
        /// ViewState and sets the flag, and the next call clears the flag and returns the stored
        /// id. Two consecutive calls therefore get the same id, e.g. "KQZMBTRAPX3" twice, and the
        /// third makes a new one.
        /// </summary>
        protected string Getidname()

        {

            if (idnameGenerated == false)

            {



                StringBuilder builder = new StringBuilder();



                Random random = new Random();

                for (int i = 0; i < 10; i++)

                {

                    char ch;



                    // NextDouble is in [0, 1), so 26 times it plus 65 floors to 65 through 90, the
                    // codes of the letters A to Z.
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));



                    builder.Append(ch);

                }

                // The rising counter suffix keeps ids distinct even when two generations draw the
                // same ten letters.
                IdnameCounter++;

                ViewState["idname"] = builder.ToString() + IdnameCounter.ToString();

                idnameGenerated = true;

                return builder.ToString() + IdnameCounter.ToString();

            }

            else

                idnameGenerated = false;

            // This is the second call of a pair; it returns the id that the first call stored.
            return ViewState["idname"] as string;



        }



        /// <summary>
        /// Gives a fresh non-negative random number as text on every call, with no pairing or
        /// stored state; seeding from a new GUID's hash keeps instances made in quick succession
        /// from sharing a seed.
        /// </summary>
        protected string Getidname2()

        {



            Random rnd = new Random(Guid.NewGuid().GetHashCode());



            return rnd.Next().ToString();



        }

        /// <summary>
        /// Compares the module's ShowAudit setting with "True" exactly, case included; a missing
        /// setting reads as null and gives false.
        /// </summary>
        protected bool DisplayAudit()

        {

            if ((string)Settings[DataAcess.LanraVexGallerySetting.ShowAudit.ToString()] == "True")

            {

               return true;

            }

            return false;

        }

        #endregion



        protected void Page_Init()

        {

        }

    }



}
