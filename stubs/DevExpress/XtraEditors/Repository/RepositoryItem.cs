// Stands in for the DevExpress library (DevExpress.XtraEditors.Repository): an editor's settings.
// An editor owns one as its Properties; a grid column shows its cells through one.
using System;
using System.ComponentModel;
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
        }

        /// <summary>Raised when a setting that the owner shows changes.</summary>
        internal event EventHandler PropertiesChanged;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Leave;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        internal BaseEdit OwnerEdit { get; set; }

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; OnChanged(); } }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }

        /// <summary>Holds back the owner's updates while the designer sets the properties.</summary>
        public void BeginInit() => OwnerEdit?.BeginInit();

        public void EndInit()
        {
            if (OwnerEdit != null) OwnerEdit.EndInit(); else OnChanged();
        }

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
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem> { }
}
