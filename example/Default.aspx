<%@ Page Language="C#" AutoEventWireup="true" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Entities.Portals" %>
<%@ Import Namespace="DotNetNuke.Entities.Users" %>
<%@ Import Namespace="System.Data.Common" %>
<%@ Import Namespace="System.Configuration" %>
<%@ Import Namespace="System.Collections.Generic" %>
<script runat="server">
    // The DNN host's part: tab N shows module N (portal 0) as DNN would load it, on every request.
    protected void Page_Init(object sender, EventArgs e)
    {
        int tabId;
        if (!int.TryParse(Request.QueryString["tabid"], out tabId))
        {
            tabId = 1;
        }
        Context.Items["PortalSettings"] = new PortalSettings { PortalId = 0, ActiveTabId = tabId, HomeDirectory = "/Portals/0/" };
        Context.Items["UserInfo"] = SignIn(Request["user"]);
        var module = (PortalModuleBase)LoadControl("~/DesktopModules/LanraVexGallery/Controls/LightboxCaptionSlideControl.ascx");
        module.ID = "ctr" + tabId;
        module.ModuleConfiguration = new ModuleInfo { ModuleID = tabId, PortalID = 0, TabID = tabId };
        module.ModuleConfiguration.ModuleSettings["ShowAudit"] = ConfigurationManager.AppSettings["ShowAudit" + tabId];
        ContentPane.Controls.Add(module);
    }

    // Sign-in stand-in: ?user=NAME signs in that user of the example data, with the roles it holds there.
    private UserInfo SignIn(string name)
    {
        var user = new UserInfo();
        if (string.IsNullOrEmpty(name))
        {
            return user;
        }
        var settings = ConfigurationManager.ConnectionStrings["LanraVexGallery"];
        using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
        {
            connection.ConnectionString = settings.ConnectionString;
            connection.Open();
            DbCommand command = connection.CreateCommand();
            command.CommandText = "SELECT UserID, RoleName FROM UserRoles WHERE Username = @Name";
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@Name";
            parameter.Value = name;
            command.Parameters.Add(parameter);
            var roles = new List<string>();
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    user.UserID = Convert.ToInt32(reader[0]);
                    roles.Add(reader.GetString(1));
                }
            }
            user.Username = name;
            user.Roles = roles.ToArray();
        }
        return user;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>LanraVex Gallery example</title>
    <script type="text/javascript" src="/Resources/Shared/scripts/jquery.min.js"></script>
</head>
<body>
    <div id="twitterjs" runat="server"></div>
    <form id="Form" runat="server">
        <asp:ScriptManager ID="ScriptManager" runat="server" />
        <asp:PlaceHolder ID="MessagePlaceHolder" runat="server" />
        <asp:PlaceHolder ID="ContentPane" runat="server" />
    </form>
</body>
</html>
