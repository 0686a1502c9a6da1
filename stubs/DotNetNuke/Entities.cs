// Stand-in for DotNetNuke's module entities (DotNetNuke.Entities.Modules): the base class of a
// module's controls, the module's record and the interfaces a business controller implements.
using System.Web.UI;
using DotNetNuke.Services.Search;

namespace DotNetNuke.Entities.Modules
{
    /// <summary>
    /// Base class of a module's controls; the host page sets the module and the signed-in user.
    /// </summary>
    public class PortalModuleBase : UserControl
    {
        public int ModuleId { get; set; }

        public int UserId { get; set; }
    }

    /// <summary>
    /// The module instance that the host hands to search.
    /// </summary>
    public class ModuleInfo
    {
        public int ModuleID { get; set; }

        public string ModuleTitle { get; set; }
    }

    /// <summary>
    /// A business controller whose module's items can be searched.
    /// </summary>
    public interface ISearchable
    {
        SearchItemInfoCollection GetSearchItems(ModuleInfo ModInfo);
    }

    /// <summary>
    /// A business controller whose module's content can be exported and imported.
    /// </summary>
    public interface IPortable
    {
        string ExportModule(int ModuleID);

        void ImportModule(int ModuleID, string Content, string Version, int UserID);
    }
}
