/*
 * Drives the running page over HTTP as a form-posting browser does. The constructor GETs the page;
 * each response replaces Html and rebuilds the pending fields from its hidden and text inputs and
 * each list's selection. Select and Type override fields, then Choose or Click posts them with the
 * triggering control, so view state and events arrive as in a real postback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PayeeGroupTests
{
    /// <summary>
    /// Works the started page as a browser does: each postback sends the hidden and text inputs
    /// and the selected items of every list, plus the control that was clicked.
    /// </summary>
    public class PageClient
    {
        private static readonly string Url = Environment.GetEnvironmentVariable("PAGE_URL")
            ?? "http://127.0.0.1:8088/Pages/tsbPayeeGroupData/Default.aspx";

        private readonly Dictionary<string, string[]> fields = new Dictionary<string, string[]>();

        public string Html { get; private set; }

        public PageClient()
        {
            Send(null);
        }

        public string[] Texts(string id) { return Options(id).Select(o => o.Text).ToArray(); }

        public string[] Values(string id) { return Options(id).Select(o => o.Value).ToArray(); }

        public string[] SelectedValues(string id) { return Options(id).Where(o => o.Selected).Select(o => o.Value).ToArray(); }

        /// <summary>
        /// Gives an empty string when no span with that id is rendered.
        /// </summary>
        public string Label(string id) { return Regex.Match(Html, "<span id=\"" + id + "\">(.*?)</span>").Groups[1].Value; }

        public bool Shows(string id) { return Tag(id) != null; }

        /// <summary>
        /// Expects the control to be rendered; ASP.NET marks some disabled controls with the
        /// aspNetDisabled class instead of the attribute.
        /// </summary>
        public bool Enabled(string id) { return !Tag(id).Contains("disabled") && !Tag(id).Contains("aspNetDisabled"); }

        public string Alert
        {
            get
            {
                // Finds the first alert("…") call, allowing escaped characters; Unescape turns
                // \r\n back, so a message holding Environment.NewLine compares equal.
                Match m = Regex.Match(Html, "alert\\(\"((?:[^\"\\\\]|\\\\.)*)\"\\)");
                return m.Success ? Regex.Unescape(m.Groups[1].Value) : null;
            }
        }

        public PageClient Select(string id, params string[] values) { fields[id] = values; return this; }

        public PageClient Type(string id, string text) { fields[id] = new[] { text }; return this; }

        public PageClient Choose(string id, string value)
        {
            // Setting the event target makes the server raise the list's change event, as an
            // auto-postback list does.
            fields["__EVENTTARGET"] = new[] { id };
            return Select(id, value).Post();
        }

        public PageClient Click(string id)
        {
            string tag = Tag(id);
            // Image buttons post click coordinates, other buttons post name=value; the id serves
            // as the posted name.
            return tag.Contains("type=\"image\"") ? Post(id + ".x=1", id + ".y=1") : Post(id + "=" + WebUtility.UrlEncode(Attribute(tag, "value")));
        }

        private PageClient Post(params string[] pairs)
        {
            // One pair per value, so a list with nothing selected posts nothing.
            var body = fields.SelectMany(f => f.Value.Select(v => f.Key + "=" + WebUtility.UrlEncode(v))).Concat(pairs);
            Send(string.Join("&", body));
            return this;
        }

        private void Send(string body)
        {
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                Html = body == null ? web.DownloadString(Url) : web.UploadString(Url, body);
            }
            // Fields of the previous page are dropped; state comes only from what this response
            // rendered.
            fields.Clear();
            foreach (Match m in Regex.Matches(Html, "<input [^>]*type=\"(hidden|text)\"[^>]*>"))
                fields[Attribute(m.Value, "name")] = new[] { Attribute(m.Value, "value") ?? "" };
            // Carries each list's rendered selection into the next post, as a browser would.
            foreach (Match m in Regex.Matches(Html, "<select name=\"(\\w+)\""))
                fields[m.Groups[1].Value] = SelectedValues(m.Groups[1].Value);
        }

        private IEnumerable<(string Value, string Text, bool Selected)> Options(string id)
        {
            // The id must be the select's last attribute; a missing list yields no options.
            string list = Regex.Match(Html, "<select [^>]*id=\"" + id + "\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(list, "<option([^>]*)>(.*?)</option>").Cast<Match>().Select(m =>
                (Attribute(m.Value, "value"), WebUtility.HtmlDecode(m.Groups[2].Value), m.Groups[1].Value.Contains("selected")));
        }

        private string Tag(string id)
        {
            Match m = Regex.Match(Html, "<[^>]* id=\"" + id + "\"[^>]*>");
            return m.Success ? m.Value : null;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            // Needs a leading space and double quotes; returns null when absent.
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
