/*
 * Loads each example tab from the shared site fixture and checks that it shows its expected text,
 * has no server error and renders the upTableGallery element, so the module rendered on every tab.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using Xunit;

    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Theory]
        [InlineData("tabid=1", "Summit")]
        [InlineData("tabid=2", "Summit")]
        [InlineData("tabid=3", "Harbour")]
        [InlineData("tabid=4&blogpost=coast-trip", "Harbour")]
        [InlineData("tabid=5", "Choose a gallery")]
        public void EachExampleModuleRendersWithoutAnError(string query, string expected)
        {
            string page = site.Get(query);
            Assert.Contains(expected, page);
            Assert.DoesNotContain("Server Error", page);
            Assert.Contains("upTableGallery", page);
        }
    }
}
