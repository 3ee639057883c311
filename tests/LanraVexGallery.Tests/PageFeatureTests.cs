/*
 * Requests pages of the running example site with different tabs, query strings, user agents and
 * languages. It checks the module's HTML for resource links, media players, sharing buttons, blog
 * and open-image modes, mobile scripts, localized titles, audit output and the filtering of query
 * values. Tab 1 holds module 1 with most options off, and tab 3 holds module 3 with them on. All
 * classes of the Site collection share one site, so a test that changes portal state restores it.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using Xunit;

    /// <summary>Resources, media kinds, sharing, blog, open image, mobile, languages and the view's helpers, through the example site.</summary>
    [Collection("Site")]
    public class PageFeatureTests
    {
        private const string IPhone = "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X)";
        private const string Controls = "/DesktopModules/LanraVexGallery/Controls/";
        private readonly SiteFixture site;

        public PageFeatureTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ResourcesAreRegisteredBySettingAndRegisterPMRunsAfterAsyncPostbacks()
        {
            string plain = site.Get("tabid=1");
            foreach (string resource in new[] { "css/Caption/LightboxCaptionSlideControl.css", "css/Themes/Default.css", "css/Themes/dark/flamp.css", "js/netboxapp-lb-vers.js", "js/behavior.js", "js/CaptionSlide.js" })
            {
                Assert.Contains(Controls + resource, plain);
            }
            Assert.DoesNotContain("tooltipster", plain);
            Assert.DoesNotContain("fullScreen.js", plain);
            Assert.DoesNotContain("lvfullscreen", plain);
            Assert.DoesNotContain("html.css", plain);
            Assert.Contains("registerPM();", plain);
            string switchedOn = site.Get("tabid=3");
            Assert.Contains(Controls + "vendor/tooltipster_css/tooltipster.css", switchedOn);
            Assert.Contains(Controls + "vendor/js/jquery.tooltipster.min.js", switchedOn);
            Assert.Contains(Controls + "vendor/js/fullScreen.js", switchedOn);
            Assert.Contains("class=\"lvfullscreen\">Fullscreen</a>", switchedOn);
            // An async postback of the next button returns an UpdatePanel delta rather than a
            // whole page. The delta must carry the next media, Ridge, and the registerPM(); call
            // again, since the panel's markup is replaced.
            string delta = site.Postback("tabid=1", plain, "btnNext", async: true);
            Assert.Contains("|updatePanel|ctr1_upTableGallery|", delta);
            Assert.Contains("data-title=\"Ridge\"", delta);
            Assert.Contains("registerPM();", delta);
        }

        [Fact]
        public void EachMediaKindIsShownThroughItsHelpers()
        {
            // With imageValue=7 and mid=1, the desktop page embeds climb.mp4 through a Flash
            // object, while an iPhone agent on the same URL gets a video element instead.
            string desktop = site.Get("tabid=1&imageValue=7&mid=1");
            Assert.Contains("type=\"application/x-shockwave-flash\" data=\"?file=/Portals/0/Gallery/Videos/climb.mp4\"", desktop);
            Assert.Contains("href=\"/DesktopModules/LanraVexGallery/Youtube.aspx?url=http://www.youtube.com/watch?v=aqz-KE-bpKQ\"", desktop);
            Assert.Contains("href=\"https://player.vimeo.com/video/76979871?autoplay=1\"", desktop);
            Assert.Contains("href=\"/DesktopModules/LanraVexGallery/SoundCloud.aspx?url=https%3a%2f%2fw.soundcloud.com", site.Get("tabid=1&imageValue=10&mid=1"));
            Assert.Contains("<video id=\"player", site.Get("tabid=1&imageValue=7&mid=1", IPhone));
            Assert.Contains("data=\"?file=/Portals/0/Gallery/Videos/climb.mp4\" width=\"650\" height=\"390\"", site.Get("tabid=3"));
            string embedded = site.Get("tabid=3", IPhone);
            Assert.Contains("rel=\"{ width:640, height:360 }\"", embedded);
            Assert.Contains("<iframe width=\"640\" height=\"360\" src=\"https://player.vimeo.com/video/76979871\"", embedded);
            // Tab 31 copies module 1 with UseFlowPlayer and MovInFlash on. The Vimeo link then
            // becomes a flowplayer anchor and loses its iframe data-type.
            site.Settings(31, 1, "UseFlowPlayer", "true", "MovInFlash", "true");
            string flow = site.Get("tabid=31&imageValue=7&mid=31");
            Assert.Matches("class=\"flowplayer\" id=\"player\\d+\" href=\"https://player.vimeo.com/video/76979871\"", flow);
            Assert.DoesNotContain("data-type=\"iframe\"", flow);
        }

        [Fact]
        public void SharingButtonsFollowTheSettingsAndThePortal()
        {
            string page = site.Get("tabid=3");
            // The shared URL is the page with backlink=standard, backlinkid=11 and mid=3. Facebook
            // receives it URL-encoded and Twitter HTML-encoded.
            Assert.Contains("facebook.com/plugins/like.php?href=%2fDefault.aspx%3ftabid%3d3%26backlink%3dstandard%26backlinkid%3d11%26mid%3d3", page);
            Assert.Contains("class=\"g-plusone\"", page);
            Assert.Contains("class=\"twitter-share-button\" data-url=\"/Default.aspx?tabid=3&amp;backlink=standard&amp;backlinkid=11&amp;mid=3", page);
            site.Settings(32, 3, "ShowFacebook", "False");
            Assert.DoesNotContain("facebook.com", site.Get("tabid=32"));
            Assert.DoesNotContain("twitter-share-button", site.Get("tabid=1"));
            // The portal-wide switch overrides module 3's own settings. The finally block clears
            // it again because later tests share the site and its database.
            site.DisableSharingButtons(true);
            try
            {
                Assert.DoesNotContain("twitter-share-button", site.Get("tabid=3"));
            }
            finally
            {
                site.DisableSharingButtons(false);
            }
        }

        [Fact]
        public void BlogIntegrationShowsTheGalleryOfTheQueryValue()
        {
            Assert.Contains("data-title=\"Harbour\"", site.Get("tabid=4&blogpost=coast-trip"));
            Assert.Contains("data-title=\"Old town\"", site.Get("tabid=4&blogpost=city-break"));
            // An unknown blog post, or no blogpost value at all, shows no media.
            Assert.DoesNotContain("lvlightbox", site.Get("tabid=4&blogpost=unknown"));
            Assert.DoesNotContain("lvlightbox", site.Get("tabid=4"));
        }

        [Fact]
        public void OpenImageHidesTheGallery()
        {
            string page = site.Get("tabid=5");
            Assert.Contains("Choose a gallery to open in the module settings.", page);
            Assert.DoesNotContain("dlTableGallery", page);
        }

        [Fact]
        public void MobileUserAgentsGetHtml5AndTheMobileScript()
        {
            string phone = site.Get("tabid=1", IPhone);
            Assert.Contains(Controls + "css/html.css", phone);
            Assert.Contains(Controls + "vendor/html/js/NGFrontErnt.js", phone);
            Assert.Contains("data-title=\"Summit\"", phone);
            // The Linux Gecko agent gets jquery.mobile.custom.js from the portal's absolute
            // address, while the default X11 desktop agent gets no such script.
            Assert.Contains("src=\"https://cms.school.example/Portals/0/LanraVexgallery/jquery.mobile.custom.js\"", site.Get("tabid=1", "Mozilla/5.0 (Linux; device) Gecko"));
            Assert.DoesNotContain("jquery.mobile.custom.js", site.Get("tabid=1"));
        }

        [Fact]
        public void TitlesComeInTheRequestsLanguageWithTheDefaultAsFallback()
        {
            string german = site.Get("tabid=2", language: "de-DE");
            // Under de-DE, Summit shows its German title Gipfel, while Meadow has no German text
            // and keeps its default title. The gallery and category titles are localized too.
            Assert.Contains("data-title=\"Gipfel\"", german);
            Assert.Contains("data-title=\"Meadow\"", german);
            Assert.Contains("gallerytitle\">Alpen<", german);
            Assert.Contains(">Reisen</a>", german);
            Assert.Contains("data-title=\"Summit\"", site.Get("tabid=2"));
        }

        [Fact]
        public void AuditAndInfoButtonFollowTheirSettings()
        {
            string page = site.Get("tabid=3");
            // Tab 3 shows the audit block and uses the media description as the tooltip title,
            // while tab 1 leaves that title empty.
            Assert.Contains("<div class=\"audit\">#0, ID 11,", page);
            Assert.Contains("class=\"galleryimage captionslide lvtooltip\" title=\"Boats at rest\"", page);
            string plain = site.Get("tabid=1");
            Assert.DoesNotContain("class=\"audit\"", plain);
            Assert.Contains("class=\"galleryimage captionslide lvtooltip\" title=\"\"", plain);
        }

        [Fact]
        public void QueryStringsThatLookLikeAttacksAreLeftOutOfBuiltLinks()
        {
            // Three pairs match the StringHelpers.IsXSSAttack pattern once URL-decoded: the note
            // value with a script tag, the key <b>, and the value javascript:alert(1). All three
            // are missing from the built share link, while ok=1 stays. The second request shows
            // the same filtering on the main gallery link, whose & separators are left unencoded.
            string page = site.Get("tabid=3&note=%3Cscript%3Ealert(1)%3C%2Fscript%3E&ok=1&%3Cb%3E=2&go=javascript:alert(1)");
            Assert.Contains("data-url=\"/Default.aspx?tabid=3&amp;ok=1&amp;backlink=standard", page);
            Assert.Contains("href=\"/Default.aspx?tabid=2&ok=1&mid=2\" class=\"maingallery\"", site.Get("tabid=2&ok=1&note=%3Cscript%3E"));
        }
    }
}
