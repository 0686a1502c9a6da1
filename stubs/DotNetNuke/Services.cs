// Stand-in for DotNetNuke's services (exceptions, localization, search): only the members that
// the module calls.
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace DotNetNuke.Services.Exceptions
{
    /// <summary>
    /// Reports a module's errors in its place on the page.
    /// </summary>
    public static class Exceptions
    {
        /// <summary>
        /// Shows the error where the module stands; the ThreadAbortException of a redirect passes.
        /// </summary>
        public static void ProcessModuleLoadException(Control ctrl, Exception exc)
        {
            if (exc is ThreadAbortException)
            {
                return;
            }
            ctrl.Controls.Clear();
            ctrl.Controls.Add(new LiteralControl("<div class=\"ModuleError\">" + HttpUtility.HtmlEncode(exc.Message) + "</div>"));
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    /// <summary>
    /// Texts from the site's shared resource file.
    /// </summary>
    public static class Localization
    {
        public const string SharedResourceFile = "~/App_Data/SharedResources.resx";

        /// <summary>
        /// The key.Text entry of the shared resource file, or null when it has none.
        /// </summary>
        public static string GetString(string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(HttpContext.Current.Server.MapPath(SharedResourceFile));
            XmlNode value = doc.SelectSingleNode("/root/data[@name='" + key + ".Text']/value");
            return value == null ? null : value.InnerText;
        }
    }
}

namespace DotNetNuke.Services.Search
{
    /// <summary>
    /// One item that a module hands to search.
    /// </summary>
    public class SearchItemInfo
    {
        public SearchItemInfo(string Title, string Description, int Author, DateTime PubDate, int ModuleID, string SearchKey, string Content, string GUID)
        {
            this.SearchKey = SearchKey;
            this.Content = Content;
            this.GUID = GUID;
        }

        public string SearchKey { get; set; }

        public string Content { get; set; }

        public string GUID { get; set; }
    }

    /// <summary>
    /// The items of a module's search.
    /// </summary>
    public class SearchItemInfoCollection : Collection<SearchItemInfo>
    {
    }
}
