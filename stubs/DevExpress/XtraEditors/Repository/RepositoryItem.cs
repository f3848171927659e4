// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): an editor's settings.
// An editor owns one as its Properties; a grid column shows its cells through one.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly, allowFocused = true;
        private string nullText = "";
        private BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
            AppearanceDisabled.Changed += (s, e) => OnChanged();
        }

        /// <summary>Raised when a setting that the owner shows changes.</summary>
        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;
        public event EventHandler Click;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public string Name { get; set; }
        public object Tag { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; OnChanged(); } }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }

        public void BeginInit() { }
        public void EndInit() => OnChanged();
        public void BeginUpdate() { }
        public void EndUpdate() => OnChanged();

        protected void OnChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The text shown for a value: formatted, then passed to CustomDisplayText.</summary>
        public virtual string GetDisplayText(object value)
        {
            var text = value == null || value is DBNull ? NullText : DisplayFormat.GetDisplayText(value);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }

        internal bool HasCustomDisplayText => CustomDisplayText != null;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem> { }
}
