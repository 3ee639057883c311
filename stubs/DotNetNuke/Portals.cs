// Stand-in for DotNetNuke's portal, user, security and tab classes: what the host page hands in for the request.
namespace DotNetNuke.Entities.Portals
{
    using System.Web;

    public class PortalSettings
    {
        public int PortalId { get; set; }
        public int ActiveTabId { get; set; }
        public string HomeDirectory { get; set; } = "/Portals/0/";
        public string AdministratorRoleName { get; set; } = "Administrators";

        public string HomeDirectoryMapPath
        {
            get { return HttpContext.Current.Server.MapPath(HomeDirectory); }
        }

        public static PortalSettings Current
        {
            get { return (PortalSettings)HttpContext.Current.Items["PortalSettings"]; }
        }
    }
}

namespace DotNetNuke.Entities.Users
{
    using System;
    using System.Linq;
    using System.Web;

    public class UserInfo
    {
        public int UserID { get; set; } = -1;
        public string Username { get; set; } = "";
        public string[] Roles { get; set; } = new string[0];

        public bool IsInRole(string role)
        {
            return Roles.Contains(role, StringComparer.OrdinalIgnoreCase);
        }

        public static UserInfo Current
        {
            get { return HttpContext.Current.Items["UserInfo"] as UserInfo ?? new UserInfo(); }
        }
    }
}

namespace DotNetNuke.Security
{
    using System;
    using DotNetNuke.Entities.Users;

    public class PortalSecurity
    {
        public static bool IsInRoles(string roles)
        {
            UserInfo user = UserInfo.Current;
            foreach (string role in roles.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (role == "All Users" || (role == "Unauthenticated Users" && user.UserID == -1) || user.IsInRole(role))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

namespace DotNetNuke.Entities.Tabs
{
    public class TabInfo
    {
        public int TabID { get; set; }
        public int PortalID { get; set; }
    }

    public class TabController
    {
        /// <summary>
        /// Builds a TabInfo from the arguments for any id without looking anything up. DotNetNuke's
        /// TabController reads the tab from the portal's tabs and gives null for an unknown id.
        /// </summary>
        public TabInfo GetTab(int tabId, int portalId, bool ignoreCache)
        {
            return new TabInfo { TabID = tabId, PortalID = portalId };
        }
    }
}
