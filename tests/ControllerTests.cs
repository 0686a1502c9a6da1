/*
 * Runs the module controller against the database, exercising the add, read, update and delete
 * operations as well as export, import and search. Each test uses its own module id, and
 * EmptyModule first clears that module of items left by earlier runs, so results do not depend on
 * order or history. Results are checked by reading the items back through Get_123livehelps and
 * Get_123livehelp rather than by looking at the tables.
 */
using System;
using System.Linq;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Search;
using Xunit;

namespace YourCompany.Modules._123livehelp.Tests
{
    /// <summary>
    /// The controller as DotNetNuke calls it: search, export and import, and the item store.
    /// </summary>
    public class ControllerTests
    {
        private readonly _123livehelpController controller = new _123livehelpController();

        /// <summary>
        /// Removes what an earlier run left in the module, and returns its id.
        /// </summary>
        internal static int EmptyModule(int ModuleId)
        {
            // Static, so the page tests can clear their own modules with the same helper.
            _123livehelpController controller = new _123livehelpController();
            foreach (_123livehelpInfo item in controller.Get_123livehelps(ModuleId))
            {
                // Deletes by module and item id, removing every stored item of that module.
                controller.Delete_123livehelp(ModuleId, item.ItemId);
            }
            return ModuleId;
        }

        private void Add(int ModuleId, string Content)
        {
            // User 1 is recorded as each item's creator.
            controller.Add_123livehelp(new _123livehelpInfo { ModuleId = ModuleId, Content = Content, CreatedByUser = 1 });
        }

        [Fact]
        public void ExportThenImport_GivesTheSameContentsInAnotherModule()
        {
            // Two separate modules, so the import cannot find the source's items in place.
            int source = EmptyModule(101), target = EmptyModule(102);
            Add(source, "<data><type>standard</type><serverport>8988</serverport></data>");
            // Content that is not XML and holds characters that XML reserves, which must survive
            // export and import unchanged.
            Add(source, "Tom & Jerry <b>");

            // Called through IPortable, the interface the host uses.
            string xml = ((IPortable)controller).ExportModule(source);
            ((IPortable)controller).ImportModule(target, xml, "01.00.00", 1);

            // Compares the contents in their listed order, so import must keep the order of
            // export.
            Assert.Equal(controller.Get_123livehelps(source).Select(i => i.Content), controller.Get_123livehelps(target).Select(i => i.Content));
        }

        [Fact]
        public void ExportOfAnEmptyModuleIsEmpty_AndImportSkipsBlankContent()
        {
            int ModuleId = EmptyModule(103);

            // An empty module exports an empty string rather than an empty element.
            Assert.Equal("", controller.ExportModule(ModuleId));
            // An item whose content is only white space is not stored.
            controller.ImportModule(ModuleId, "<_123livehelps><_123livehelp><content> </content></_123livehelp></_123livehelps>", "01.00.00", 1);
            Assert.Empty(controller.Get_123livehelps(ModuleId));
        }

        [Fact]
        public void GetSearchItems_ListsEachItemKeyedByItemId()
        {
            int ModuleId = EmptyModule(104);
            Add(ModuleId, "<data>one</data>");
            Add(ModuleId, "<data>two</data>");

            SearchItemInfoCollection items = ((ISearchable)controller).GetSearchItems(new ModuleInfo { ModuleID = ModuleId, ModuleTitle = "Live help" });

            // Each search key is its item's id as text, in the same order the controller lists the
            // items.
            Assert.Equal(controller.Get_123livehelps(ModuleId).Select(i => i.ItemId.ToString()), items.Select(i => i.SearchKey));
            // The GUID is "ItemId=" followed by the key, for example "ItemId=42".
            Assert.All(items, i => Assert.Equal("ItemId=" + i.SearchKey, i.GUID));
            Assert.Equal(new[] { "<data>one</data>", "<data>two</data>" }, items.Select(i => i.Content));
        }

        [Fact]
        public void Get_ReadsTheItemWithItsCreator_AndNotThroughAnotherModule()
        {
            int ModuleId = EmptyModule(105);
            Add(ModuleId, "<data>one</data>");
            int ItemId = controller.Get_123livehelps(ModuleId).Single().ItemId;

            _123livehelpInfo item = controller.Get_123livehelp(ModuleId, ItemId);

            Assert.Equal("<data>one</data>", item.Content);
            // The creator's name comes from user 1, the id Add stores.
            Assert.Equal("Site Administrator", item.CreatedByUserName);
            // CreatedDate is set when the item is added and is compared with the local clock.
            Assert.True(DateTime.Now - item.CreatedDate < TimeSpan.FromMinutes(5));
            // The same item id asked for under another, empty module gives null, because a lookup
            // needs both ids to match.
            Assert.Null(controller.Get_123livehelp(EmptyModule(106), ItemId));
        }

        [Fact]
        public void UpdateChangesTheItem_AndDeleteRemovesIt()
        {
            int ModuleId = EmptyModule(107);
            Add(ModuleId, "<data>one</data>");
            int ItemId = controller.Get_123livehelps(ModuleId).Single().ItemId;

            // Update stores the user given here as the creator.
            controller.Update_123livehelp(new _123livehelpInfo { ModuleId = ModuleId, ItemId = ItemId, Content = "<data>two</data>", CreatedByUser = 2 });
            _123livehelpInfo item = controller.Get_123livehelp(ModuleId, ItemId);
            Assert.Equal("<data>two</data>", item.Content);
            Assert.Equal(2, item.CreatedByUser);

            controller.Delete_123livehelp(ModuleId, ItemId);
            // After delete, the item reads back as null.
            Assert.Null(controller.Get_123livehelp(ModuleId, ItemId));
        }
    }
}
