/*
 * Checks IsXSSAttack against raw, URL-encoded, javascript-protocol and attribute-breaking inputs,
 * which must be refused, and against a plain slug and a bare comparison, which must pass.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using Xunit;

    public class StringHelpersTests
    {
        [Theory]
        [InlineData("<script>alert(1)</script>", true)]
        [InlineData("%3Cimg%20src=x%20onerror=alert(1)%3E", true)]
        [InlineData("javascript:alert(1)", true)]
        [InlineData("\" onmouseover=\"alert(1)", true)]
        [InlineData("summer-2024", false)]
        [InlineData("a < b", false)]
        public void IsXSSAttackRefusesMarkupAndScript(string value, bool refused)
        {
            Assert.Equal(refused, StringHelpers.IsXSSAttack(value));
        }
    }
}
