using System;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Summary description for LightboxCaptionSlideControl.
    /// </summary>
    public partial class DesktopModules_LanraVexGallery_Controls_LightboxCaptionSlideControl : DotNetNuke.Entities.Modules.PortalModuleBase
    {
        public partial class GalSettings
        {
            [System.Xml.Serialization.XmlElement("LightboxShowPrint")]
            public string LightboxShowPrint
            {
                get { return extraSetting32; }
                set { extraSetting32 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxShowEmail")]
            public string LightboxShowEmail
            {
                get { return extraSetting33; }
                set { extraSetting33 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxFullscreenShowNavigation")]
            public string LightboxFullscreenShowNavigation
            {
                get { return extraSetting31; }
                set { extraSetting31 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverrideJquery")]
            public string OverrideJquery
            {
                get { return extraSetting27; }
                set { extraSetting27 = value; }
            }
            [System.Xml.Serialization.XmlElement("DownloadRoles")]
            public string DownloadRoles
            {
                get { return downloadRoles; }
                set { downloadRoles = value; }
            }
            [System.Xml.Serialization.XmlElement("UseViewAsDownload")]
            public string UseViewAsDownload
            {
                get { return extraSetting30; }
                set { extraSetting30 = value; }
            }

            [System.Xml.Serialization.XmlElement("RolesToUpload")]
            public string RolesToUpload
            {
                get { return extraSetting20; }
                set { extraSetting20 = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEnterUrl")]
            public string ShowEnterUrl
            {
                get { return extraSetting21; }
                set { extraSetting21 = value; }
            }
            [System.Xml.Serialization.XmlElement("DisplayControl")]
            public string DisplayControl
            {
                get { return displayControl; }
                set { displayControl = value; }
            }
            [System.Xml.Serialization.XmlElement("UploadResize")]
            public string UploadResize
            {
                get { return extraSetting23; }
                set { extraSetting23 = value; }
            }
            [System.Xml.Serialization.XmlElement("UploadResizeWidth")]
            public string UploadResizeWidth
            {
                get { return extraSetting24; }
                set { extraSetting24 = value; }
            }
            [System.Xml.Serialization.XmlElement("UploadResizeHeight")]
            public string UploadResizeHeight
            {
                get { return extraSetting25; }
                set { extraSetting25 = value; }
            }
            [System.Xml.Serialization.XmlElement("IncludejQuery")]
            public string IncludejQuery
            {
                get { return extraSetting26; }
                set { extraSetting26 = value; }
            }
            [System.Xml.Serialization.XmlElement("Version")]
            public string Version
            {
                get { return extraSetting28; }
                set { extraSetting28 = value; }
            }
            [System.Xml.Serialization.XmlElement("NewWindow")]
            public string NewWindow
            {
                get { return extraSetting09; }
                set { extraSetting09 = value; }
            }
            [System.Xml.Serialization.XmlElement("CategoryID")]
            public string CategoryID
            {
                get { return categoryId; }
                set { categoryId = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowPanel")]
            public string ShowPanel
            {
                get { return extraSetting51; }
                set { extraSetting51 = value; }
            }
            [System.Xml.Serialization.XmlElement("FilmStrip")]
            public string FilmStrip
            {
                get { return extraSetting52; }
                set { extraSetting52 = value; }
            }
            [System.Xml.Serialization.XmlElement("ApproveMedia")]
            public string ApproveMedia
            {
                get { return approveMedia; }
                set { approveMedia = value; }
            }
            [System.Xml.Serialization.XmlElement("FilmStripSize")]
            public string FilmStripSize
            {
                get { return extraSetting53; }
                set { extraSetting53 = value; }
            }
            [System.Xml.Serialization.XmlElement("DisplayType")]
            public string DisplayType
            {
                get { return displayType; }
                set { displayType = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxTitle")]
            public string LightboxTitle
            {
                get { return extraSetting03; }
                set { extraSetting03 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightBoxSlideShowInterval")]
            public string LightBoxSlideShowInterval
            {
                get { return extraSetting17; }
                set { extraSetting17 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightBoxSSAP")]
            public string LightBoxSSAP
            {
                get { return extraSetting04; }
                set { extraSetting04 = value; }
            }
            [System.Xml.Serialization.XmlElement("IntegrateBlog")]
            public string IntegrateBlog
            {
                get { return extraSetting05; }
                set { extraSetting05 = value; }
            }
            [System.Xml.Serialization.XmlElement("QueryString")]
            public string QueryString
            {
                get { return extraSetting06; }
                set { extraSetting06 = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowTitle")]
            public string ShowTitle
            {
                get { return extraSetting07; }
                set { extraSetting07 = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowDescription")]
            public string ShowDescription
            {
                get { return extraSetting08; }
                set { extraSetting08 = value; }
            }
            [System.Xml.Serialization.XmlElement("RandomizeMedia")]
            public string RandomizeMedia
            {
                get { return extraSetting10; }
                set { extraSetting10 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSImageWidth")]
            public string SSImageWidth
            {
                get { return extraSetting34; }
                set { extraSetting34 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSImageHeight")]
            public string SSImageHeight
            {
                get { return extraSetting35; }
                set { extraSetting35 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSThumbImageWidth")]
            public string SSThumbImageWidth
            {
                get { return extraSetting36; }
                set { extraSetting36 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSThumbImageHeight")]
            public string SSThumbImageHeight
            {
                get { return extraSetting37; }
                set { extraSetting37 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGSmartResize")]
            public string TGSmartResize
            {
                get { return extraSetting13; }
                set { extraSetting13 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoSlide")]
            public string SSAutoSlide
            {
                get { return extraSetting38; }
                set { extraSetting38 = value; }
            }
            [System.Xml.Serialization.XmlElement("SmartCrop")]
            public string SmartCrop
            {
                get { return extraSetting12; }
                set { extraSetting12 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoSlidePause")]
            public string SSAutoSlidePause
            {
                get { return extraSetting39; }
                set { extraSetting39 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGGalResizeProportionally")]
            public string NGGalResizeProportionally
            {
                get { return extraSetting14; }
                set { extraSetting14 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoSlideRandom")]
            public string SSAutoSlideRandom
            {
                get { return this.extraSetting40; }
                set { this.extraSetting40 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoStartRandom")]
            public string SSAutoStartRandom
            {
                get { return this.extraSetting41; }
                set { this.extraSetting41 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSCSSFile")]
            public string SSCSSFile
            {
                get { return this.extraSetting42; }
                set { this.extraSetting42 = value; }
            }
            [System.Xml.Serialization.XmlElement("SSTNProportionally")]
            public string SSTNProportionally
            {
                get { return this.extraSetting57; }
                set { this.extraSetting57 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlayPosition")]
            public string OverlayPosition
            {
                get { return extraSetting43; }
                set { extraSetting43 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlaySize")]
            public string OverlaySize
            {
                get { return extraSetting44; }
                set { extraSetting44 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlayOpacity")]
            public string OverlayOpacity
            {
                get { return extraSetting45; }
                set { extraSetting45 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlayTextColor")]
            public string OverlayTextColor
            {
                get { return extraSetting46; }
                set { extraSetting46 = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlayColor")]
            public string OverlayColor
            {
                get { return extraSetting47; }
                set { extraSetting47 = value; }
            }
            [System.Xml.Serialization.XmlElement("ThumbnailPosition")]
            public string ThumbnailPosition
            {
                get { return extraSetting48; }
                set { extraSetting48 = value; }
            }
            [System.Xml.Serialization.XmlElement("TransitionInterval")]
            public string TransitionInterval
            {
                get { return extraSetting49; }
                set { extraSetting49 = value; }
            }
            [System.Xml.Serialization.XmlElement("TransitionSpeed")]
            public string TransitionSpeed
            {
                get { return extraSetting50; }
                set { extraSetting50 = value; }
            }
            [System.Xml.Serialization.XmlElement("BorderSize")]
            public string BorderSize
            {
                get { return borderSize; }
                set { borderSize = value; }
            }
            [System.Xml.Serialization.XmlElement("BorderColor")]
            public string BorderColor
            {
                get { return borderColor; }
                set { borderColor = value; }
            }
            [System.Xml.Serialization.XmlElement("PagingVisible")]
            public string PagingVisible
            {
                get { return extraSetting56; }
                set { extraSetting56 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGColumns")]
            public string TGColumns
            {
                get { return this.extraSetting58; }
                set { this.extraSetting58 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGImageWidth")]
            public string TGImageWidth
            {
                get { return this.extraSetting59; }
                set { this.extraSetting59 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGImageHeight")]
            public string TGImageHeight
            {
                get { return this.extraSetting60; }
                set { this.extraSetting60 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGItemsPerPage")]
            public string TGItemsPerPage
            {
                get { return this.extraSetting61; }
                set { this.extraSetting61 = value; }
            }
            [System.Xml.Serialization.XmlElement("TGCSSFile")]
            public string TGCSSFile
            {
                get { return this.extraSetting62; }
                set { this.extraSetting62 = value; }
            }
            [System.Xml.Serialization.XmlElement("DisplayNestedGalleries")]
            public string DisplayNestedGalleries
            {
                get { return this.extraSetting64; }
                set { this.extraSetting64 = value; }
            }
            [System.Xml.Serialization.XmlElement("NestedCategory")]
            public string NestedCategory
            {
                get { return this.extraSetting65; }
                set { this.extraSetting65 = value; }
            }
            [System.Xml.Serialization.XmlElement("PreloaderType")]
            public string PreloaderType
            {
                get { return extraSetting74; }
                set { extraSetting74 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGColumns")]
            public string NGColumns
            {
                get { return this.extraSetting66; }
                set { this.extraSetting66 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCategoryColumns")]
            public string NGCategoryColumns
            {
                get { return this.extraSetting71; }
                set { this.extraSetting71 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGGalleriesToShow")]
            public string NGGalleriesToShow
            {
                get { return this.extraSetting67; }
                set { this.extraSetting67 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGListOfCategories")]
            public string NGListOfCategories
            {
                get { return this.extraSetting70; }
                set { this.extraSetting70 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGShowAllCategories")]
            public string NGShowAllCategories
            {
                get { return this.extraSetting69; }
                set { this.extraSetting69 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxDescription")]
            public string LightboxDescription
            {
                get { return this.extraSetting63; }
                set { this.extraSetting63 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCategoriesToShow")]
            public string NGCategoriesToShow
            {
                get { return this.extraSetting68; }
                set { this.extraSetting68 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCatShowName")]
            public string NGCatShowName
            {
                get { return this.extraSetting72; }
                set { this.extraSetting72 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGThumbWidth")]
            public string NGThumbWidth
            {
                get { return this.extraSetting75; }
                set { this.extraSetting75 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGThumbHeight")]
            public string NGThumbHeight
            {
                get { return this.extraSetting76; }
                set { this.extraSetting76 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCatShowdescription")]
            public string NGCatShowdescription
            {
                get { return this.extraSetting73; }
                set { this.extraSetting73 = value; }
            }
            [System.Xml.Serialization.XmlElement("NGShowAllGalleries")]
            public string NGShowAllGalleries
            {
                get { return this.extraSetting11; }
                set { this.extraSetting11 = value; }
            }
            [System.Xml.Serialization.XmlElement("VGColumns")]
            public string VGColumns
            {
                get { return this.extraSetting79; }
                set { this.extraSetting79 = value; }
            }
            [System.Xml.Serialization.XmlElement("VGNumOfColumns")]
            public string VGNumOfColumns
            {
                get { return this.extraSetting80; }
                set { this.extraSetting80 = value; }
            }
            [System.Xml.Serialization.XmlElement("VGCSSFile")]
            public string VGCSSFile
            {
                get { return this.extraSetting81; }
                set { this.extraSetting81 = value; }
            }
            [System.Xml.Serialization.XmlElement("VGSkin")]
            public string VGSkin
            {
                get { return extraSetting83; }
                set { extraSetting83 = value; }
            }
            [System.Xml.Serialization.XmlElement("InfoButton")]
            public string InfoButton
            {
                get { return extraSetting84; }
                set { extraSetting84 = value; }
            }
            [System.Xml.Serialization.XmlElement("StartPhoto")]
            public string StartPhoto
            {
                get { return extraSetting85; }
                set { extraSetting85 = value; }
            }
            [System.Xml.Serialization.XmlElement("InitialVolume")]
            public string InitialVolume
            {
                get { return extraSetting86; }
                set { extraSetting86 = value; }
            }
            [System.Xml.Serialization.XmlElement("AllowFullscren")]
            public string AllowFullscren
            {
                get { return allowFullscreen; }
                set { allowFullscreen = value; }
            }
            [System.Xml.Serialization.XmlElement("EbnableUserUpload")]
            public string EbnableUserUpload
            {
                get { return enableUserUpload; }
                set { enableUserUpload = value; }
            }
            [System.Xml.Serialization.XmlElement("Embed")]
            public string Embed
            {
                get { return embed; }
                set { embed = value; }
            }
            [System.Xml.Serialization.XmlElement("MainGallery")]
            public string MainGallery
            {
                get { return extraSetting82; }
                set { extraSetting82 = value; }
            }
            [System.Xml.Serialization.XmlElement("AGNumberOfColumns")]
            public string AGNumberOfColumns
            {
                get { return agNumberOfColumns; }
                set { agNumberOfColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("AudioVolume")]
            public string AudioVolume
            {
                get { return audioVolume; }
                set { audioVolume = value; }
            }
            [System.Xml.Serialization.XmlElement("AudioPlayOnLoad")]
            public string AudioPlayOnLoad
            {
                get { return audioPlayOnLoad; }
                set { audioPlayOnLoad = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipPosition")]
            public string TooltipPosition
            {
                get { return extraSetting91; }
                set { extraSetting91 = value; }
            }
            [System.Xml.Serialization.XmlElement("TargetPosition")]
            public string TargetPosition
            {
                get { return extraSetting92; }
                set { extraSetting92 = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEffect")]
            public string ShowEffect
            {
                get { return extraSetting93; }
                set { extraSetting93 = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEffectDuration")]
            public string ShowEffectDuration
            {
                get { return extraSetting94; }
                set { extraSetting94 = value; }
            }
            [System.Xml.Serialization.XmlElement("HideEffect")]
            public string HideEffect
            {
                get { return extraSetting95; }
                set { extraSetting95 = value; }
            }
            [System.Xml.Serialization.XmlElement("HideEffectDuration")]
            public string HideEffectDuration
            {
                get { return extraSetting96; }
                set { extraSetting96 = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipBorder")]
            public string TooltipBorder
            {
                get { return extraSetting97; }
                set { extraSetting97 = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipRadius")]
            public string TooltipRadius
            {
                get { return extraSetting98; }
                set { extraSetting98 = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipTheme")]
            public string TooltipTheme
            {
                get { return extraSetting99; }
                set { extraSetting99 = value; }
            }
            [System.Xml.Serialization.XmlElement("MediaSorting")]
            public string MediaSorting
            {
                get { return extraSetting18; }
                set { extraSetting18 = value; }
            }
            [System.Xml.Serialization.XmlElement("MediaSortingAscType")]
            public string MediaSortingAscType
            {
                get { return extraSetting19; }
                set { extraSetting19 = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxSocialSharing")]
            public string LightboxSocialSharing
            {
                get { return extraSetting77; }
                set { extraSetting77 = value; }
            }

            [System.Xml.Serialization.XmlElement("EnableWebpImages")]
            public string EnableWebpImages
            {
                get { return enableWebpImages; }
                set { enableWebpImages = value; }
            }

            [System.Xml.Serialization.XmlElement("WebpImageQuality")]
            public string WebpImageQuality
            {
                get { return extraSetting101; }
                set { extraSetting101 = value; }
            }

        }

    }
}
