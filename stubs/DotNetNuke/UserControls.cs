// Stand-in for DotNetNuke's shared user controls; their markup is in stubs/site/controls/.
using System.Web.UI;

namespace DotNetNuke.UI.UserControls
{
    /// <summary>
    /// A field's label.
    /// </summary>
    public class LabelControl : UserControl
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Shows who created an item and when.
    /// </summary>
    public class ModuleAuditControl : UserControl
    {
        public string CreatedByUser { get; set; }

        public string CreatedDate { get; set; }
    }
}
