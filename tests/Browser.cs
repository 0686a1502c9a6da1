/*
 * Acts as a minimal browser for the running site. Each request goes through Send, which records
 * the address, body and Location header of the last response and does not follow redirects.
 * PostBack rebuilds the form from that last body, adds the event target and the caller's changes,
 * and posts it to the last address. Value, Checked and Selected likewise read only the last body,
 * so they describe whichever page was fetched most recently.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace YourCompany.Modules._123livehelp.Tests
{
    /// <summary>
    /// Gets pages of the started site and posts their forms back as a browser does.
    /// </summary>
    internal class Browser
    {
        public const string Site = "http://127.0.0.1:8080/Default.aspx";

        /// <summary>
        /// The address of the last request, which PostBack posts back to.
        /// </summary>
        public string Url;
        public string Html;
        /// <summary>
        /// The Location header of the last response, or null when it had none, such as a page that
        /// did not redirect.
        /// </summary>
        public string Location;

        public Browser(string query)
        {
            Send(Site + "?" + query, null);
        }

        /// <summary>
        /// Posts the form with its current values, the given changes and the event target.
        /// </summary>
        public void PostBack(string eventTarget, params string[] changes)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                Dictionary<string, string> a = Attributes(input.Groups[1].Value);
                // Submit inputs are left out, so the event target alone chooses the action. Radios
                // count only when checked, so each group posts just its chosen value, as a browser
                // does.
                if (a.ContainsKey("name") && a["type"] != "submit" && (a["type"] != "radio" || a.ContainsKey("checked")))
                {
                    fields[a["name"]] = a.ContainsKey("value") ? a["value"] : "";
                }
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                // A browser posts the selected option, or the first option when none is marked.
                // The value is HTML-decoded because attribute text arrives encoded.
                fields[select.Groups[1].Value] = WebUtility.HtmlDecode((option.Success ? option : Regex.Match(select.Value, "<option value=\"([^\"]*)\"")).Groups[1].Value);
            }
            fields["__EVENTTARGET"] = eventTarget;
            // Changes alternate between name and value and override any earlier value, so
            // ("module$tbxWidth", "600") sets one field. The array must therefore have an even
            // length.
            for (int i = 0; i < changes.Length; i += 2)
            {
                fields[changes[i]] = changes[i + 1];
            }
            Send(Url, string.Join("&", fields.Select(f => f.Key + "=" + WebUtility.UrlEncode(f.Value))));
        }

        /// <summary>
        /// The value of the text box with that id, or null.
        /// </summary>
        public string Value(string id)
        {
            Match input = Regex.Match(Html, "<input ([^>]*id=\"" + id + "\"[^>]*)>");
            string value = null;
            return input.Success && Attributes(input.Groups[1].Value).TryGetValue("value", out value) ? value : null;
        }

        /// <summary>
        /// Whether the radio button with that id is checked.
        /// </summary>
        public bool Checked(string id)
        {
            // The id must be the tag's first attribute for this pattern to match.
            return Regex.IsMatch(Html, "<input id=\"" + id + "\"[^>]*checked=\"checked\"");
        }

        /// <summary>
        /// The value of the selected option of the list with that id.
        /// </summary>
        public string Selected(string id)
        {
            Match select = Regex.Match(Html, "<select[^>]*id=\"" + id + "\".*?</select>", RegexOptions.Singleline);
            // Gives an empty string when no option is marked selected or no list has that id.
            return Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            // Attribute values are HTML-decoded, so "&amp;" reads back as "&".
            return Regex.Matches(tag, "([\\w-]+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }

        private void Send(string url, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // Redirects are kept rather than followed, so a test can read where a save or cancel
            // sends the browser.
            request.AllowAutoRedirect = false;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.GetRequestStream().Write(body, 0, body.Length);
            }
            // HttpWebRequest throws a WebException on an error status, so a failing page ends the
            // test before any field is replaced.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Url = url;
                Html = reader.ReadToEnd();
                Location = response.Headers["Location"];
            }
        }
    }
}
