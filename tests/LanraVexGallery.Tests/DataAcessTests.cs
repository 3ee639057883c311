/*
 * Builds a fresh SQLite database once per run from the module's SQL schema plus a few seed rows,
 * then checks DataAcess queries against it. The checks cover sort order, role filtering of media
 * and galleries, fallback from localized text to the default language, and media counts by kind.
 * Gallery 1 holds five media, two of them limited to a role: Members, which user 7 has, and
 * Unauthenticated Users.
 */
namespace LanraVex.Modules.LanraVexGallery.Tests
{
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;
    using Xunit;

    /// <summary>The data layer's rules on a database made from the shipped schema.</summary>
    public class DataAcessTests
    {
        /// <summary>
        /// The static constructor runs once before the first test. Deleting the old file first
        /// keeps seed rows from an earlier run from clashing; File.Delete ignores a missing file.
        /// The schema path is relative to the test's working directory.
        /// </summary>
        static DataAcessTests()
        {
            File.Delete("lanravex-tests.db");
            DbProviderFactory factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = "Data Source=lanravex-tests.db";
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText("../../../../../src/DesktopModules/LanraVexGallery/LanraVexGallery.sql") + @"
                    INSERT INTO Categories (CategoryID, PortalID, Title) VALUES (1, 0, 'Travel');
                    INSERT INTO Galleries (GalleryID, PortalID, CategoryID, Title, Description, DisplayOrder) VALUES (1, 0, 1, 'Alps', 'Mountains', 2), (2, 0, 1, 'Coast', 'Sea', 1);
                    INSERT INTO Galleries (GalleryID, PortalID, CategoryID, Title, ViewRoles) VALUES (3, 0, 1, 'Members', 'Members');
                    INSERT INTO Media (MediaID, PortalID, GalleryID, Title, Description, DisplayOrder, Kind, ViewRoles) VALUES
                        (1, 0, 1, 'Bravo', 'b', 2, 'p', ''), (2, 0, 1, 'Alpha', 'a', 3, 'p', ''), (3, 0, 1, 'Charlie', 'c', 1, 's', ''),
                        (4, 0, 1, 'Secret', 's', 4, 'p', 'Members'), (5, 0, 1, 'Guests', 'g', 5, 'p', 'Unauthenticated Users');
                    INSERT INTO LocalizedText (ObjectType, ObjectID, Locale, Title, Description) VALUES ('M', 1, 'de-DE', 'Berg', ''), ('G', 1, 'de-DE', 'Alpen', 'Berge');
                    INSERT INTO UserRoles (UserID, Username, RoleName) VALUES (7, 'member', 'Members');";
                command.ExecuteNonQuery();
            }
        }

        private static string[] Titles(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["Title"].ToString()).ToArray();
        }

        [Fact]
        public void MediaFollowTheSortingSettingAndDirection()
        {
            // User 99 has no roles and is not -1, so both role-limited media drop out.
            // DisplayOrder 1, 2, 3 and titles in descending order give the same sequence, Charlie,
            // Bravo, Alpha.
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, Titles(DataAcess.GetLocalizedMediaWithPermissions(0, 1, false, "DisplayOrder", "ASC", "en-US", 99)));
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, Titles(DataAcess.GetLocalizedMediaWithPermissions(0, 1, false, "Title", "DESC", "en-US", 99)));
        }

        [Fact]
        public void MediaRestrictedToOtherRolesAreLeftOut()
        {
            // User 7 is in Members and so also sees Secret. User -1 gets Guests instead, and
            // gallery 3, limited to Members, is missing from that user's gallery list.
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha", "Secret" }, Titles(DataAcess.GetLocalizedMediaWithPermissions(0, 1, false, "DisplayOrder", "ASC", "en-US", 7)));
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha", "Guests" }, Titles(DataAcess.GetLocalizedMediaWithPermissions(0, 1, false, "DisplayOrder", "ASC", "en-US", -1)));
            Assert.Equal(new[] { "Coast", "Alps" }, Titles(DataAcess.SelectGalleryListWithPermissions(0, 1, " (1,2,3", "DisplayOrder", "ASC", -1, "en-US")));
        }

        [Fact]
        public void LocalizedTextFallsBackToTheDefaultLanguage()
        {
            DataSet media = DataAcess.GetLocalizedMediaWithPermissions(0, 1, false, "MediaID", "ASC", "de-DE", 99);
            // Media 1 takes its German title Berg, but its German description is empty, so the
            // default 'b' shows. Gallery 2 has no German row at all and keeps Coast and Sea.
            Assert.Equal(new[] { "Berg", "Alpha", "Charlie" }, Titles(media));
            Assert.Equal("b", media.Tables[0].Rows[0]["Description"]);
            DataRow gallery = DataAcess.SelectLocalizedGalleryTitleDescription(0, 2, "de-DE").Tables[0].Rows[0];
            Assert.Equal(new object[] { "Coast", "Sea" }, new[] { gallery.ItemArray[1], gallery.ItemArray[2] });
        }

        [Fact]
        public void MediaCountsAreByKind()
        {
            // The counts include media limited by roles: kind p covers media 1, 2, 4 and 5.
            Assert.Equal(4, DataAcess.GetNumberOfMediaInGallery(1, "p"));
            Assert.Equal(1, DataAcess.GetNumberOfMediaInGallery(1, "s"));
            Assert.Equal(0, DataAcess.GetNumberOfMediaInGallery(1, "v"));
        }
    }
}
