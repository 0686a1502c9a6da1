/*
 * Drives the module's edit control on the running site through Browser, then checks what reached
 * storage through the controller. A query without ItemId opens add mode, while ItemId opens that
 * stored item for editing. Actions are postbacks whose event target names a button (update,
 * delete, cancel or load host), and saving, deleting and cancelling each redirect to the module's
 * view. Each test clears and uses its own module id, so earlier runs leave nothing behind.
 */
using System.Linq;
using Xunit;

namespace YourCompany.Modules._123livehelp.Tests
{
    /// <summary>
    /// The edit page on the started site, driven as a browser drives it.
    /// </summary>
    public class EditPageTests
    {
        private readonly _123livehelpController controller = new _123livehelpController();

        /// <summary>
        /// Saves a new item of the module from the add page, and returns its id.
        /// </summary>
        private int AddThroughThePage(int ModuleId, params string[] changes)
        {
            // No ItemId, so the page opens in add mode.
            Browser page = new Browser("mid=" + ModuleId + "&ctl=Edit");
            // Posts the form as first shown plus the given changes, so any field left unchanged is
            // saved with its initial value.
            page.PostBack("module$cmdUpdate", changes);
            // A successful save redirects to the module's view.
            Assert.EndsWith("/Default.aspx?mid=" + ModuleId, page.Location);
            // Relies on the new item coming last in the controller's list.
            return controller.Get_123livehelps(ModuleId).Last().ItemId;
        }

        [Fact]
        public void AddMode_ShowsTheServerLists_SavesTheForm_AndOpensItAgain()
        {
            int ModuleId = ControllerTests.EmptyModule(201);
            Browser page = new Browser("mid=" + ModuleId + "&ctl=Edit");
            // The invitation radios are built from the standard server's departments and named by
            // key, so Support, with key 2, is rbnInvitation_2.
            Assert.Contains("<label for=\"module_rbnInvitation_2\">Support</label>", page.Html);
            Assert.Contains("<option value=\"bob\">bob</option>", page.Html);
            // Add mode shows neither a delete button nor the creator audit.
            Assert.DoesNotContain("cmdDelete", page.Html);
            Assert.DoesNotContain("Created by", page.Html);

            // Form names carry the module$ prefix, while a radio group's value is the chosen
            // radio's id without it. For example, secStep2 = rbnInvitation_2 picks department 2
            // for invitations, and ddlDepartment = 3 picks department 3.
            int ItemId = AddThroughThePage(ModuleId, "module$buttonType", "rbnTextButton", "module$tbxOnlineText", "Chat now", "module$tbxOfflineText", "Away",
                "module$secStep2", "rbnInvitation_2", "module$ddlAdvance", "BUTTON_ASSIGN_DEPT", "module$ddlDepartment", "3");

            string content = controller.Get_123livehelp(ModuleId, ItemId).Content;
            // Online text is stored URL-encoded, so "Chat now" becomes "Chat+now", and reopening
            // the item shows it decoded again.
            Assert.Contains("<button_type online_display=\"Chat+now\" offline_display=\"Away\">BUTTON_TYPE_TEXT</button_type>", content);
            // The brown skin was not changed in the post, so it is the value the add page starts
            // with.
            Assert.Contains("<invitation_skin>INVITATION_STYLE_BROWN</invitation_skin><invitation_dept_id>2</invitation_dept_id>", content);
            Assert.Contains("<button_assign_type>BUTTON_ASSIGN_DEPT</button_assign_type><pre_dept_id>3</pre_dept_id>", content);

            // Reopening with ItemId fills every field from the stored content.
            page = new Browser("mid=" + ModuleId + "&ctl=Edit&ItemId=" + ItemId);
            Assert.Equal("Chat now", page.Value("module_tbxOnlineText"));
            Assert.True(page.Checked("module_rbnTextButton"));
            Assert.True(page.Checked("module_rbnBrown"));
            Assert.True(page.Checked("module_rbnInvitation_2"));
            Assert.Equal("BUTTON_ASSIGN_DEPT", page.Selected("module_ddlAdvance"));
            Assert.Equal("3", page.Selected("module_ddlDepartment"));
            Assert.Contains("Created by Site Administrator", page.Html);
            // The confirm script sits in an encoded attribute, so the page is decoded before the
            // search.
            Assert.Contains("return confirm('Are you sure you want to delete this item?');", System.Net.WebUtility.HtmlDecode(page.Html));
        }

