// Stands in for the DevExpress library: the plain text of HTML-formatted captions.
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors
{
    internal static class HtmlText
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");
        private static readonly Regex Link = new Regex("<href\\s*=\\s*([^>]*)>", RegexOptions.IgnoreCase);

        public static string Strip(string text) => string.IsNullOrEmpty(text) ? text ?? "" : Tags.Replace(text, "");

        /// <summary>The target of the first &lt;href=...&gt; tag, else the plain text.</summary>
        public static string FirstLink(string text)
        {
            var m = Link.Match(text ?? "");
            return m.Success ? m.Groups[1].Value.Trim('"', '\'', ' ') : Strip(text);
        }
    }
}
