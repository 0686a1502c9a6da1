<%@ Control Language="C#" Inherits="DotNetNuke.UI.UserControls.ModuleAuditControl" %>
<%-- Stand-in for DotNetNuke's module audit control. --%>
<div class="Normal">Created by <%= HttpUtility.HtmlEncode(CreatedByUser) %> on <%= HttpUtility.HtmlEncode(CreatedDate) %></div>
