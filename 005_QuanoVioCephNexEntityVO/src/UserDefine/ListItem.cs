/*
 * A text and value pair for list controls.
 */
namespace QuanoVio.CephNex.EntityVO.UserDefine
{
    public class ListItem
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public ListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        /// <summary>
        /// Returns Text, so a control that shows items through ToString displays the label; a null
        /// Text gives null.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
