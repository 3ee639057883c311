/*
 * Builds SQL text for each query and passes it, with alternating parameter names and values, to
 * Fill. Fill opens a connection through the provider named in the configuration and returns the
 * rows as a DataSet. Gallery queries share GalleryColumns, which takes title and description from
 * LocalizedText for the requested locale and falls back to the base row. The permission-checked
 * gallery list and the media list add ViewPermission to drop rows the user's roles don't allow.
 * Every query that uses these fragments must bind the @Locale and @UserID parameters they name.
 */
namespace LanraVex.Modules.LanraVexGallery
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Data access of the gallery: SQL over the database named by the connection string "LanraVexGallery" (schema: LanraVexGallery.sql).
    /// </summary>
    public class DataAcess
    {
        public enum LanraVexGallerySetting
        {
            ShowAudit
        }

        // Rows of x whose ViewRoles let the user @UserID see them.
        private const string ViewPermission = @" AND (x.ViewRoles = '' OR instr(';' || x.ViewRoles || ';', ';All Users;') > 0
            OR (@UserID = -1 AND instr(';' || x.ViewRoles || ';', ';Unauthenticated Users;') > 0)
            OR EXISTS (SELECT 1 FROM UserRoles ur WHERE ur.UserID = @UserID AND instr(';' || x.ViewRoles || ';', ';' || ur.RoleName || ';') > 0))";

        private const string GalleryColumns = @"SELECT x.GalleryID, COALESCE(NULLIF(lt.Title, ''), x.Title) AS Title,
            COALESCE(NULLIF(lt.Description, ''), x.Description) AS Description, x.CategoryID, x.DisplayOrder, x.DateCreated
            FROM Galleries x LEFT JOIN LocalizedText lt ON lt.ObjectType = 'G' AND lt.ObjectID = x.GalleryID AND lt.Locale = @Locale";

        /// <summary>
        /// whereGalleries is inserted as SQL text and must supply the opening parenthesis and the
        /// id list, because only the closing one is appended: "(3,7" gives x.GalleryID IN (3,7).
        /// </summary>
        public static DataSet SelectGalleryListWithPermissions(int portalId, int moduleId, string whereGalleries, string sorting, string ascType, int userId, string locale)
        {
            // ViewPermission matches whole role names. A ViewRoles value of "Editors;Admins" is
            // wrapped to ";Editors;Admins;", so a role "Admin" finds no ";Admin;" in it. An empty
            // ViewRoles shows the row to everyone, and a @UserID of -1 counts as unauthenticated.
            return Fill(GalleryColumns + " WHERE x.PortalID = @PortalID AND x.GalleryID IN " + whereGalleries + ")" + ViewPermission + OrderBy(sorting, ascType),
                "@PortalID", portalId, "@UserID", userId, "@Locale", locale);
        }

        public static DataSet GetCatGalleriesWithSortingAndImage(int categoryId, string sorting, string ascType, string locale)
        {
            // Lists a category's galleries without ViewPermission, so no user filter applies here.
            // @Locale is still required by GalleryColumns.
            return Fill(GalleryColumns + " WHERE x.CategoryID = @CategoryID" + OrderBy(sorting, ascType), "@CategoryID", categoryId, "@Locale", locale);
        }

        public static int SelectCategoryId(int portalId, int galleryId)
        {
            DataSet ds = Fill("SELECT CategoryID FROM Galleries WHERE PortalID = @PortalID AND GalleryID = @GalleryID", "@PortalID", portalId, "@GalleryID", galleryId);
            // Returns 0 when the gallery isn't found in that portal.
            return ds.Tables[0].Rows.Count == 0 ? 0 : Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        public static DataSet SelectLocalizedCategoryTitleDescription(int portalId, int categoryId, string locale)
        {
            return Fill(@"SELECT x.CategoryID, COALESCE(NULLIF(lt.Title, ''), x.Title) AS Title, COALESCE(NULLIF(lt.Description, ''), x.Description) AS Description
                FROM Categories x LEFT JOIN LocalizedText lt ON lt.ObjectType = 'C' AND lt.ObjectID = x.CategoryID AND lt.Locale = @Locale
                WHERE x.PortalID = @PortalID AND x.CategoryID = @CategoryID", "@PortalID", portalId, "@CategoryID", categoryId, "@Locale", locale);
        }

        public static DataSet SelectLocalizedGalleryTitleDescription(int portalId, int galleryId, string locale)
        {
            return Fill(GalleryColumns + " WHERE x.PortalID = @PortalID AND x.GalleryID = @GalleryID", "@PortalID", portalId, "@GalleryID", galleryId, "@Locale", locale);
        }

        public static DataSet GetLocalizedMediaWithPermissions(int portalId, int galleryId, bool randomize, string sorting, string ascType, string locale, int userId)
        {
            // With randomize set, sorting and ascType are ignored and rows come back in random
            // order.
            return Fill(@"SELECT x.MediaID, x.FileUrl AS DestinationItemId, x.ItemUrl AS ItemId, x.MediaID AS ItemType, x.ImageDownload,
                COALESCE(NULLIF(lt.Description, ''), x.Description) AS Description, x.ThumbFile AS ImageUrl, COALESCE(NULLIF(lt.Title, ''), x.Title) AS Title,
                x.MediaType, x.Source, x.EmbedCode, x.VimeoThumb, x.GalleryID, x.DisplayOrder, x.DateCreated
                FROM Media x LEFT JOIN LocalizedText lt ON lt.ObjectType = 'M' AND lt.ObjectID = x.MediaID AND lt.Locale = @Locale
                WHERE x.PortalID = @PortalID AND x.GalleryID = @GalleryID" + ViewPermission + (randomize ? " ORDER BY random()" : OrderBy(sorting, ascType)),
                "@PortalID", portalId, "@GalleryID", galleryId, "@UserID", userId, "@Locale", locale);
        }

        public static DataSet GetImagesFromGalleryTop1(int portalId, int galleryId)
        {
            // DisplayOrder picks the first media and MediaID breaks ties. LIMIT 1 returns at most
            // one row, and none for an empty gallery.
            return Fill("SELECT * FROM Media WHERE PortalID = @PortalID AND GalleryID = @GalleryID ORDER BY DisplayOrder, MediaID LIMIT 1", "@PortalID", portalId, "@GalleryID", galleryId);
        }

        public static DataSet GetUploadRoles(int portalId, int moduleId)
        {
            return Fill("SELECT RoleName FROM UploadRoles WHERE PortalID = @PortalID AND ModuleID = @ModuleID", "@PortalID", portalId, "@ModuleID", moduleId);
        }

        public static DataSet GetApproveRoles(int moduleId)
        {
            return Fill("SELECT RoleName FROM ApproveRoles WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        public static int GetNumberOfMediaInGallery(int galleryId, string kind)
        {
            DataSet ds = Fill("SELECT COUNT(*) FROM Media WHERE GalleryID = @GalleryID AND Kind = @Kind", "@GalleryID", galleryId, "@Kind", kind);
            // COUNT(*) always yields one row, holding 0 when nothing matches, so Rows[0] exists
            // even for an empty or unknown gallery.
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>The blog link of a module for a query-string value; the gallery id is its fifth column.</summary>
        public static DataSet GetBlogGallery(int portalId, int moduleId, string queryValue)
        {
            return Fill("SELECT * FROM BlogLinks WHERE PortalID = @PortalID AND ModuleID = @ModuleID AND QueryValue = @QueryValue",
                "@PortalID", portalId, "@ModuleID", moduleId, "@QueryValue", queryValue);
        }

        public static GalleryPortalSettings GetGalleryPortalSettings(int portalId)
        {
            DataSet ds = Fill("SELECT DisableSharingButtons FROM GalleryPortalSettings WHERE PortalID = @PortalID", "@PortalID", portalId);
            // A portal with no settings row gives false, and any nonzero stored value counts as
            // true.
            return new GalleryPortalSettings { DisableSharingButtons = ds.Tables[0].Rows.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) != 0 };
        }

        private static string OrderBy(string sorting, string ascType)
        {
            // Strips double quotes from sorting and quotes the rest, so it is read as one column
            // name. Only the exact string "DESC" sorts descending: sorting Title with ascType
            // "desc" gives ORDER BY "Title" ASC.
            return " ORDER BY \"" + sorting.Replace("\"", "") + "\" " + (ascType == "DESC" ? "DESC" : "ASC");
        }

        private static DataSet Fill(string sql, params object[] parameters)
        {
            // Without a connection string named LanraVexGallery, settings is null and the next
            // line throws NullReferenceException.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["LanraVexGallery"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);
            // The connection is never opened here, because DbDataAdapter.Fill opens a closed
            // connection and closes it again after reading.
            using (DbConnection connection = factory.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                connection.ConnectionString = settings.ConnectionString;
                command.CommandText = sql;
                // parameters alternate name and value. An odd count throws
                // IndexOutOfRangeException at i + 1, and a non-string name throws
                // InvalidCastException.
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = (string)parameters[i];
                    parameter.Value = parameters[i + 1];
                    command.Parameters.Add(parameter);
                }
                adapter.SelectCommand = command;
                DataSet ds = new DataSet();
                // Each result set becomes a table in ds, and the callers above read Tables[0].
                adapter.Fill(ds);
                return ds;
            }
        }
    }
}
