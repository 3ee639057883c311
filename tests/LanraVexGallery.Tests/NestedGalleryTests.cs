/*
 * Drives the running example site through its nested-gallery view, scraping HTML with regular
 * expressions and replaying WebForms postbacks through SiteFixture. Module 2 on tab 2 opens on the
 * Alps gallery of category Travel, and its back button leads to a paged list of galleries. Other
 * tests copy module 2's settings to new tab and module ids to change single options. Thumbnails
 * are checked on disk under the site's Portals/0/Gallery folder.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Xunit;

    /// <summary>Nested galleries, their thumbnails, and the upload and approve links, through the example site.</summary>
    [Collection("Site")]
    public class NestedGalleryTests
    {
        private readonly SiteFixture site;

        public NestedGalleryTests(SiteFixture site)
        {
            this.site = site;
        }

        private static string[] Galleries(string page)
        {
            return Regex.Matches(page, "class=\"nestedgallerytitle\" href=\"[^\"]*\">([^<]*)<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static string FirstMedia(string page)
        {
            return Regex.Match(page, "class=\"lvlightbox\"[^>]*?data-title=\"([^\"]*)\"").Groups[1].Value;
        }

        private static string Breadcrumb(string page)
        {
            // Takes the breadcrumb markup up to its first link and collapses each run of tags and
            // whitespace into one space, so it reads like "Travel &gt; Alps" with the entity still
            // encoded.
            return Regex.Replace(Regex.Match(page, "class=\"breadcrumb\">(.*?)<a href", RegexOptions.Singleline).Groups[1].Value, "(<[^>]*>|\\s)+", " ").Trim();
        }

        [Fact]
        public void NestedGalleriesGoBackToTheListPageAndOpenAGallery()
        {
            string gallery = site.Get("tabid=2");
            Assert.Equal("Summit", FirstMedia(gallery));
            Assert.Equal("Travel &gt; Alps", Breadcrumb(gallery));
            Assert.Contains("href=\"/Default.aspx?tabid=2&amp;gid=1&amp;mid=2\"", gallery);
            // Each step posts back the page just received, so its view state carries the list's
            // paging. That is why the breadcrumb link after opening Cities returns to page 2
            // rather than page 1.
            string list = site.Postback("tabid=2", gallery, "btnBack");
            Assert.Equal(new[] { "Alps", "Coast" }, Galleries(list));
            Assert.Contains("Photos(6)&nbsp;&nbsp;Videos(2)&nbsp;&nbsp;YouTube(1)&nbsp;&nbsp;Sounds(1)", list);
            Assert.Contains("<div class=\"nestedgallerydescription\">By the sea</div>", list);
            string second = site.Postback("tabid=2", list, "gvNestedPaging", "Page$2");
            Assert.Equal(new[] { "Cities" }, Galleries(second));
            string opened = site.Postback("tabid=2", second, "lbGalDetail");
            Assert.Equal("Old town", FirstMedia(opened));
            Assert.Equal("Travel &gt; Cities", Breadcrumb(opened));
            Assert.Equal(new[] { "Cities" }, Galleries(site.Postback("tabid=2", opened, "lbBCTOPGallery")));
            Assert.Equal("Old town", FirstMedia(site.Get("tabid=2&gid=3&mid=2")));
        }

        [Fact]
        public void AllGalleriesOfTheCategoryAreListedWhenSwitchedOn()
        {
            // Settings copies module 2's settings file to tab and module 21 with these elements
            // changed. With NGShowAllGalleries on, the top back button lists all three galleries;
            // without it, tab 22 lists only Coast.
            site.Settings(21, 2, "NGShowAllGalleries", "True", "NGGalleriesToShow", "2", "NGCategoryItems", "10");
            Assert.Equal(new[] { "Alps", "Coast", "Cities" }, Galleries(site.Postback("tabid=21", site.Get("tabid=21"), "btnBackButtonTop")));
            site.Settings(22, 2, "NGGalleriesToShow", "2");
            Assert.Equal(new[] { "Coast" }, Galleries(site.Postback("tabid=22", site.Get("tabid=22"), "btnBack")));
        }

        [Theory]
        [InlineData("back", false, true)]
        [InlineData("top", true, false)]
        [InlineData("both", true, true)]
        public void BackButtonsArePlacedBySetting(string position, bool top, bool bottom)
        {
            site.Settings(23, 2, "LbNestedbackButtonPos", position);
            string page = site.Get("tabid=23");
            Assert.Equal(top, page.Contains("btnBackButtonTop"));
            // The bottom button is found by its postback call, where the id ends in $btnBack
            // followed by the encoded quote; btnBackButtonTop cannot match that.
            Assert.Equal(bottom, page.Contains("$btnBack&#39;"));
        }

        private Size Thumb(int module, string file)
        {
            using (Image image = Image.FromFile(site.Folder + "Portals/0/Gallery/" + module + "/LightboxCaptionSlide/1/thumb/" + file))
            {
                // A thumbnail whose format disagrees with its extension gives Size.Empty, so the
                // size assertion also checks the format. PNG is expected exactly when the name
                // ends in .png.
                return image.RawFormat.Equals(ImageFormat.Png) == file.EndsWith(".png") ? image.Size : Size.Empty;
            }
        }

        private string ListOf(int module, string accept = "text/html")
        {
            // Loads the tab, then posts its back button to reach the gallery list, whose rendering
            // the tests expect to write thumbnails. The Accept header goes with the first request
            // only.
            return site.Postback("tabid=" + module, site.Get("tabid=" + module, accept: accept), "btnBack");
        }

        [Fact]
        public void GalleryThumbnailsAreMadeByTheResizeSetting()
        {
            site.Settings(24, 2, "NGThumbWidth", "100", "NGThumbHeight", "100");
            Assert.Contains("src=\"/Portals/0/Gallery\\24\\LightboxCaptionSlide\\1\\thumb\\alps1.jpg\"", ListOf(24));
            Assert.Equal(new Size(100, 100), Thumb(24, "alps1.jpg"));
            site.Settings(25, 2, "NGThumbWidth", "100", "NGThumbHeight", "100", "NGGalResizeProportionally", "False");
            ListOf(25);
            Assert.Equal(new Size(100, 67), Thumb(25, "alps1.jpg"));
            site.Settings(26, 2, "EnableWebpImages", "true");
            // With EnableWebpImages and a browser that accepts image/webp, the list points at a
            // .png thumbnail, 160×107 under module 2's own size settings.
            Assert.Contains("thumb\\alps1.png\"", ListOf(26, "image/webp,*/*"));
            Assert.Equal(new Size(160, 107), Thumb(26, "alps1.png"));
        }

        [Fact]
        public void ExistingAndSharedThumbnailsAreUsed()
        {
            string gallery = site.Folder + "Portals/0/Gallery/27/LightboxCaptionSlide/";
            Directory.CreateDirectory(gallery + "1/thumb");
            Directory.CreateDirectory(gallery + "thumb");
            // A 7×7 thumbnail already sits in gallery 1's folder and a 9×9 one in the shared thumb
            // folder. The first must stay as it is, and the second must be copied into gallery 2's
            // folder, created empty beforehand.
            new Bitmap(7, 7).Save(gallery + "1/thumb/alps1.jpg", ImageFormat.Jpeg);
            new Bitmap(9, 9).Save(gallery + "thumb/coast1.jpg", ImageFormat.Jpeg);
            Directory.CreateDirectory(gallery + "2/thumb");
            site.Settings(27, 2);
            ListOf(27);
            Assert.Equal(new Size(7, 7), Thumb(27, "alps1.jpg"));
            using (Image copied = Image.FromFile(gallery + "2/thumb/coast1.jpg"))
            {
                Assert.Equal(new Size(9, 9), copied.Size);
            }
        }

        [Theory]
        [InlineData("", false, false)]
        [InlineData("&user=editor", true, false)]
        [InlineData("&user=approver", false, true)]
        [InlineData("&user=admin", false, true)]
        public void OpeningAGalleryShowsUploadAndApproveLinksByRole(string user, bool upload, bool approve)
        {
            string query = "tabid=2" + user;
            string opened = site.Postback(query, site.Postback(query, site.Get(query), "btnBack"), "lbGalDetail");
            Assert.Equal(upload, opened.Contains("hlUploadQuerstr\" class=\"uploadlink\" href=\"/Default.aspx?tabid=2&amp;/mid/2/linkcontrol/2/CatID/1\""));
            // The expected approve link has the shape General.GetNoSkinUrl builds: mid, then
            // CatID/1 and LinkCtl/2 with '/' made '=', then popUp=true. The upload link keeps its
            // slash-separated path.
            Assert.Equal(approve, opened.Contains("hlApproveMedia\" class=\"approvelink\" href=\"/Default.aspx?tabid=2&amp;ctl=LinkCtl&amp;mid=2&amp;CatID=1&amp;LinkCtl=2&amp;popUp=true\""));
        }
    }
}
