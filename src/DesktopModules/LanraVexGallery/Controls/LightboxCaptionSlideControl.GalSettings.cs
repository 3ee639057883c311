/*
 * Holds gallery module settings as string properties that XmlSerializer reads from and writes to
 * XML, one element per property, named by its XmlElement attribute. Each property passes straight
 * through to a private field. The getter returns the stored text, and the setter stores whatever
 * string it is given, with no parsing, trimming or validation. GalSettings is nested inside the
 * lightbox caption slide control class, so outside code reaches it through that outer type.
 * Because every value is text, numeric, flag-like and list-like settings all travel as strings,
 * and each reader must convert them itself.
 */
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
            /// <summary>
            /// The string in the attribute, not the property name, fixes the element name in stored
            /// XML. Renaming the C# property alone keeps old documents loading. Changing the
            /// attribute text makes existing elements unknown; XmlSerializer skips unknown elements
            /// by default, so on load the setter is never called and the value is lost.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightboxShowPrint")]
            public string LightboxShowPrint
            {
                get { return lightboxShowPrint; }
                set { lightboxShowPrint = value; }
            }
            /// <summary>
            /// When writing, XmlSerializer leaves out a string property whose value is null. When
            /// reading, a missing element means the setter is not called. So a null here
            /// round-trips as an absent element, never as an empty one.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightboxShowEmail")]
            public string LightboxShowEmail
            {
                get { return lightboxShowEmail; }
                set { lightboxShowEmail = value; }
            }
            /// <summary>
            /// An empty element deserializes to an empty string, not to null. Code that checks this
            /// value for null and code that checks it for empty text can therefore reach different
            /// answers for the same stored document.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightboxFullscreenShowNavigation")]
            public string LightboxFullscreenShowNavigation
            {
                get { return lightboxFullscreenShowNavigation; }
                set { lightboxFullscreenShowNavigation = value; }
            }
            /// <summary>
            /// XML element matching is case sensitive. An element spelled overridejquery, or any
            /// other casing than the attribute's, would not bind to this property and would be
            /// skipped on load.
            /// </summary>
            [System.Xml.Serialization.XmlElement("OverrideJquery")]
            public string OverrideJquery
            {
                get { return overrideJquery; }
                set { overrideJquery = value; }
            }
            /// <summary>
            /// The whole value is a single string. If it holds several entries, splitting them is
            /// left to the reader, because the setter keeps separators and surrounding spaces
            /// exactly as given.
            /// </summary>
            [System.Xml.Serialization.XmlElement("DownloadRoles")]
            public string DownloadRoles
            {
                get { return downloadRoles; }
                set { downloadRoles = value; }
            }
            /// <summary>
            /// Flag-like settings are plain text here, so "true", "True" and "1" are three
            /// different stored values. This property does not normalise them, and whichever
            /// comparison a reader uses decides which of them count as set.
            /// </summary>
            [System.Xml.Serialization.XmlElement("UseViewAsDownload")]
            public string UseViewAsDownload
            {
                get { return useViewAsDownload; }
                set { useViewAsDownload = value; }
            }

            /// <summary>
            /// The same rules apply as for DownloadRoles: one string, stored verbatim, with any
            /// splitting or matching left to the code that reads it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("RolesToUpload")]
            public string RolesToUpload
            {
                get { return rolesToUpload; }
                set { rolesToUpload = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEnterUrl")]
            public string ShowEnterUrl
            {
                get { return showEnterUrl; }
                set { showEnterUrl = value; }
            }
            /// <summary>
            /// Any text is accepted and stored. Nothing here checks that the value matches one of a
            /// known set of choices, so an unexpected value only shows up where a reader acts on
            /// it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("DisplayControl")]
            public string DisplayControl
            {
                get { return displayControl; }
                set { displayControl = value; }
            }
            /// <summary>
            /// UploadResize is kept apart from the width and height below. Each is serialized
            /// independently, and nothing in this class ties a flag value to the presence of sizes.
            /// </summary>
            [System.Xml.Serialization.XmlElement("UploadResize")]
            public string UploadResize
            {
                get { return uploadResize; }
                set { uploadResize = value; }
            }
            /// <summary>
            /// Sizes are stored as digits in text. An element holding 800 sets this property to
            /// "800", which a reader must parse to get the number 800. A value like "800px" is
            /// stored unchanged and would fail a plain integer parse.
            /// </summary>
            [System.Xml.Serialization.XmlElement("UploadResizeWidth")]
            public string UploadResizeWidth
            {
                get { return uploadResizeWidth; }
                set { uploadResizeWidth = value; }
            }
            /// <summary>
            /// The height is independent of UploadResizeWidth. Either can be set, empty or missing
            /// on its own, and no ratio between them is kept here.
            /// </summary>
            [System.Xml.Serialization.XmlElement("UploadResizeHeight")]
            public string UploadResizeHeight
            {
                get { return uploadResizeHeight; }
                set { uploadResizeHeight = value; }
            }
            /// <summary>
            /// This is a separate element from OverrideJquery, and each is read and written on its
            /// own. Note the differing capital letters in the two element names, which must stay as
            /// written for stored XML to bind.
            /// </summary>
            [System.Xml.Serialization.XmlElement("IncludejQuery")]
            public string IncludejQuery
            {
                get { return includejQuery; }
                set { includejQuery = value; }
            }
            /// <summary>
            /// Version is just another stored string. Nothing in this class compares it or changes
            /// how the other elements are read based on its value.
            /// </summary>
            [System.Xml.Serialization.XmlElement("Version")]
            public string Version
            {
                get { return version; }
                set { version = value; }
            }
            [System.Xml.Serialization.XmlElement("NewWindow")]
            public string NewWindow
            {
                get { return newWindow; }
                set { newWindow = value; }
            }
            /// <summary>
            /// The element is named CategoryID while the field uses different casing. Only the
            /// attribute text reaches the XML. The identifier is text, so "12" must be parsed
            /// before numeric use.
            /// </summary>
            [System.Xml.Serialization.XmlElement("CategoryID")]
            public string CategoryID
            {
                get { return categoryId; }
                set { categoryId = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowPanel")]
            public string ShowPanel
            {
                get { return showPanel; }
                set { showPanel = value; }
            }
            /// <summary>
            /// FilmStrip and FilmStripSize below are independent elements. A size may be stored
            /// even when the other value is empty, and the reverse.
            /// </summary>
            [System.Xml.Serialization.XmlElement("FilmStrip")]
            public string FilmStrip
            {
                get { return filmStrip; }
                set { filmStrip = value; }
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
                get { return filmStripSize; }
                set { filmStripSize = value; }
            }
            /// <summary>
            /// The display type is free text with no set of allowed values enforced here. Any
            /// string survives a save and load cycle unchanged.
            /// </summary>
            [System.Xml.Serialization.XmlElement("DisplayType")]
            public string DisplayType
            {
                get { return displayType; }
                set { displayType = value; }
            }
            [System.Xml.Serialization.XmlElement("LightboxTitle")]
            public string LightboxTitle
            {
                get { return lightboxTitle; }
                set { lightboxTitle = value; }
            }
            /// <summary>
            /// This element name spells LightBox with a capital B, while nearby ones such as
            /// LightboxTitle do not. Because matching is case sensitive, each must stay exactly as
            /// written.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightBoxSlideShowInterval")]
            public string LightBoxSlideShowInterval
            {
                get { return lightBoxSlideShowInterval; }
                set { lightBoxSlideShowInterval = value; }
            }
            [System.Xml.Serialization.XmlElement("LightBoxSSAP")]
            public string LightBoxSSAP
            {
                get { return lightBoxSSAP; }
                set { lightBoxSSAP = value; }
            }
            /// <summary>
            /// This flag-like value is stored as text, so the same care with casing and spelling of
            /// stored values applies as for the other flag-like settings.
            /// </summary>
            [System.Xml.Serialization.XmlElement("IntegrateBlog")]
            public string IntegrateBlog
            {
                get { return integrateBlog; }
                set { integrateBlog = value; }
            }
            /// <summary>
            /// The text is kept verbatim. Characters such as ampersands are escaped by the XML
            /// writer on save and unescaped on read, so the property gets back exactly the string
            /// that was set.
            /// </summary>
            [System.Xml.Serialization.XmlElement("QueryString")]
            public string QueryString
            {
                get { return queryString; }
                set { queryString = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowTitle")]
            public string ShowTitle
            {
                get { return showTitle; }
                set { showTitle = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowDescription")]
            public string ShowDescription
            {
                get { return showDescription; }
                set { showDescription = value; }
            }
            /// <summary>
            /// Only the stored text lives here. Any ordering or shuffling based on this value
            /// happens wherever a reader interprets it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("RandomizeMedia")]
            public string RandomizeMedia
            {
                get { return randomizeMedia; }
                set { randomizeMedia = value; }
            }
            /// <summary>
            /// The slideshow image and thumbnail sizes in this block are four unrelated strings.
            /// Each is parsed separately by its reader, and no check keeps thumbnails smaller than
            /// images.
            /// </summary>
            [System.Xml.Serialization.XmlElement("SSImageWidth")]
            public string SSImageWidth
            {
                get { return ssImageWidth; }
                set { ssImageWidth = value; }
            }
            [System.Xml.Serialization.XmlElement("SSImageHeight")]
            public string SSImageHeight
            {
                get { return ssImageHeight; }
                set { ssImageHeight = value; }
            }
            [System.Xml.Serialization.XmlElement("SSThumbImageWidth")]
            public string SSThumbImageWidth
            {
                get { return ssThumbImageWidth; }
                set { ssThumbImageWidth = value; }
            }
            [System.Xml.Serialization.XmlElement("SSThumbImageHeight")]
            public string SSThumbImageHeight
            {
                get { return ssThumbImageHeight; }
                set { ssThumbImageHeight = value; }
            }
            [System.Xml.Serialization.XmlElement("TGSmartResize")]
            public string TGSmartResize
            {
                get { return tgSmartResize; }
                set { tgSmartResize = value; }
            }
            /// <summary>
            /// SSAutoSlide and SSAutoSlidePause are separate elements. A pause value is stored even
            /// if the auto-slide value is empty, and nothing here requires one when the other is
            /// set.
            /// </summary>
            [System.Xml.Serialization.XmlElement("SSAutoSlide")]
            public string SSAutoSlide
            {
                get { return ssAutoSlide; }
                set { ssAutoSlide = value; }
            }
            [System.Xml.Serialization.XmlElement("SmartCrop")]
            public string SmartCrop
            {
                get { return smartCrop; }
                set { smartCrop = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoSlidePause")]
            public string SSAutoSlidePause
            {
                get { return ssAutoSlidePause; }
                set { ssAutoSlidePause = value; }
            }
            [System.Xml.Serialization.XmlElement("NGGalResizeProportionally")]
            public string NGGalResizeProportionally
            {
                get { return ngGalResizeProportionally; }
                set { ngGalResizeProportionally = value; }
            }
            /// <summary>
            /// The this. qualifier used by some accessors changes nothing. These properties behave
            /// exactly like the ones that refer to their fields without it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("SSAutoSlideRandom")]
            public string SSAutoSlideRandom
            {
                get { return this.ssAutoSlideRandom; }
                set { this.ssAutoSlideRandom = value; }
            }
            [System.Xml.Serialization.XmlElement("SSAutoStartRandom")]
            public string SSAutoStartRandom
            {
                get { return this.ssAutoStartRandom; }
                set { this.ssAutoStartRandom = value; }
            }
            /// <summary>
            /// The stylesheet reference is stored as given, relative or absolute. Resolving it to a
            /// path or URL is up to the code that reads it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("SSCSSFile")]
            public string SSCSSFile
            {
                get { return this.ssCssFile; }
                set { this.ssCssFile = value; }
            }
            [System.Xml.Serialization.XmlElement("SSTNProportionally")]
            public string SSTNProportionally
            {
                get { return this.ssTnProportionally; }
                set { this.ssTnProportionally = value; }
            }
            /// <summary>
            /// The overlay settings that follow are each stored as text. Position, size, opacity
            /// and colors are separate elements with no shared validation.
            /// </summary>
            [System.Xml.Serialization.XmlElement("OverlayPosition")]
            public string OverlayPosition
            {
                get { return overlayPosition; }
                set { overlayPosition = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlaySize")]
            public string OverlaySize
            {
                get { return overlaySize; }
                set { overlaySize = value; }
            }
            /// <summary>
            /// Opacity stays as written, so "0.5" and "0,5" are different stored values. Which one
            /// parses successfully depends on the culture the reader uses.
            /// </summary>
            [System.Xml.Serialization.XmlElement("OverlayOpacity")]
            public string OverlayOpacity
            {
                get { return overlayOpacity; }
                set { overlayOpacity = value; }
            }
            [System.Xml.Serialization.XmlElement("OverlayTextColor")]
            public string OverlayTextColor
            {
                get { return overlayTextColor; }
                set { overlayTextColor = value; }
            }
            /// <summary>
            /// Colors are kept as given, whether a name or a hex code. A leading hash character is
            /// ordinary text in XML and round-trips unchanged.
            /// </summary>
            [System.Xml.Serialization.XmlElement("OverlayColor")]
            public string OverlayColor
            {
                get { return overlayColor; }
                set { overlayColor = value; }
            }
            [System.Xml.Serialization.XmlElement("ThumbnailPosition")]
            public string ThumbnailPosition
            {
                get { return thumbnailPosition; }
                set { thumbnailPosition = value; }
            }
            /// <summary>
            /// TransitionInterval and TransitionSpeed are independent strings. If a reader treats
            /// them as times, the unit is whatever that reader assumes, since none is stored
            /// alongside the number.
            /// </summary>
            [System.Xml.Serialization.XmlElement("TransitionInterval")]
            public string TransitionInterval
            {
                get { return transitionInterval; }
                set { transitionInterval = value; }
            }
            [System.Xml.Serialization.XmlElement("TransitionSpeed")]
            public string TransitionSpeed
            {
                get { return transitionSpeed; }
                set { transitionSpeed = value; }
            }
            /// <summary>
            /// The border size is text, so an empty element gives "" rather than zero, and a
            /// reader's fallback decides the result.
            /// </summary>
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
            /// <summary>
            /// PagingVisible is a flag-like string whose casing and spelling are stored unchanged.
            /// </summary>
            [System.Xml.Serialization.XmlElement("PagingVisible")]
            public string PagingVisible
            {
                get { return pagingVisible; }
                set { pagingVisible = value; }
            }
            /// <summary>
            /// The columns, image sizes and items-per-page values in this block are parsed
            /// independently by readers. A "0" or a negative number is stored without complaint
            /// here.
            /// </summary>
            [System.Xml.Serialization.XmlElement("TGColumns")]
            public string TGColumns
            {
                get { return this.tgColumns; }
                set { this.tgColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("TGImageWidth")]
            public string TGImageWidth
            {
                get { return this.tgImageWidth; }
                set { this.tgImageWidth = value; }
            }
            [System.Xml.Serialization.XmlElement("TGImageHeight")]
            public string TGImageHeight
            {
                get { return this.tgImageHeight; }
                set { this.tgImageHeight = value; }
            }
            [System.Xml.Serialization.XmlElement("TGItemsPerPage")]
            public string TGItemsPerPage
            {
                get { return this.tgItemsPerPage; }
                set { this.tgItemsPerPage = value; }
            }
            [System.Xml.Serialization.XmlElement("TGCSSFile")]
            public string TGCSSFile
            {
                get { return this.tgCssFile; }
                set { this.tgCssFile = value; }
            }
            [System.Xml.Serialization.XmlElement("DisplayNestedGalleries")]
            public string DisplayNestedGalleries
            {
                get { return this.displayNestedGalleries; }
                set { this.displayNestedGalleries = value; }
            }
            /// <summary>
            /// NestedCategory is stored separately from DisplayNestedGalleries, so either may be
            /// set without the other.
            /// </summary>
            [System.Xml.Serialization.XmlElement("NestedCategory")]
            public string NestedCategory
            {
                get { return this.nestedCategory; }
                set { this.nestedCategory = value; }
            }
            [System.Xml.Serialization.XmlElement("PreloaderType")]
            public string PreloaderType
            {
                get { return preloaderType; }
                set { preloaderType = value; }
            }
            [System.Xml.Serialization.XmlElement("NGColumns")]
            public string NGColumns
            {
                get { return this.ngColumns; }
                set { this.ngColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCategoryColumns")]
            public string NGCategoryColumns
            {
                get { return this.ngCategoryColumns; }
                set { this.ngCategoryColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("NGGalleriesToShow")]
            public string NGGalleriesToShow
            {
                get { return this.ngGalleriesToShow; }
                set { this.ngGalleriesToShow = value; }
            }
            /// <summary>
            /// A list of categories is held in one string. Any separator inside it is kept
            /// verbatim, and splitting it is up to the reader.
            /// </summary>
            [System.Xml.Serialization.XmlElement("NGListOfCategories")]
            public string NGListOfCategories
            {
                get { return this.ngListOfCategories; }
                set { this.ngListOfCategories = value; }
            }
            [System.Xml.Serialization.XmlElement("NGShowAllCategories")]
            public string NGShowAllCategories
            {
                get { return this.ngShowAllCategories; }
                set { this.ngShowAllCategories = value; }
            }
            /// <summary>
            /// Description text may contain angle brackets or ampersands. The XML writer escapes
            /// them on save, so the stored text comes back unchanged rather than being read as
            /// markup.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightboxDescription")]
            public string LightboxDescription
            {
                get { return this.lightboxDescription; }
                set { this.lightboxDescription = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCategoriesToShow")]
            public string NGCategoriesToShow
            {
                get { return this.ngCategoriesToShow; }
                set { this.ngCategoriesToShow = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCatShowName")]
            public string NGCatShowName
            {
                get { return this.ngCatShowName; }
                set { this.ngCatShowName = value; }
            }
            [System.Xml.Serialization.XmlElement("NGThumbWidth")]
            public string NGThumbWidth
            {
                get { return this.ngThumbWidth; }
                set { this.ngThumbWidth = value; }
            }
            [System.Xml.Serialization.XmlElement("NGThumbHeight")]
            public string NGThumbHeight
            {
                get { return this.ngThumbHeight; }
                set { this.ngThumbHeight = value; }
            }
            [System.Xml.Serialization.XmlElement("NGCatShowdescription")]
            public string NGCatShowdescription
            {
                get { return this.ngCatShowdescription; }
                set { this.ngCatShowdescription = value; }
            }
            [System.Xml.Serialization.XmlElement("NGShowAllGalleries")]
            public string NGShowAllGalleries
            {
                get { return this.ngShowAllGalleries; }
                set { this.ngShowAllGalleries = value; }
            }
            /// <summary>
            /// VGColumns and VGNumOfColumns are two distinct elements. Each is stored on its own,
            /// and nothing keeps their values in agreement.
            /// </summary>
            [System.Xml.Serialization.XmlElement("VGColumns")]
            public string VGColumns
            {
                get { return this.vgColumns; }
                set { this.vgColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("VGNumOfColumns")]
            public string VGNumOfColumns
            {
                get { return this.vgNumOfColumns; }
                set { this.vgNumOfColumns = value; }
            }
            [System.Xml.Serialization.XmlElement("VGCSSFile")]
            public string VGCSSFile
            {
                get { return this.vgCssFile; }
                set { this.vgCssFile = value; }
            }
            [System.Xml.Serialization.XmlElement("VGSkin")]
            public string VGSkin
            {
                get { return vgSkin; }
                set { vgSkin = value; }
            }
            [System.Xml.Serialization.XmlElement("InfoButton")]
            public string InfoButton
            {
                get { return infoButton; }
                set { infoButton = value; }
            }
            [System.Xml.Serialization.XmlElement("StartPhoto")]
            public string StartPhoto
            {
                get { return startPhoto; }
                set { startPhoto = value; }
            }
            /// <summary>
            /// InitialVolume is a separate element from AudioVolume further down. Both are stored
            /// independently, with no range check on either value.
            /// </summary>
            [System.Xml.Serialization.XmlElement("InitialVolume")]
            public string InitialVolume
            {
                get { return initialVolume; }
                set { initialVolume = value; }
            }
            /// <summary>
            /// The element and property are spelled AllowFullscren, while the field is
            /// allowFullscreen. Stored XML uses the attribute text, so it must stay exactly as
            /// written for existing settings to load.
            /// </summary>
            [System.Xml.Serialization.XmlElement("AllowFullscren")]
            public string AllowFullscren
            {
                get { return allowFullscreen; }
                set { allowFullscreen = value; }
            }
            /// <summary>
            /// As with AllowFullscren, the attribute text EbnableUserUpload is what appears in
            /// stored XML and must be kept as it stands for saved values to bind.
            /// </summary>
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
                get { return mainGallery; }
                set { mainGallery = value; }
            }
            /// <summary>
            /// The column count is text. Parsing "3" gives 3, while an empty element leaves "" for
            /// the reader to handle.
            /// </summary>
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
            /// <summary>
            /// The tooltip settings that follow, covering position, effects, durations, border,
            /// radius and theme, are separate strings with no cross-checks between them.
            /// </summary>
            [System.Xml.Serialization.XmlElement("TooltipPosition")]
            public string TooltipPosition
            {
                get { return tooltipPosition; }
                set { tooltipPosition = value; }
            }
            [System.Xml.Serialization.XmlElement("TargetPosition")]
            public string TargetPosition
            {
                get { return targetPosition; }
                set { targetPosition = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEffect")]
            public string ShowEffect
            {
                get { return showEffect; }
                set { showEffect = value; }
            }
            [System.Xml.Serialization.XmlElement("ShowEffectDuration")]
            public string ShowEffectDuration
            {
                get { return showEffectDuration; }
                set { showEffectDuration = value; }
            }
            [System.Xml.Serialization.XmlElement("HideEffect")]
            public string HideEffect
            {
                get { return hideEffect; }
                set { hideEffect = value; }
            }
            [System.Xml.Serialization.XmlElement("HideEffectDuration")]
            public string HideEffectDuration
            {
                get { return hideEffectDuration; }
                set { hideEffectDuration = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipBorder")]
            public string TooltipBorder
            {
                get { return tooltipBorder; }
                set { tooltipBorder = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipRadius")]
            public string TooltipRadius
            {
                get { return tooltipRadius; }
                set { tooltipRadius = value; }
            }
            [System.Xml.Serialization.XmlElement("TooltipTheme")]
            public string TooltipTheme
            {
                get { return tooltipTheme; }
                set { tooltipTheme = value; }
            }
            /// <summary>
            /// MediaSorting and MediaSortingAscType are independent. A direction value is stored
            /// even if no sort is set, and a reader combines them.
            /// </summary>
            [System.Xml.Serialization.XmlElement("MediaSorting")]
            public string MediaSorting
            {
                get { return mediaSorting; }
                set { mediaSorting = value; }
            }
            [System.Xml.Serialization.XmlElement("MediaSortingAscType")]
            public string MediaSortingAscType
            {
                get { return mediaSortingAscType; }
                set { mediaSortingAscType = value; }
            }
            /// <summary>
            /// LightboxSocialSharing is a flag-like string kept as written, so the usual casing
            /// rules for stored values apply.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LightboxSocialSharing")]
            public string LightboxSocialSharing
            {
                get { return lightboxSocialSharing; }
                set { lightboxSocialSharing = value; }
            }

            /// <summary>
            /// EnableWebpImages is stored apart from WebpImageQuality. A quality value is kept even
            /// when this one is empty.
            /// </summary>
            [System.Xml.Serialization.XmlElement("EnableWebpImages")]
            public string EnableWebpImages
            {
                get { return enableWebpImages; }
                set { enableWebpImages = value; }
            }

            /// <summary>
            /// The quality is text with no range enforced here. "80" parses to 80, while "150" or
            /// "abc" is stored unchanged and only a reader can reject it.
            /// </summary>
            [System.Xml.Serialization.XmlElement("WebpImageQuality")]
            public string WebpImageQuality
            {
                get { return webpImageQuality; }
                set { webpImageQuality = value; }
            }

        }

    }
}
