<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" %>
<%-- Stand-in for the DotNetNuke host page. With ctl, it loads that control of the module's
     manifest for module mid and the fixed signed-in user; without, it is the module's page: Add,
     the items from ISearchable, Export and Import through IPortable. --%>
<%@ Import Namespace="System.Xml" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Services.Search" %>
<script runat="server">
    // The fixed signed-in user, named in the stand-in Users table (stubs/users.sql).
    private const int SignedInUserId = 1;
    private XmlDocument manifest = new XmlDocument();
    private int mid;

    protected void Page_Init(object sender, EventArgs e)
    {
        mid = int.Parse(Request.QueryString["mid"] ?? "1");
        manifest.Load(Server.MapPath("~/DesktopModules/_123livehelp/_123livehelp.dnn"));
        string ctl = Request.QueryString["ctl"];
        if (ctl != null)
        {
            XmlNode controlSrc = manifest.SelectSingleNode("//moduleControl[controlKey='" + ctl + "']/controlSrc");
            PortalModuleBase module = (PortalModuleBase)LoadControl("~/" + controlSrc.InnerText);
            module.ID = "module";
            module.ModuleId = mid;
            module.UserId = SignedInUserId;
            plhModule.Controls.Add(module);
            pnlPage.Visible = false;
        }
    }

    private object Controller()
    {
        return Activator.CreateInstance(Type.GetType(manifest.SelectSingleNode("//businessControllerClass").InnerText, true));
    }

    protected void cmdExport_Click(object sender, EventArgs e)
    {
        txtContent.Text = ((IPortable)Controller()).ExportModule(mid);
    }

    protected void cmdImport_Click(object sender, EventArgs e)
    {
        ((IPortable)Controller()).ImportModule(mid, txtContent.Text, "01.00.00", SignedInUserId);
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        if (pnlPage.Visible)
        {
            ModuleInfo objModule = new ModuleInfo();
            objModule.ModuleID = mid;
            objModule.ModuleTitle = "123livehelp";
            StringBuilder items = new StringBuilder();
            foreach (SearchItemInfo item in ((ISearchable)Controller()).GetSearchItems(objModule))
            {
                items.AppendFormat("<li><a href=\"Default.aspx?mid={0}&amp;ctl=Edit&amp;ItemId={1}\">Edit item {1}</a></li>", mid, HttpUtility.HtmlAttributeEncode(item.SearchKey));
            }
            litItems.Text = items.ToString();
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><title>123livehelp</title></head>
<body>
<form id="Form" runat="server">
    <asp:PlaceHolder ID="plhModule" runat="server" />
    <asp:Panel ID="pnlPage" runat="server">
        <a href="Default.aspx?mid=<%= mid %>&amp;ctl=Edit">Add</a>
        <ul><asp:Literal ID="litItems" runat="server" /></ul>
        <asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="10" Columns="80" /><br />
        <asp:Button ID="cmdExport" runat="server" Text="Export" OnClick="cmdExport_Click" />
        <asp:Button ID="cmdImport" runat="server" Text="Import" OnClick="cmdImport_Click" />
    </asp:Panel>
</form>
</body>
</html>
