namespace YourCompany.Modules._123livehelp
{
    public partial class Edit_123livehelp
    {
        protected DotNetNuke.UI.UserControls.LabelControl lblContent;
        protected System.Web.UI.WebControls.RadioButton rbnStandard;
        protected System.Web.UI.WebControls.RadioButton rbnHost;
        protected System.Web.UI.WebControls.TextBox tbxServerAddress;
        protected System.Web.UI.WebControls.TextBox tbxServerPort;
        protected System.Web.UI.WebControls.TextBox tbxHostID;
        protected System.Web.UI.WebControls.RadioButton rbnButtonType;
        protected System.Web.UI.WebControls.RadioButton rbnButtonType1;
        protected System.Web.UI.WebControls.RadioButton rbnButtonType2;
        protected System.Web.UI.WebControls.RadioButton rbnTextButton;
        protected System.Web.UI.WebControls.TextBox tbxOnlineText;
        protected System.Web.UI.WebControls.TextBox tbxOfflineText;
        protected System.Web.UI.WebControls.RadioButton rbnNoButton;
        protected System.Web.UI.WebControls.RadioButton rbnBrown;
        protected System.Web.UI.WebControls.RadioButton rbnGreen;
        protected System.Web.UI.WebControls.RadioButton rbnRed;
        protected System.Web.UI.WebControls.RadioButton rbnOrange;
        protected System.Web.UI.WebControls.RadioButton rbnBlue;
        protected System.Web.UI.WebControls.RadioButton rbnBlack;
        protected System.Web.UI.WebControls.RadioButton rbnPurple;
        protected System.Web.UI.WebControls.RadioButton rbnCyan;
        protected System.Web.UI.WebControls.RadioButton rbnNoINVITATION;
        protected System.Web.UI.WebControls.Panel pnlDepartment;
        protected System.Web.UI.WebControls.DropDownList ddlInvitationType;
        protected System.Web.UI.WebControls.DropDownList ddlAdvance;
        protected System.Web.UI.WebControls.DropDownList ddlDepartment;
        protected System.Web.UI.WebControls.DropDownList ddlOperator;
        protected System.Web.UI.WebControls.LinkButton lbnLoadHost;
        protected System.Web.UI.WebControls.Label lblMessageHost;
        protected System.Web.UI.WebControls.RadioButton rbnStyleViolet;
        protected System.Web.UI.WebControls.RadioButton rbnStyleBlue;
        protected System.Web.UI.WebControls.RadioButton rbnSyleBlack;
        protected System.Web.UI.WebControls.RadioButton rbnStyleRed;
        protected System.Web.UI.WebControls.RadioButton rbnStyleGreen;
        protected System.Web.UI.WebControls.TextBox tbxWidth;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.TextBox tbxHeight;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator2;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected System.Web.UI.WebControls.LinkButton cmdUpdate;
        protected System.Web.UI.WebControls.LinkButton cmdCancel;
        protected System.Web.UI.WebControls.LinkButton cmdDelete;
        protected DotNetNuke.UI.UserControls.ModuleAuditControl ctlAudit;
    }
}
