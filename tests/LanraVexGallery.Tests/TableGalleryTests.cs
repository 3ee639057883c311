/*
 * Drives the table gallery on the example site through the shared fixture. Get loads a tab by
 * query string, Postback replays a returned page with a control event, and Settings changes a
 * tab's module settings first. Titles and Enabled read the HTML with regular expressions. The
 * example gallery holds nine media at four per page, so it pages as four, four and one.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using System.Linq;
    using System.Text.RegularExpressions;
    using Xunit;

    /// <summary>The table gallery and its paging, through the example site.</summary>
    [Collection("Site")]
    public class TableGalleryTests
    {
        private readonly SiteFixture site;

        public TableGalleryTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Collects the data-title of each lightbox anchor in page order. Matching
        /// class="lvlightbox" exactly skips the caption links, whose class is "captiontitle
        /// lvlightbox", so each media counts once.
        /// </summary>
        private static string[] Titles(string page)
        {
            return Regex.Matches(page, "class=\"lvlightbox\"[^>]*?data-title=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// A button counts as enabled when its id, after any word-character prefix, is directly
        /// followed by href. For example, id="ctl01_btnNext" href= matches.
        /// </summary>
        private static bool Enabled(string page, string button)
        {
            return Regex.IsMatch(page, "id=\"\\w*" + button + "\" href=");
        }

        [Fact]
        public void TableGalleryShowsTheFirstPageWithCaptionsLinksAndTitles()
        {
            string page = site.Get("tabid=1");
            Assert.Equal(new[] { "Summit", "Glacier", "Meadow", "Lake" }, Titles(page));
            Assert.Contains("<a href=\"/Portals/0/Gallery/Images/alps1.jpg\" class=\"lvlightbox\" rel=\"group1\" target='_self'", page);
            Assert.Contains("src=\"/Portals/0/LanraVexGallery1/LightboxCaptionSlide/thumb1alps1.jpg\"", page);
            Assert.Contains("class=\"infocaption caption\"", page);
            Assert.Contains("<div class=\"captiondescription\">The summit at dawn</div>", page);
            Assert.Contains("<a class=\"captiontitle lvlightbox\" href=\"/Portals/0/Gallery/Images/alps1.jpg\" rel=\"groupcp1\"", page);
            Assert.Contains("class=\"downloadlink\" href=\"/DesktopModules/LanraVexGallery/DownloadMediaController.aspx?q=", page);
            Assert.Matches("gallerytitle\">Alps<", page);
            Assert.Matches("gallerydescription\">Mountains and a few videos<", page);
            // Four image cells, two of which open a row, mean the page lays out its media two per
            // row.
            Assert.Equal(4, Regex.Matches(page, "<td[^>]*>\\s*<div class=\"galleryimage").Count);
            Assert.Equal(2, Regex.Matches(page, "<tr>\\s*<td[^>]*>\\s*<div class=\"galleryimage").Count);
        }

        [Fact]
        public void NextPrevAndThePagerTurnThePages()
        {
            string first = site.Get("tabid=1");
            Assert.True(Enabled(first, "btnNext"));
            Assert.False(Enabled(first, "btnPrev"));
            // Each Postback starts from the previous response, so the page index carries forward.
            // Nine media give pages 1–4, 5–8 and 9, and Next is disabled on the last page.
            string second = site.Postback("tabid=1", first, "btnNext");
            Assert.Equal(new[] { "Ridge", "Our climb", "Ski run", "Paragliding" }, Titles(second));
            string third = site.Postback("tabid=1", second, "btnNext");
            Assert.Equal(new[] { "Cowbells" }, Titles(third));
            Assert.False(Enabled(third, "btnNext"));
            Assert.Equal(new[] { "Ridge", "Our climb", "Ski run", "Paragliding" }, Titles(site.Postback("tabid=1", third, "btnPrev")));
            // Page$3 jumps straight to the last page, and a later Prev continues from there to
            // page two.
            string pager = site.Postback("tabid=1", first, "gvTGPagination", "Page$3");
            Assert.Equal(new[] { "Cowbells" }, Titles(pager));
            Assert.Equal(new[] { "Ridge", "Our climb", "Ski run", "Paragliding" }, Titles(site.Postback("tabid=1", pager, "btnPrev")));
        }

        [Fact]
        public void ImageValueOpensThePageThatHoldsTheMedia()
        {
            // imageValue=10 opens page three, which holds that media. A non-numeric value, or
            // mid=2 in place of 1, leaves the first page.
            Assert.Equal(new[] { "Cowbells" }, Titles(site.Get("tabid=1&imageValue=10&mid=1")));
            Assert.Equal(new[] { "Summit", "Glacier", "Meadow", "Lake" }, Titles(site.Get("tabid=1&imageValue=ten&mid=1")));
            Assert.Equal(new[] { "Summit", "Glacier", "Meadow", "Lake" }, Titles(site.Get("tabid=1&imageValue=10&mid=2")));
        }

        [Fact]
        public void MissingSettingsFallBackToSortedMediaWithoutDownloads()
        {
            // With these settings null, media still come in the default order, with no downloads
            // and target='_self'.
            site.Settings(11, 1, "MediaSorting", null, "MediaSortingAscType", null, "RandomizeMedia", null, "DownloadRoles", null, "OpenMediaUrl", null);
            string page = site.Get("tabid=11");
            Assert.Equal(new[] { "Summit", "Glacier", "Meadow", "Lake" }, Titles(page));
            Assert.DoesNotContain("downloadlink", page);
            Assert.Contains("target='_self'", page);
        }

        [Fact]
        public void ALoadFailureShowsTheHostMessageInPlaceOfTheGallery()
        {
            // A null GalleryID makes the load fail, and the host message replaces the gallery.
            site.Settings(17, 1, "GalleryID", null);
            string page = site.Get("tabid=17");
            Assert.Contains("Error: the module is currently unavailable.", page);
            Assert.DoesNotContain("upTableGallery", page);
        }

        [Fact]
        public void MediaAreSortedByTheSettingOrShuffled()
        {
            // At 20 per page all nine media fit on one page, so the Title DESC order shows in the
            // first four titles.
            site.Settings(12, 1, "MediaSorting", "Title", "MediaSortingAscType", "DESC", "TGItemsPerPage", "20");
            Assert.Equal(new[] { "Summit", "Ski run", "Ridge", "Paragliding" }, Titles(site.Get("tabid=12")).Take(4));
            site.Settings(13, 1, "RandomizeMedia", "true", "TGItemsPerPage", "20");
            string[] sorted = { "Summit", "Glacier", "Meadow", "Lake" };
            // Every load must keep all nine media. The test fails only if all four loads start in
            // sorted order.
            var orders = Enumerable.Range(0, 4).Select(i => Titles(site.Get("tabid=13"))).ToList();
            Assert.All(orders, order => Assert.Equal(9, order.Distinct().Count()));
            Assert.Contains(orders, order => !order.Take(4).SequenceEqual(sorted));
        }

        [Fact]
        public void DownloadLinksFollowTheDownloadRoles()
        {
            // Only the editor user gets download links under the Uploaders role; anonymous and
            // approver requests get none.
            site.Settings(14, 1, "DownloadRoles", "Uploaders");
            Assert.DoesNotContain("downloadlink", site.Get("tabid=14"));
            Assert.Contains("downloadlink", site.Get("tabid=14&user=editor"));
            Assert.DoesNotContain("downloadlink", site.Get("tabid=14&user=approver"));
        }

        [Fact]
        public void TitleAndDescriptionSwitchesHideThem()
        {
            // Lower-case and capitalised values are both used; all four switches must hide their
            // text.
            site.Settings(15, 1, "ShowMediaTitle", "false", "ShowMediaDescription", "false", "ShowTitle", "False", "ShowDescription", "False");
            string page = site.Get("tabid=15");
            Assert.Contains("class=\"noTxtboxContent caption\"", page);
            Assert.DoesNotContain("captiontitle", page);
            Assert.DoesNotContain("captiondescription", page);
            Assert.DoesNotContain("gallerytitle", page);
        }

        [Fact]
        public void RestrictedMediaShowOnlyToTheirRoles()
        {
            site.Settings(16, 1, "TGItemsPerPage", "20");
            // The quotes match Hut only as a whole attribute value.
            Assert.DoesNotContain("\"Hut\"", site.Get("tabid=16"));
            Assert.Contains("\"Hut\"", site.Get("tabid=16&user=editor"));
        }
    }
}
