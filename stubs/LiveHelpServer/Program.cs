// Stand-in for the live help chat server: answers GET .../departments.xml and .../operators.xml
// from the accounts in accounts.xml; ?hostid=ID picks a hosted account, none the standard
// server's own; an unknown host ID answers 404.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace LiveHelpServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            XmlDocument accounts = new XmlDocument();
            accounts.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8988/");
            listener.Start();
            Console.WriteLine("Live help stand-in on http://127.0.0.1:8988/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XmlNode list = Find(accounts, context.Request.Url.AbsolutePath, context.Request.QueryString["hostid"] ?? "");
                if (list == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    byte[] body = Encoding.UTF8.GetBytes(list.OuterXml);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// The list that the path names, of the account with that host ID, or null.
        /// </summary>
        private static XmlNode Find(XmlDocument accounts, string path, string hostId)
        {
            string name = path.EndsWith("/departments.xml") ? "departments" : path.EndsWith("/operators.xml") ? "operators" : null;
            foreach (XmlElement account in accounts.DocumentElement.SelectNodes("account"))
            {
                if (name != null && account.GetAttribute("hostid") == hostId)
                {
                    return account.SelectSingleNode(name);
                }
            }
            return null;
        }
    }
}
