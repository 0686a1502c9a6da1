/*
 * Checks that requesting the edit page sets getjsPath. It copies the assembled site to a temporary
 * folder, starts a separate ASP.NET application on it, and runs JsPathHost there to read the value
 * before and after one request.
 */
using System;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace YourCompany.Modules._123livehelp.Tests
{
    /// <summary>
    /// Runs in an ASP.NET application of its own on a copy of the assembled site.
    /// </summary>
    public class JsPathHost : MarshalByRefObject
    {
        /// <summary>
        /// getjsPath before and after the edit page is requested.
        /// </summary>
        public string[] RequestEditPage()
        {
            string before = Edit_123livehelp.getjsPath();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest("Default.aspx", "mid=301&ctl=Edit", new StringWriter()));
            // Polls up to 100 times at 100 ms, about ten seconds, while the value stays empty.
            for (int i = 0; i < 100 && Edit_123livehelp.getjsPath() == ""; i++)
            {
                Thread.Sleep(100);
            }
            return new[] { before, Edit_123livehelp.getjsPath() };
        }
    }

    public class JsPathTests
    {
        [Fact]
        public void getjsPath_ReturnsWhatTheEditPagesInitResolved()
        {
            string tests = new Uri(typeof(JsPathHost).Assembly.CodeBase).LocalPath;
            string built = Path.GetDirectoryName(tests);
            // The assembled site sits four folders above the test build output.
            string assembled = Path.GetFullPath(Path.Combine(built, "../../../../.run/site"));
            string site = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid());
            foreach (string file in Directory.GetFiles(assembled, "*", SearchOption.AllDirectories))
            {
                // The substring keeps each file's path relative to the assembled root, so
                // subfolders are recreated in the copy.
                Directory.CreateDirectory(Path.GetDirectoryName(site + file.Substring(assembled.Length)));
                File.Copy(file, site + file.Substring(assembled.Length));
            }
            // The hosted application loads JsPathHost from its bin folder.
            File.Copy(tests, Path.Combine(site, "bin", Path.GetFileName(tests)));

            // Returns a proxy, so calls on host run inside the hosted application.
            JsPathHost host = (JsPathHost)ApplicationHost.CreateApplicationHost(typeof(JsPathHost), "/", site);

            string[] paths = host.RequestEditPage();
            Directory.Delete(site, true);

            Assert.Equal(new[] { "", "/DesktopModules/_123livehelp/html/live_status.js" }, paths);
        }
    }
}