        [Fact]
        public void OpenItem_NotXmlOpensWithTheDefaults_AndAnotherModulesItemGoesBack()
        {
            int ModuleId = ControllerTests.EmptyModule(202);
            // Content that is not settings XML, stored directly.
            controller.Add_123livehelp(new _123livehelpInfo { ModuleId = ModuleId, Content = "not settings", CreatedByUser = 1 });
            int ItemId = controller.Get_123livehelps(ModuleId).Single().ItemId;

            Browser page = new Browser("mid=" + ModuleId + "&ctl=Edit&ItemId=" + ItemId);
            // Unreadable content opens with the defaults: violet style, 495 by 440, and the first
            // department for invitations.
            Assert.True(page.Checked("module_rbnStyleViolet"));
            Assert.Equal("495", page.Value("module_tbxWidth"));
            Assert.Equal("440", page.Value("module_tbxHeight"));
            Assert.True(page.Checked("module_rbnInvitation_1"));

            // Adds a second item with a width of 600 and invitation department 2.
            int RemovedDepartmentItemId = AddThroughThePage(ModuleId, "module$tbxWidth", "600", "module$secStep2", "rbnInvitation_2");
            _123livehelpInfo item = controller.Get_123livehelp(ModuleId, RemovedDepartmentItemId);
            // Rewrites the stored department to 9, a key the server does not list.
            item.Content = item.Content.Replace("<invitation_dept_id>2</invitation_dept_id>", "<invitation_dept_id>9</invitation_dept_id>");
            controller.Update_123livehelp(item);
            page = new Browser("mid=" + ModuleId + "&ctl=Edit&ItemId=" + RemovedDepartmentItemId);
            Assert.Equal("600", page.Value("module_tbxWidth"));
            // The width is kept, but the unknown department falls back to the first radio.
            Assert.True(page.Checked("module_rbnInvitation_1"));

            // The item belongs to module 202, so opening it under module 203 redirects straight to
            // 203's view instead of showing it.
            page = new Browser("mid=203&ctl=Edit&ItemId=" + ItemId);
            Assert.EndsWith("/Default.aspx?mid=203", page.Location);
        }

        [Fact]
        public void UpdateChangesTheStoredItem_AndDeleteRemovesIt()
        {
            int ModuleId = ControllerTests.EmptyModule(204);
            int ItemId = AddThroughThePage(ModuleId);

            Browser page = new Browser("mid=" + ModuleId + "&ctl=Edit&ItemId=" + ItemId);
            // Edit mode saves over the same item instead of adding one.
            page.PostBack("module$cmdUpdate", "module$tbxWidth", "600", "module$chatWindowSkin", "rbnStyleRed");
            Assert.EndsWith("/Default.aspx?mid=" + ModuleId, page.Location);
            string content = controller.Get_123livehelps(ModuleId).Single().Content;
            // Stored in this order: skin, then width.
            Assert.Contains("<chat_window_skin>red</chat_window_skin><chat_window_width>600</chat_window_width>", content);

            page = new Browser("mid=" + ModuleId + "&ctl=Edit&ItemId=" + ItemId);
            page.PostBack("module$cmdDelete");
            Assert.EndsWith("/Default.aspx?mid=" + ModuleId, page.Location);
            // Delete goes back to the view and leaves the module empty.
            Assert.Empty(controller.Get_123livehelps(ModuleId));
        }

        [Fact]
        public void Cancel_GoesBackToThePageWithoutSaving()
        {
            int ModuleId = ControllerTests.EmptyModule(205);
            Browser page = new Browser("mid=" + ModuleId + "&ctl=Edit");
            page.PostBack("module$cmdCancel");
            Assert.EndsWith("/Default.aspx?mid=" + ModuleId, page.Location);
            // Cancel stores nothing.
            Assert.Empty(controller.Get_123livehelps(ModuleId));
        }

        [Fact]
        public void LoadHost_FillsBothLists_OrSaysWhyNot()
        {
            // Nothing is saved here, so the module is not cleared first.
            Browser page = new Browser("mid=206&ctl=Edit");
            // Loading host H100 replaces both lists with that hosted account's lists, so its
            // department key 11 and operator erin appear and the standard server's alice is gone.
            page.PostBack("module$lbnLoadHost", "module$tbxHostID", "H100");
            Assert.Contains("<option value=\"erin\">erin</option>", page.Html);
            Assert.Contains("<option value=\"11\">Hosted Support</option>", page.Html);
            Assert.DoesNotContain("<option value=\"alice\">", page.Html);

            // Each post reuses the previous response, and a host ID of only white space counts as
            // empty.
            page.PostBack("module$lbnLoadHost", "module$tbxHostID", " ");
            Assert.Contains("The Host ID you input at the first step can not be empty", page.Html);

            // An unknown host ID shows a message on the page instead of an error page.
            page.PostBack("module$lbnLoadHost", "module$tbxHostID", "H999");
            Assert.Contains("Load Error.Please check up your network setting", page.Html);
        }
    }
}
