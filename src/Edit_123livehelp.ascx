<%@ Control Language="C#" AutoEventWireup="true" Inherits="YourCompany.Modules._123livehelp.Edit_123livehelp" %>
<%@ Register TagPrefix="dnn" TagName="Label" Src="~/controls/LabelControl.ascx" %>
<%@ Register TagPrefix="dnn" TagName="Audit" Src="~/controls/ModuleAuditControl.ascx" %>
<dnn:Label ID="lblContent" runat="server" Text="Live help settings" />
<fieldset>
    <legend>Step 1: Edition</legend>
    <asp:RadioButton ID="rbnStandard" runat="server" GroupName="edition" Text="Standard edition" Checked="true" />
    Server address <asp:TextBox ID="tbxServerAddress" runat="server" Text="127.0.0.1" />
    Port <asp:TextBox ID="tbxServerPort" runat="server" Text="8988" /><br />
    <asp:RadioButton ID="rbnHost" runat="server" GroupName="edition" Text="Hosted edition" />
    Host ID <asp:TextBox ID="tbxHostID" runat="server" />
</fieldset>
<fieldset>
    <legend>Step 2: Button</legend>
    <asp:RadioButton ID="rbnButtonType" runat="server" GroupName="buttonType" Text="Image button 1" Checked="true" />
    <asp:RadioButton ID="rbnButtonType1" runat="server" GroupName="buttonType" Text="Image button 2" />
    <asp:RadioButton ID="rbnButtonType2" runat="server" GroupName="buttonType" Text="Image button 3" /><br />
    <asp:RadioButton ID="rbnTextButton" runat="server" GroupName="buttonType" Text="Text button" />
    Online text <asp:TextBox ID="tbxOnlineText" runat="server" />
    Offline text <asp:TextBox ID="tbxOfflineText" runat="server" /><br />
    <asp:RadioButton ID="rbnNoButton" runat="server" GroupName="buttonType" Text="No button" />
</fieldset>
<fieldset>
    <legend>Step 3: Invitation</legend>
    <asp:RadioButton ID="rbnBrown" runat="server" GroupName="invitation" Text="Brown" Checked="true" />
    <asp:RadioButton ID="rbnGreen" runat="server" GroupName="invitation" Text="Green" />
    <asp:RadioButton ID="rbnRed" runat="server" GroupName="invitation" Text="Red" />
    <asp:RadioButton ID="rbnOrange" runat="server" GroupName="invitation" Text="Orange" />
    <asp:RadioButton ID="rbnBlue" runat="server" GroupName="invitation" Text="Blue" />
    <asp:RadioButton ID="rbnBlack" runat="server" GroupName="invitation" Text="Black" />
    <asp:RadioButton ID="rbnPurple" runat="server" GroupName="invitation" Text="Violet" />
    <asp:RadioButton ID="rbnCyan" runat="server" GroupName="invitation" Text="Cyan" />
    <asp:RadioButton ID="rbnNoINVITATION" runat="server" GroupName="invitation" Text="No invitation" /><br />
    Invitation department <asp:Panel ID="pnlDepartment" runat="server" />
    Invitation type
    <asp:DropDownList ID="ddlInvitationType" runat="server">
        <asp:ListItem Value="INVITATION_STYLE_SLIDEDOWN" Text="Slide down" />
    </asp:DropDownList>
</fieldset>
<fieldset>
    <legend>Step 4: Assignment</legend>
    <asp:DropDownList ID="ddlAdvance" runat="server">
        <asp:ListItem Value="BUTTON_ASSIGN_NULL" Text="No assignment" />
        <asp:ListItem Value="BUTTON_ASSIGN_DEPT" Text="Assign to a department" />
        <asp:ListItem Value="BUTTON_ASSIGN_STAFF" Text="Assign to an operator" />
    </asp:DropDownList>
    Department <asp:DropDownList ID="ddlDepartment" runat="server" />
    Operator <asp:DropDownList ID="ddlOperator" runat="server" />
    <asp:LinkButton ID="lbnLoadHost" runat="server" Text="Load the hosted account" CausesValidation="false" OnClick="lbnLoadHost_Click" />
    <asp:Label ID="lblMessageHost" runat="server" />
</fieldset>
<fieldset>
    <legend>Step 5: Chat window</legend>
    <asp:RadioButton ID="rbnStyleViolet" runat="server" GroupName="chatWindowSkin" Text="Violet" Checked="true" />
    <asp:RadioButton ID="rbnStyleBlue" runat="server" GroupName="chatWindowSkin" Text="Blue" />
    <asp:RadioButton ID="rbnSyleBlack" runat="server" GroupName="chatWindowSkin" Text="Black" />
    <asp:RadioButton ID="rbnStyleRed" runat="server" GroupName="chatWindowSkin" Text="Red" />
    <asp:RadioButton ID="rbnStyleGreen" runat="server" GroupName="chatWindowSkin" Text="Green" /><br />
    Width <asp:TextBox ID="tbxWidth" runat="server" Text="495" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbxWidth" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The width must be a whole number" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxWidth" ErrorMessage="The width is required" />
    Height <asp:TextBox ID="tbxHeight" runat="server" Text="440" />
    <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="tbxHeight" Operator="DataTypeCheck" Type="Integer" ErrorMessage="The height must be a whole number" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbxHeight" ErrorMessage="The height is required" />
</fieldset>
<p>
    <asp:LinkButton ID="cmdUpdate" runat="server" Text="Update" OnClick="cmdUpdate_Click" />
    <asp:LinkButton ID="cmdCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="cmdCancel_Click" />
    <asp:LinkButton ID="cmdDelete" runat="server" Text="Delete" CausesValidation="false" OnClick="cmdDelete_Click" />
</p>
<dnn:Audit ID="ctlAudit" runat="server" />
