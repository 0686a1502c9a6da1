// Stand-in for DotNetNuke's common utilities (DotNetNuke.Common, DotNetNuke.Common.Utilities):
// only the members that the module calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Security;
using System.Web;
using System.Xml;

namespace DotNetNuke.Common
{
    /// <summary>
    /// Page addresses and module content helpers.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// The current page without the ctl and ItemId parameters: the module's view.
        /// </summary>
        public static string NavigateURL()
        {
            HttpRequest request = HttpContext.Current.Request;
            var query = HttpUtility.ParseQueryString(request.Url.Query);
            query.Remove("ctl");
            query.Remove("ItemId");
            return query.Count == 0 ? request.Path : request.Path + "?" + query.ToString();
        }

        /// <summary>
        /// The node named type of an XML content document.
        /// </summary>
        public static XmlNode GetContent(string Content, string ContentType)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Content);
            return doc.SelectSingleNode(ContentType);
        }
    }
}

namespace DotNetNuke.Common.Utilities
{
    /// <summary>
    /// The value that stands for "none".
    /// </summary>
    public static class Null
    {
        public const int NullInteger = -1;

        public static bool IsNull(int Value)
        {
            return Value == NullInteger;
        }
    }

    /// <summary>
    /// Fills objects from data readers, column to property by name.
    /// </summary>
    public static class CBO
    {
        /// <summary>
        /// One object per row; the reader is closed.
        /// </summary>
        public static List<T> FillCollection<T>(IDataReader dr) where T : new()
        {
            var objects = new List<T>();
            try
            {
                while (dr.Read())
                {
                    objects.Add((T)Fill(dr, typeof(T)));
                }
            }
            finally
            {
                dr.Close();
            }
            return objects;
        }

        /// <summary>
        /// The first row as an object, or null when there is no row; the reader is closed.
        /// </summary>
        public static object FillObject(IDataReader dr, Type objType)
        {
            try
            {
                return dr.Read() ? Fill(dr, objType) : null;
            }
            finally
            {
                dr.Close();
            }
        }

        private static object Fill(IDataReader dr, Type objType)
        {
            object obj = Activator.CreateInstance(objType);
            for (int i = 0; i < dr.FieldCount; i++)
            {
                PropertyInfo property = objType.GetProperty(dr.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite && !dr.IsDBNull(i))
                {
                    property.SetValue(obj, Convert.ChangeType(dr.GetValue(i), property.PropertyType), null);
                }
            }
            return obj;
        }
    }

    /// <summary>
    /// XML helpers.
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// The text with the characters that XML reserves escaped.
        /// </summary>
        public static string XMLEncode(string HTML)
        {
            return SecurityElement.Escape(HTML);
        }
    }
}
