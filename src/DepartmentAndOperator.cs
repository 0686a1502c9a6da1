using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Xml;

namespace YourCompany.Modules._123livehelp
{
    /// <summary>
    /// Reads the departments and operators of a live help server: the standard edition's own
    /// server, or an account of the hosted service by its host ID
    /// </summary>
    public static class DepartmentAndOperator
    {
        /// <summary>
        /// The departments, key to name, in the server's order
        /// </summary>
        public static Dictionary<string, string> getDepartment(bool standard, string hostId)
        {
            Dictionary<string, string> departments = new Dictionary<string, string>();
            foreach (XmlNode department in load(standard, hostId, "departments.xml").SelectNodes("/departments/department"))
            {
                departments.Add(department.Attributes["id"].Value, department.InnerText);
            }
            return departments;
        }

        /// <summary>
        /// The operators' names
        /// </summary>
        public static string[] getOperators(bool standard, string hostId)
        {
            List<string> operators = new List<string>();
            foreach (XmlNode operator1 in load(standard, hostId, "operators.xml").SelectNodes("/operators/operator"))
            {
                operators.Add(operator1.InnerText);
            }
            return operators.ToArray();
        }

        /// <summary>
        /// Fetches a list from the server; an unknown host ID fails with a WebException
        /// </summary>
        private static XmlDocument load(bool standard, string hostId, string file)
        {
            string url;
            if (standard)
            {
                url = ConfigurationManager.AppSettings["LiveHelpServer"] + "/" + file;
            }
            else
            {
                url = (ConfigurationManager.AppSettings["LiveHelpHost"] ?? Edit_123livehelp.strhostAddress) + "/" + file + "?hostid=" + WebUtility.UrlEncode(hostId);
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                doc.LoadXml(client.DownloadString(url));
            }
            return doc;
        }
    }
}
