/*
 * Lets an editor set up the chat-widget settings for one module item, store them as a small XML
 * document, and later edit or delete that item. Page_Init rebuilds one radio button per department
 * on every request and fills the Departments dictionary that the other handlers read. On the first
 * request Page_Load fills the operator and department lists. For an existing ItemId it then
 * fetches the stored record and passes its XML to loadSetting, which must run after the lists are
 * filled so it can select values in them. cmdUpdate_Click reads the controls back into a fresh
 * <data> document and adds or updates the record through the controller. lbnLoadHost_Click refills
 * the two lists for a typed host ID.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DotNetNuke;
using DotNetNuke.Common;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;
using DotNetNuke.Entities.Modules;


namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// The Edit class is used to manage content
    /// </summary>
    /// <remarks>
    /// Typically your edit control would be used to create new content, or edit existing content.
    /// </remarks>
    /// 
    public partial class Edit_123livehelp : PortalModuleBase
    {
        /// <summary>
        /// Set only by loadSetting to match the stored type element; it keeps "standard" for a new
        /// item or when the stored type is neither known value.
        /// </summary>
        public string editionType = "standard";//edition type: standard or host
        /// <summary>
        /// Written as define_url when the host edition is chosen, in place of a URL built from the
        /// address and port boxes.
        /// </summary>
        public const string strhostAddress = "http://host10.chatservice.example/html/v50";
        /// <summary>
        /// Stays Null.NullInteger unless the query string carries ItemId; that value makes Save add
        /// a new record and hides Delete and the audit control.
        /// </summary>
        private int ItemId = Null.NullInteger;
        /// <summary>
        /// Rebuilt in Page_Init on every request, so postback handlers such as cmdUpdate_Click can
        /// walk the same keys that were used to name the department radio buttons.
        /// </summary>
        private Dictionary<string, string> Departments;

        /// <summary>
        /// Static, so one value is shared by every instance of the control in the application; it
        /// holds the URL resolved by whichever instance last ran Page_Init and is empty before
        /// that.
        /// </summary>
        private static string pathjs = "";//This is the path of the operator status JavaScript,it can't be null

        #region Handlers

        /// <summary>
        /// Creates the department radio buttons during Init, because dynamically added controls
        /// must exist before postback data is loaded for their checked state to survive a round
        /// trip.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            pathjs = ResolveUrl("html/live_status.js");
            // Fetched with the same arguments Page_Load uses for operators; lbnLoadHost_Click
            // passes false plus the typed host ID instead.
            Departments = DepartmentAndOperator.getDepartment(true,"");
            int index = 0;
            foreach (KeyValuePair<string, string> department in Departments)
            {
                RadioButton rbn = new RadioButton();
                // The ID embeds the department key so loadSetting and cmdUpdate_Click can find a
                // button by key; for example, key "3" gives rbnInvitation_3.
                rbn.ID = "rbnInvitation_" + department.Key;
                // A single group name makes the buttons mutually exclusive in the browser.
                rbn.GroupName = "secStep2";
                rbn.Text = department.Value;
                this.pnlDepartment.Controls.Add(rbn);
                // The first button is checked by default, so a department is chosen even when the
                // stored settings name none that exists; with no departments the panel stays
                // empty.
                if (index == 0)
                {
                    rbn.Checked = true;
                }
                index++;
            }
        }
     
        /// <summary>
        ///Get the js file path
        /// </summary>
        /// <returns></returns>
        public static string getjsPath()
        {
            return pathjs;
        }

        /// <summary>
        /// Page_Load runs when the control is loaded
        /// </summary>
        /// <remarks>
        /// Typically you would use the Page_Load event handler to populate the page with
        /// content from the database (assuming you are dealing with content).  In this event
        /// handled you can also setup the default values for a new item.
        /// </remarks>
        protected void Page_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                //Determine ItemId of Product to Update
                if (Request.QueryString["ItemId"] != null)
                {
                    // int.Parse throws on a non-numeric value, and the catch below reports that as
                    // a module load failure.
                    ItemId = int.Parse(Request.QueryString["ItemId"]);
                }

                // Lists and saved settings are filled only on the first request; on postbacks,
                // view state keeps the user's edits instead of overwriting them.
                if (!Page.IsPostBack)
                {
                    //Load Operators
                    string[] operators = DepartmentAndOperator.getOperators(true,"");
                    // Each operator string becomes both the text and the value of its item, so
                    // loadSetting can later select it by value from pre_staff_id.
                    foreach (string operator1 in operators)
                    {
                        ddlOperator.Items.Add(operator1);
                    }

                    //Load Department
                    foreach (KeyValuePair<string, string> department in Departments)
                    {
                        // The text is the department name and the value is its key, which is what
                        // cmdUpdate_Click writes as pre_dept_id.
                        ddlDepartment.Items.Add(new ListItem(department.Value, department.Key));
                    }



                    // The browser confirm returns false on cancel, which stops the postback so the
                    // Delete handler never runs.
                    cmdDelete.Attributes.Add("onClick", "javascript:return confirm('" + Localization.GetString("DeleteItem") + "');");
                    if (!Null.IsNull(ItemId))
                    {
                        //Update Mode 
                        //Obtain Product from Database
                        _123livehelpController obj_123livehelpController = new _123livehelpController();
                        // A null result is treated as a missing item, and the user is sent back to
                        // the page.
                        _123livehelpInfo obj_123livehelp = obj_123livehelpController.Get_123livehelp(ModuleId, ItemId);

                        if (obj_123livehelp != null)
                        {
                            //Populate Page controls from obj_123livehelp
                            ctlAudit.CreatedByUser = obj_123livehelp.CreatedByUserName;
                            ctlAudit.CreatedDate = obj_123livehelp.CreatedDate.ToString();

                            //Check the data structure
                            string Content = HttpUtility.HtmlDecode(obj_123livehelp.Content);
                            // Content is HTML-decoded first so an entity-encoded value such as
                            // &lt;data&gt;x&lt;/data&gt; still counts as markup; the pattern needs
                            // an opening and a closing tag on one line, because . does not match a
                            // newline.
                            if (System.Text.RegularExpressions.Regex.IsMatch(Content, @"<.*>.*</.*>"))
                            {
                                obj_123livehelp.Content = Content;
                            }
                            else
                            {
                                // Anything that does not look like markup is replaced by a
                                // complete default settings document, so loadSetting finds every
                                // element it reads.
                                obj_123livehelp.Content = " <data><type>standard</type><serveraddress>127.0.0.1</serveraddress> <serverport>8988</serverport> <button_type online_display=\"/dotnetnuke/DesktopModules/_123livehelp/html/img/online.jpg\" offline_display=\"/dotnetnuke/DesktopModules/_123livehelp/html/img/offline.jpg\">BUTTON_TYPE_IMAGE</button_type> <enable_invitation>true</enable_invitation> <invitation_skin>INVITATION_STYLE_BROWN</invitation_skin> <invitation_dept_id>1</invitation_dept_id> <invitation_popup_type>INVITATION_STYLE_SLIDEDOWN</invitation_popup_type> <button_assign_type>BUTTON_ASSIGN_NULL</button_assign_type> <chat_window_skin>violet</chat_window_skin> <chat_window_width>495</chat_window_width> <chat_window_height>440</chat_window_height> <define_url>http://127.0.0.1:8988</define_url> </data>";
                            }
                            //Load the setting
                            loadSetting(obj_123livehelp.Content);
                        }
                        else
                        {
                            // Redirect with endResponse true stops the rest of the page from
                            // running.
                            Response.Redirect(Globals.NavigateURL(), true);
                        }
                    }
                    else
                    {
                        // A new item has nothing to delete and no audit data to show.
                        cmdDelete.Visible = false;
                        ctlAudit.Visible = false;
                    }
                }
            }
            catch (Exception exc)
            {
                //Module failed to load
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        /// <summary>
        /// load the setting
        /// </summary>
        /// <param name="xmlSetting"></param>
        public void loadSetting(string xmlSetting)
        {
            // Maps the stored XML onto the form controls; each element it looks up is expected to
            // exist, since SelectSingleNode returns null for a missing one and reading its
            // InnerText then throws.
            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities named in the
            // stored text.
            doc.XmlResolver = null;
            doc.LoadXml(xmlSetting);
            // The // paths match the element anywhere in the document, not only directly under
            // <data>.
            XmlNode serverNode = doc.SelectSingleNode("//serveraddress");
            XmlNode portNode = doc.SelectSingleNode("//serverport");
            XmlNode typeNode = doc.SelectSingleNode("//type");
            // Values other than "standard" and "host" leave both edition buttons and editionType
            // as they were.
            if (typeNode.InnerText == "standard")
            {
                tbxServerAddress.Text = serverNode.InnerText;
                tbxServerPort.Text = portNode.InnerText;
                rbnStandard.Checked = true;
                editionType = "standard";
            }
            else if (typeNode.InnerText == "host")
            {
                // In the host edition the serveraddress element carries the host ID rather than an
                // address, matching what cmdUpdate_Click writes.
                tbxHostID.Text = serverNode.InnerText;
                rbnHost.Checked = true;
                editionType = "host";
            }
            //button_type
            XmlNode buttontypeNode = doc.SelectSingleNode("//button_type");
            // Button type values not matched by any branch leave all the button radios unchecked.
            if (buttontypeNode.InnerText == "BUTTON_TYPE_IMAGE")
            {
                XmlAttributeCollection atts = buttontypeNode.Attributes;
                // The image is recognised by the file name inside the resolved URL; "online1.jpg"
                // does not contain "online.jpg", so this first test only catches the plain image.
                if (atts["online_display"].Value.Contains("online.jpg"))
                {
                    rbnButtonType.Checked = true;
                }
                else if (atts["online_display"].Value.Contains("online1.jpg"))
                {
                    rbnButtonType1.Checked = true;
                }
                else if (atts["online_display"].Value.Contains("online2.jpg"))
                {
                    rbnButtonType2.Checked = true;
                }
            }
            else if (buttontypeNode.InnerText == "BUTTON_TYPE_TEXT")
            {
                XmlAttributeCollection atts = buttontypeNode.Attributes;
                // Only the online text was URL-encoded on save, so only it is decoded here; for
                // example, "Chat+now" comes back as "Chat now".
                tbxOnlineText.Text = Server.UrlDecode(atts["online_display"].Value);
                tbxOfflineText.Text = atts["offline_display"].Value;
                rbnTextButton.Checked = true;
            }
            else if (buttontypeNode.InnerText == "BUTTON_TYPE_NULL")
            {
                rbnNoButton.Checked = true;
            }
            //button_assign_type
            XmlNode buttonassigntypeNode = doc.SelectSingleNode("//button_assign_type");
            // FindByValue returns null for an unknown value, IndexOf(null) gives -1, and setting
            // SelectedIndex to -1 clears the selection instead of throwing.
            ddlAdvance.SelectedIndex = ddlAdvance.Items.IndexOf(ddlAdvance.Items.FindByValue(buttonassigntypeNode.InnerText));
            if (buttonassigntypeNode.InnerText == "BUTTON_ASSIGN_STAFF")
            {
                // This lookup and the department lookup below depend on the Page_Load lists
                // already being filled and on cmdUpdate_Click having written the matching element.
                XmlNode staffNode = doc.SelectSingleNode("//pre_staff_id");
                ddlOperator.SelectedIndex = ddlOperator.Items.IndexOf(ddlOperator.Items.FindByValue(staffNode.InnerText));
            }
            else if (buttonassigntypeNode.InnerText == "BUTTON_ASSIGN_DEPT")
            {
                XmlNode deptNode = doc.SelectSingleNode("//pre_dept_id");
                ddlDepartment.SelectedIndex = ddlDepartment.Items.IndexOf(ddlDepartment.Items.FindByValue(deptNode.InnerText));
            }
            //enable_invitation and invitation_skin
            XmlNode enableInvitationNode = doc.SelectSingleNode("//enable_invitation");
            // When invitations are off, no invitation_skin is stored, so no skin button is set
            // here.
            if (enableInvitationNode.InnerText == "true")
            {
                XmlNode invitationNode = doc.SelectSingleNode("//invitation_skin");
                if (invitationNode.InnerText == "INVITATION_STYLE_BROWN")
                {
                    rbnBrown.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_GREEN")
                {
                    rbnGreen.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_RED")
                {
                    rbnRed.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_ORANGE")
                {
                    rbnOrange.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_BLUE")
                {
                    rbnBlue.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_BLACK")
                {
                    rbnBlack.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_VIOLET")
                {
                    rbnPurple.Checked = true;
                }
                else if (invitationNode.InnerText == "INVITATION_STYLE_CYAN")
                {
                    rbnCyan.Checked = true;
                }
                else
                {
                    // An unknown skin name falls back to black, the same default cmdUpdate_Click
                    // uses.
                    rbnBlack.Checked = true;
                }
            }
            else if (enableInvitationNode.InnerText == "false")
            {
                rbnNoINVITATION.Checked = true;
            }
            //invitation_dept_id
            XmlNode deptIdNode = doc.SelectSingleNode("//invitation_dept_id");

            // A key that is not among the departments Page_Init loaded finds no button, and the
            // first department stays checked.
            RadioButton rbn = (RadioButton)(this.pnlDepartment.FindControl("rbnInvitation_" + deptIdNode.InnerText));
            if (rbn != null)
            {
                rbn.Checked = true;
            }

            //invitation_popup_type
            XmlNode popuptypeNode = doc.SelectSingleNode("//invitation_popup_type");
            // Same FindByValue pattern as ddlAdvance: an unknown popup type leaves the list with
            // no selection.
            ddlInvitationType.SelectedIndex = ddlInvitationType.Items.IndexOf(ddlInvitationType.Items.FindByValue(popuptypeNode.InnerText));

            //chat_window_skin
            XmlNode chatWindowskinNode = doc.SelectSingleNode("//chat_window_skin");
            if (chatWindowskinNode.InnerText == "blue")
            {
                rbnStyleBlue.Checked = true;
            }
            else if (chatWindowskinNode.InnerText == "green")
            {
                rbnStyleGreen.Checked = true;
            }
            else if (chatWindowskinNode.InnerText == "red")
            {
                rbnStyleRed.Checked = true;
            }
            else if (chatWindowskinNode.InnerText == "black")
            {
                rbnSyleBlack.Checked = true;
            }
            else if (chatWindowskinNode.InnerText == "violet")
            {
                rbnStyleViolet.Checked = true;
            }
            else
            {
                // Unknown or empty skin names show as blue; this also covers a saved document
                // whose skin was left empty because no style button was checked.
                rbnStyleBlue.Checked = true;
            }
            XmlNode widthNode = doc.SelectSingleNode("//chat_window_width");
            // Width and height are copied as stored text, with no numeric conversion.
            tbxWidth.Text = widthNode.InnerText;

            XmlNode heightNode = doc.SelectSingleNode("//chat_window_height");
            tbxHeight.Text = heightNode.InnerText;
        }



        /// <summary>
        /// cmdCancel_Click runs when the Cancel Button is clicked
        /// </summary>
        /// <remarks>
        /// Cancel simply redirects the user back to the hosting page
        /// </remarks>
        protected void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Leaves the stored record untouched and returns to the page.
            try
            {
                //Redirect to View Page
                Response.Redirect(Globals.NavigateURL(), true);
            }
            catch (Exception exc)
            {
                //Module failed to load
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        /// <summary>
        /// cmdUpdate_Click runs when the Save button is clicked
        /// </summary>
        /// <remarks>
        /// cmUpdate performs either the ADD or UPDATE, depending on the value of 
        /// ItemId
        /// </remarks>
        protected void cmdUpdate_Click(System.Object sender, System.EventArgs e)
        {
            // Builds a new settings document from the current control states rather than editing
            // the stored one, so any element not written here is dropped on save.
            try
            {
                //Create a new obj_123livehelp controller
                _123livehelpController obj_123livehelpController = new _123livehelpController();

                //Create a new obj_123livehelp
                _123livehelpInfo obj_123livehelp = new _123livehelpInfo();
                //Update all relevent properties
                XmlDocument currentEditionDoc = new XmlDocument();
                // Starting from an empty <data> root gives the same root element that loadSetting
                // searches under.
                currentEditionDoc.LoadXml("<data></data>");
                XmlElement data = currentEditionDoc.DocumentElement;

                XmlElement typeNode = currentEditionDoc.CreateElement("type");
                if (rbnStandard.Checked)
                {
                    typeNode.InnerText = "standard";
                }
                else if (rbnHost.Checked)
                {
                    typeNode.InnerText = "host";
                }
                else
                {
                    // With neither edition checked, the type falls back to standard, but
                    // serveraddress below is then left empty because neither of its branches
                    // matches.
                    typeNode.InnerText = "standard";
                }
                data.AppendChild(typeNode);
                //two editions
                XmlElement serveraddressNode = currentEditionDoc.CreateElement("serveraddress");
                if (rbnStandard.Checked)
                {
                    serveraddressNode.InnerText = tbxServerAddress.Text.Trim();
                }
                else if (rbnHost.Checked)
                {
                    serveraddressNode.InnerText = tbxHostID.Text.Trim();
                }
                data.AppendChild(serveraddressNode);

                XmlElement serverportNode = currentEditionDoc.CreateElement("serverport");
                // The port is written in both editions; loadSetting reads it back only for the
                // standard edition.
                serverportNode.InnerText = tbxServerPort.Text.Trim();
                data.AppendChild(serverportNode);
                //button_type  button type
                XmlElement buttontypeNode = currentEditionDoc.CreateElement("button_type");
                // With none of the button radios checked, button_type is written empty and
                // loadSetting then checks no button radio.
                if (rbnNoButton.Checked)
                {
                    buttontypeNode.InnerText = "BUTTON_TYPE_NULL";
                }
                else if (rbnTextButton.Checked)
                {
                    buttontypeNode.InnerText = "BUTTON_TYPE_TEXT";
                    XmlAttribute onlineDisplay = currentEditionDoc.CreateAttribute("online_display");
                    XmlAttribute offline_display = currentEditionDoc.CreateAttribute("offline_display");
                    // The online text is URL-encoded and the offline text is stored as typed; for
                    // example, "Chat now" is stored as "Chat+now", and loadSetting decodes only
                    // this attribute.
                    onlineDisplay.Value = Server.UrlEncode(tbxOnlineText.Text.Trim());
                    offline_display.Value = tbxOfflineText.Text.Trim();
                    buttontypeNode.Attributes.SetNamedItem(onlineDisplay);
                    buttontypeNode.Attributes.SetNamedItem(offline_display);
                }
                else if (rbnButtonType.Checked)
                {
                    buttontypeNode.InnerText = "BUTTON_TYPE_IMAGE";
                    XmlAttribute onlineDisplay = currentEditionDoc.CreateAttribute("online_display");
                    XmlAttribute offline_display = currentEditionDoc.CreateAttribute("offline_display");
                    // ResolveUrl turns the control-relative path into a site path; loadSetting
                    // later identifies the choice by the file name inside that path.
                    onlineDisplay.Value = ResolveUrl("html/img/online.jpg");
                    offline_display.Value = ResolveUrl("html/img/offline.jpg");
                    buttontypeNode.Attributes.SetNamedItem(onlineDisplay);
                    buttontypeNode.Attributes.SetNamedItem(offline_display);
                }
                else if (rbnButtonType1.Checked)
                {
                    buttontypeNode.InnerText = "BUTTON_TYPE_IMAGE";
                    XmlAttribute onlineDisplay = currentEditionDoc.CreateAttribute("online_display");
                    XmlAttribute offline_display = currentEditionDoc.CreateAttribute("offline_display");
                    onlineDisplay.Value = ResolveUrl("html/img/online1.jpg");
                    offline_display.Value = ResolveUrl("html/img/offline1.jpg");
                    buttontypeNode.Attributes.SetNamedItem(onlineDisplay);
                    buttontypeNode.Attributes.SetNamedItem(offline_display);
                }
                else if (rbnButtonType2.Checked)
                {
                    buttontypeNode.InnerText = "BUTTON_TYPE_IMAGE";
                    XmlAttribute onlineDisplay = currentEditionDoc.CreateAttribute("online_display");
                    XmlAttribute offline_display = currentEditionDoc.CreateAttribute("offline_display");
                    onlineDisplay.Value = ResolveUrl("html/img/online2.jpg");
                    offline_display.Value = ResolveUrl("html/img/offline2.jpg");
                    buttontypeNode.Attributes.SetNamedItem(onlineDisplay);
                    buttontypeNode.Attributes.SetNamedItem(offline_display);
                }
                data.AppendChild(buttontypeNode);
                //enable_invitation  true or false
                XmlElement enableInvitationNode = currentEditionDoc.CreateElement("enable_invitation");
                // The disabled case stores only "false" and omits invitation_skin, which
                // loadSetting reads only when the value is "true".
                if (rbnNoINVITATION.Checked)
                {
                    enableInvitationNode.InnerText = "false";
                    data.AppendChild(enableInvitationNode);
                }
                else
                {
                    enableInvitationNode.InnerText = "true";
                    data.AppendChild(enableInvitationNode);

                    //invitation_skin
                    XmlElement invitationNode = currentEditionDoc.CreateElement("invitation_skin");
                    if (rbnBrown.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_BROWN";
                    }
                    else if (rbnGreen.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_GREEN";
                    }
                    else if (rbnRed.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_RED";
                    }
                    else if (rbnOrange.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_ORANGE";
                    }
                    else if (rbnBlue.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_BLUE";
                    }
                    else if (rbnBlack.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_BLACK";
                    }
                    else if (rbnPurple.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_VIOLET";
                    }
                    else if (rbnCyan.Checked)
                    {
                        invitationNode.InnerText = "INVITATION_STYLE_CYAN";
                    }
                    else
                    {
                        // Same black fallback as in loadSetting.
                        invitationNode.InnerText = "INVITATION_STYLE_BLACK";
                    }
                    data.AppendChild(invitationNode);
                }

                //Department
                XmlElement deptIdNode = currentEditionDoc.CreateElement("invitation_dept_id");
                // The department is the first checked radio whose key is in Departments; if none
                // is checked, the element is written with empty text.
                foreach (KeyValuePair<string, string> department in Departments)
                {
                    RadioButton rbn = (RadioButton)(this.pnlDepartment.FindControl("rbnInvitation_" + department.Key));
                    if (rbn != null)
                    {
                        if (rbn.Checked)
                        {
                            deptIdNode.InnerText = department.Key;
                            break;
                        }
                    }
                }
                data.AppendChild(deptIdNode);
                //Popup 
                XmlElement popuptypeNode = currentEditionDoc.CreateElement("invitation_popup_type");
                // SelectedValue is an empty string when the list has no selection.
                popuptypeNode.InnerText = ddlInvitationType.SelectedValue;
                data.AppendChild(popuptypeNode);

                //button_assign_type
                XmlElement buttonassigntypeNode = currentEditionDoc.CreateElement("button_assign_type");
                buttonassigntypeNode.InnerText = ddlAdvance.SelectedValue;
                data.AppendChild(buttonassigntypeNode);

                // The extra preset element depends on list position rather than value: index 1
                // adds pre_dept_id, index 2 adds pre_staff_id, and any other index adds neither.
                if (ddlAdvance.SelectedIndex == 1)
                {
                    //department
                    XmlElement preDeptNode = currentEditionDoc.CreateElement("pre_dept_id");
                    preDeptNode.InnerText = ddlDepartment.SelectedValue;
                    data.AppendChild(preDeptNode);
                }
                else if (ddlAdvance.SelectedIndex == 2)
                {
                    XmlElement staffNode = currentEditionDoc.CreateElement("pre_staff_id");
                    staffNode.InnerText = ddlOperator.SelectedValue;
                    data.AppendChild(staffNode);
                }
                //chat_window_skin
                XmlElement chat_window_skin = currentEditionDoc.CreateElement("chat_window_skin");
                // With no style checked, the element stays empty and loadSetting shows blue.
                if (rbnStyleBlue.Checked)
                {
                    chat_window_skin.InnerText = "blue";
                }
                else if (rbnStyleGreen.Checked)
                {
                    chat_window_skin.InnerText = "green";
                }
                else if (rbnStyleRed.Checked)
                {
                    chat_window_skin.InnerText = "red";
                }
                else if (rbnStyleViolet.Checked)
                {
                    chat_window_skin.InnerText = "violet";
                }
                else if (rbnSyleBlack.Checked)
                {
                    chat_window_skin.InnerText = "black";
                }
                data.AppendChild(chat_window_skin);
                XmlElement chat_window_width = currentEditionDoc.CreateElement("chat_window_width");
                chat_window_width.InnerText = tbxWidth.Text.Trim();
                data.AppendChild(chat_window_width);
                XmlElement chat_window_height = currentEditionDoc.CreateElement("chat_window_height");
                chat_window_height.InnerText = tbxHeight.Text.Trim();
                data.AppendChild(chat_window_height);
                XmlElement define_url = currentEditionDoc.CreateElement("define_url");
                if (rbnHost.Checked)
                {
                    define_url.InnerText = strhostAddress;
                }
                else
                {
                    if (!string.IsNullOrEmpty(tbxServerPort.Text.Trim()))
                    {
                        define_url.InnerText = "http://" + tbxServerAddress.Text.Trim() + ":" + tbxServerPort.Text.Trim();
                        
                    }
                    else
                    {
                        define_url.InnerText = "http://" + tbxServerAddress.Text.Trim();
                    }
                }
                data.AppendChild(define_url);
                obj_123livehelp.ModuleId = ModuleId;
                obj_123livehelp.ItemId = ItemId;
                // InnerXml serialises the whole document, root included, as the stored content.
                obj_123livehelp.Content=currentEditionDoc.InnerXml;
                obj_123livehelp.CreatedByUser = this.UserId;
                //Update or Create depending on Mode
                if (Null.IsNull(ItemId))
                {
                    // Null.NullInteger means no ItemId arrived in the query string, so a new
                    // record is added; the controller skips the write if the content is blank.
                    obj_123livehelpController.Add_123livehelp(obj_123livehelp);
                }
                else
                {
                    obj_123livehelpController.Update_123livehelp(obj_123livehelp);
                }

                //Redirect back to the portal home page
                Response.Redirect(Globals.NavigateURL(), true);
            }
            catch (Exception exc)
            {
                //Module failed to load
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        /// <summary>
        /// cmdDelete_Click runs when the Delete button is clicked
        /// </summary>
        /// <remarks>
        /// cmdDelete_Click deletes the current obj_123livehelp
        /// </remarks>
        protected void cmdDelete_Click(System.Object sender, System.EventArgs e)
        {
            // Without an ItemId nothing is deleted and the user is only redirected.
            try
            {
                //Only attempt to delete an existing item if ItemId is not null
                if (!Null.IsNull(ItemId))
                {
                    //create a new obj_123livehelp controller
                    _123livehelpController obj_123livehelpController = new _123livehelpController();

                    //call the delete Method passing in the obj_123livehelp
                    obj_123livehelpController.Delete_123livehelp(ModuleId, ItemId);
                }

                //go back to the portal home page
                Response.Redirect(Globals.NavigateURL(), true);
            }
            catch (Exception exc)
            {
                //Module failed to load
                Exceptions.ProcessModuleLoadException(this, exc);
            }

        }

        #endregion
 

        #region click handle

        /// <summary>
        /// lbnLoadHost_Click handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbnLoadHost_Click(object sender, EventArgs e)
        {
            //Load Operator

            if (String.IsNullOrEmpty(tbxHostID.Text.Trim()))
            {
                // The host ID is checked before any call, so both lists stay unchanged on this
                // path.
                lblMessageHost.Text = "The Host ID you input at the first step can not be empty";
                return;
            }
            try
            {
                lblMessageHost.Text = "";
                // Both lists are cleared before reloading, so a failure part-way can leave them
                // empty or only partly filled.
                this.ddlDepartment.Items.Clear();
                ddlOperator.Items.Clear();
                string[] operators = DepartmentAndOperator.getOperators(false,tbxHostID.Text.Trim());
                foreach (string operator1 in operators)
                {
                    ddlOperator.Items.Add(operator1);
                }
                //Load Department
                Departments = DepartmentAndOperator.getDepartment(false,tbxHostID.Text.Trim());
                foreach (KeyValuePair<string, string> department in Departments)
                {
                    ddlDepartment.Items.Add(new ListItem(department.Value, department.Key));
                }
            }
            catch
            {
                // Every exception, whatever its cause, shows this one message.
                lblMessageHost.Text = "Load Error.Please check up your network setting";
                return;
            }
        }

        #endregion
    }

}
