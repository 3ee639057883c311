// Stand-in for DotNetNuke's module base class: the host page hands each module its configuration.
namespace DotNetNuke.Entities.Modules
{
    using System.Collections;
    using DotNetNuke.Entities.Portals;
    using DotNetNuke.Entities.Users;

    public class ModuleInfo
    {
        public int ModuleID { get; set; }
        public int PortalID { get; set; }
        public int TabID { get; set; }
        public Hashtable ModuleSettings { get; set; } = new Hashtable();
    }

    public class PortalModuleBase : System.Web.UI.UserControl
    {
        public ModuleInfo ModuleConfiguration { get; set; } = new ModuleInfo();

        public int ModuleId { get { return ModuleConfiguration.ModuleID; } }

        public int PortalId { get { return ModuleConfiguration.PortalID; } }

        public int TabId { get { return ModuleConfiguration.TabID; } }

        public Hashtable Settings { get { return ModuleConfiguration.ModuleSettings; } }

        public PortalSettings PortalSettings { get { return PortalSettings.Current; } }

        public UserInfo UserInfo { get { return UserInfo.Current; } }

        /// <summary>
        /// Returns UserInfo.UserID without the request-authentication check that DotNetNuke's
        /// property makes.
        /// </summary>
        public int UserId { get { return UserInfo.UserID; } }

        public string ControlPath { get { return TemplateSourceDirectory + "/"; } }
    }
}
