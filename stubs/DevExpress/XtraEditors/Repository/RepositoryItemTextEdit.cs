// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): the settings of the
// text editors and of the editors built on them.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private bool useSystemPasswordChar;
        private string nullValuePrompt;

        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get => useSystemPasswordChar; set { useSystemPasswordChar = value; OnChanged(); } }
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public DefaultBoolean AllowNullInput { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnChanged();
            Buttons.DefaultButton = new EditorButton(DefaultButtonKind);
            Buttons.Add(Buttons.DefaultButton);
        }

        protected virtual ButtonPredefines DefaultButtonKind => ButtonPredefines.Ellipsis;

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }

        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;

        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        public Size PopupFormSize { get; set; }
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupShadow { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();

        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, new ClosedEventArgs());
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnChanged(); }

        public event EventHandler SelectedIndexChanged;

        /// <summary>The text an item shows in the popup list.</summary>
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AllowMouseWheel { get; set; } = true;
        public AppearanceObject AppearanceItemSelected { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemHighlight { get; } = new AppearanceObject();

        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);

        internal string GetItemDisplayText(object sender, object item)
        {
            var e = new CustomItemDisplayTextEventArgs(item, Convert.ToString(item));
            CustomItemDisplayText?.Invoke(sender, e);
            return e.DisplayText;
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        /// <summary>Adds an item per image of the collection: its value and image index are the image's index.</summary>
        public void AddImages(object images)
        {
            SmallImages = images;
            int count = (images as SvgImageCollection)?.Count ?? 0;
            Items.BeginUpdate();
            for (int i = 0; i < count; i++) Items.Add(new ImageComboBoxItem("", i, i));
            Items.EndUpdate();
        }

        /// <summary>The image of the item whose value is given, from SmallImages.</summary>
        internal Image GetItemImage(object value)
        {
            foreach (var o in Items)
                if (o is ImageComboBoxItem item && Equals(item.Value, value) && item.ImageIndex >= 0)
                    return (SmallImages as SvgImageCollection)?.GetImage(item.ImageIndex);
            return null;
        }

        public override string GetDisplayText(object value)
        {
            foreach (var o in Items)
                if (o is ImageComboBoxItem item && Equals(item.Value, value)) return item.Description;
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
    }

    public class RepositoryItemColorPickEdit : RepositoryItemPopupBase
    {
        public Color AutomaticColor { get; set; } = Color.Black;

        public override string GetDisplayText(object value) => value is Color c ? (c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}") : base.GetDisplayText(value);
    }

    public class RepositoryItemHypertextLabel : RepositoryItem
    {
        public override string GetDisplayText(object value) => HtmlText.Strip(base.GetDisplayText(value));
    }
}
