// Stands in for the DevExpress library (DevExpress.XtraEditors.Mask): input masks. A text editor
// refuses text that its regular-expression or numeric mask cannot lead to.
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool IgnoreMaskBlank { get; set; } = true;
        public AutoCompleteType AutoComplete { get; set; }

        private const string Completions = "0123456789.-aZ一_";

        /// <summary>Whether text may stand in the editor: empty, a match, or one or two characters short of one.</summary>
        public bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(EditMask)) return true;
            if (MaskType == MaskType.RegEx || MaskType == MaskType.Regular)
            {
                // The mask dialect lets "_" be escaped, which .NET's syntax does not.
                var re = new Regex("^(?:" + EditMask.Replace("\\_", "_") + ")$");
                if (re.IsMatch(text)) return true;
                foreach (var c in Completions)
                {
                    if (re.IsMatch(text + c)) return true;
                    foreach (var d in Completions) if (re.IsMatch(text + c + d)) return true;
                }
                return false;
            }
            if (MaskType == MaskType.Numeric)
                return text == "-" || decimal.TryParse(text, out _);
            return true;
        }
    }
}
