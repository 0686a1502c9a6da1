<%@ Control Language="C#" Inherits="DotNetNuke.UI.UserControls.LabelControl" %>
<%-- Stand-in for DotNetNuke's label control. --%>
<span class="SubHead"><%= HttpUtility.HtmlEncode(Text) %></span>
