// Stands in for the DevExpress library: the plain text of HTML-formatted captions.
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors
{
    internal static class HtmlText
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");

        public static string Strip(string text) => string.IsNullOrEmpty(text) ? text ?? "" : Tags.Replace(text, "");
    }
}
