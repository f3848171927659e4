// Stands in for the DevExpress library (DevExpress.XtraEditors.Controls): the items of the list
// editors and the buttons of a button editor.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        /// <summary>Any collection, e.g. a list of enum values.</summary>
        public void AddRange(System.Collections.IEnumerable items) => base.AddRange(System.Linq.Enumerable.Cast<object>(items));
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled, object tag, string tagName) : this(value, description) { Enabled = enabled; Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : NotifyingCollection<object> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Value?.ToString();
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState) { Enabled = enabled });
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public string FieldName { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance,
            AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor) : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public object Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();

        /// <summary>The button's position in its editor's Buttons.</summary>
        public int Index { get; internal set; }

        /// <summary>The text a plain button shows for this kind.</summary>
        internal string GlyphText()
        {
            if (!string.IsNullOrEmpty(Caption)) return Caption;
            switch (Kind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "▼";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "▲";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "×";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "✓";
                case ButtonPredefines.Search: return "🔍";
                case ButtonPredefines.Ellipsis: return "…";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "◀";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "▶";
                default: return "";
            }
        }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        /// <summary>The button an editor starts with; the designer's AddRange replaces it.</summary>
        internal EditorButton DefaultButton { get; set; }

        public new void AddRange(System.Collections.Generic.IEnumerable<EditorButton> buttons)
        {
            if (DefaultButton != null) { Remove(DefaultButton); DefaultButton = null; }
            base.AddRange(buttons);
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class ClosedEventArgs : EventArgs { }

    public delegate void LookUpEditAutoSearchEventHandler(object sender, LookUpEditAutoSearchEventArgs e);

    public class LookUpEditAutoSearchEventArgs : EventArgs
    {
        public LookUpEditAutoSearchEventArgs(string text) { Text = text; SearchText = text; }
        public string Text { get; }
        internal string SearchText { get; private set; }

        /// <summary>Searches the popup for the given text instead of the whole editor text.</summary>
        public void SetParameters(string searchText, DevExpress.Data.Filtering.FindPanelParserKind parserKind, DevExpress.Data.Filtering.FilterCondition condition)
        {
            SearchText = searchText;
        }
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public class CustomItemDisplayTextEventArgs : EventArgs
    {
        public CustomItemDisplayTextEventArgs() { }
        public CustomItemDisplayTextEventArgs(object item, string displayText) { Item = item; DisplayText = displayText; }
        public object Item { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}
