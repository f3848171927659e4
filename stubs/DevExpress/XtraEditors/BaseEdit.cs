// Stands in for the DevExpress library (DevExpress.XtraEditors): the base of the editors. An
// editor hosts the WinForms control that does its work (a TextBox, CheckBox, PictureBox...) as
// Controls[0], keeps its EditValue, and passes the inner control's keys and mouse on as its own.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : BaseControl, ISupportInitialize
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private int initializing;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => { if (initializing == 0) OnPropertiesChanged(); };
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;

        /// <summary>The WinForms control that does the editor's work.</summary>
        protected Control Inner { get; private set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText
        {
            add => properties.CustomDisplayText += value;
            remove => properties.CustomDisplayText -= value;
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value, true);
        }

        public object MenuManager { get; set; }
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
        public new BorderStyles BorderStyle { get => properties.BorderStyle; set => properties.BorderStyle = value; }

        /// <summary>Sets the value, letting EditValueChanging refuse it; shows it when asked.</summary>
        protected bool SetEditValue(object value, bool show)
        {
            if (Equals(editValue, value)) { if (show) UpdateDisplay(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            editValue = e.NewValue;
            if (show || !Equals(e.NewValue, value)) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>Shows the EditValue in the inner control.</summary>
        protected virtual void UpdateDisplay() { }

        /// <summary>Applies the Properties to the inner control.</summary>
        protected virtual void OnPropertiesChanged()
        {
            if (Inner == null) return;
            properties.Appearance.ApplyTo(Inner);
            if (!properties.AllowFocused) Inner.TabStop = false;
            UpdateDisplay();
        }

        public void BeginInit() => initializing++;

        public void EndInit()
        {
            if (--initializing <= 0) { initializing = 0; OnPropertiesChanged(); }
        }

        /// <summary>Hosts the inner control and passes its input on as the editor's.</summary>
        protected void AttachInner(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => { OnKeyPress(e); properties.RaiseKeyPress(this, e); };
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(Shift(e));
            inner.MouseUp += (s, e) => OnMouseUp(Shift(e));
            inner.MouseMove += (s, e) => OnMouseMove(Shift(e));
            inner.MouseClick += (s, e) => OnMouseClick(Shift(e));
            inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Shift(e));
            inner.MouseWheel += (s, e) => OnMouseWheel(Shift(e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
        }

        private MouseEventArgs Shift(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Inner.Left, e.Y + Inner.Top, e.Delta);

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnPropertiesChanged();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus) Inner.Focus();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this);
        }

        protected override Size DefaultSize => new Size(100, 20);
    }
}
