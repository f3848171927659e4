// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Base): a grid view. A view keeps
// the rows of its grid's DataSource (sorted and searched), the focused and selected rows and the
// columns, and shows them in a WinForms control the grid hosts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string ViewCaption { get; set; }
        public object DataSource => GridControl?.DataSource;
        public bool IsFocusedView => GridControl != null && GridControl.FocusedView == this && GridControl.ContainsFocus;

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;

        public void Focus()
        {
            if (GridControl == null) return;
            GridControl.FocusedView = this;
            GridControl.Focus();
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() => OnColumnsChanged();
        public void BeginUpdate() { }
        public void EndUpdate() => RefreshData();

        public abstract void RefreshData();

        /// <summary>Rebuilds the display after the columns or their look changed.</summary>
        protected internal virtual void OnColumnsChanged() { }

        /// <summary>The control that shows the rows, created as the grid takes the view.</summary>
        protected internal abstract Control CreateDisplay();

        /// <summary>Called as the grid's data source changes.</summary>
        protected internal abstract void OnDataSourceChanged();

        /// <summary>Hooks the display's input up as the view's own events, in grid coordinates.</summary>
        protected void ForwardInput(Control display)
        {
            MouseEventArgs ToGrid(MouseEventArgs e) => new DXMouseEventArgs(e.Button, e.Clicks, e.X + display.Left, e.Y + display.Top, e.Delta);
            display.Click += (s, e) => Click?.Invoke(this, e is MouseEventArgs m ? ToGrid(m) : e);
            display.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e is MouseEventArgs m ? ToGrid(m) : e);
            display.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            display.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            display.MouseDown += (s, e) => { if (GridControl != null) GridControl.FocusedView = this; MouseDown?.Invoke(this, ToGrid(e)); };
            display.MouseUp += (s, e) => MouseUp?.Invoke(this, ToGrid(e));
            display.MouseMove += (s, e) => MouseMove?.Invoke(this, ToGrid(e));
        }
    }
}
