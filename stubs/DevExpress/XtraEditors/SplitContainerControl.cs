// Stands in for the DevExpress library (DevExpress.XtraEditors): two panels side by side (or one
// above the other) with a splitter between them that the mouse drags.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { BorderStyle = XtraEditors.Controls.BorderStyles.NoBorder; }
        public int MinSize { get; set; }
    }

    public class SplitContainerControl : Control, System.ComponentModel.ISupportInitialize
    {
        private const int SplitterWidth = 5;
        private bool horizontal = true;
        private int splitterPosition = 100;
        private SplitPanelVisibility panelVisibility;
        private bool dragging;

        public SplitContainerControl()
        {
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();

        /// <summary>True: the panels stand side by side.</summary>
        public bool Horizontal { get => horizontal; set { horizontal = value; Cursor = value ? Cursors.VSplit : Cursors.HSplit; PerformLayout(); } }
        public int SplitterPosition { get => splitterPosition; set { splitterPosition = value; PerformLayout(); } }
        public SplitPanelVisibility PanelVisibility { get => panelVisibility; set { panelVisibility = value; PerformLayout(); } }

        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var r = ClientRectangle;
            Panel1.Visible = panelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = panelVisibility != SplitPanelVisibility.Panel1;
            if (panelVisibility == SplitPanelVisibility.Panel1) { Panel1.Bounds = r; return; }
            if (panelVisibility == SplitPanelVisibility.Panel2) { Panel2.Bounds = r; return; }
            int total = horizontal ? r.Width : r.Height;
            int first = splitterPosition;
            first = Math.Max(Panel1.MinSize, Math.Min(total - SplitterWidth - Panel2.MinSize, first));
            first = Math.Max(0, first);
            int second = Math.Max(0, total - first - SplitterWidth);
            if (horizontal)
            {
                Panel1.Bounds = new Rectangle(r.X, r.Y, first, r.Height);
                Panel2.Bounds = new Rectangle(r.X + first + SplitterWidth, r.Y, second, r.Height);
            }
            else
            {
                Panel1.Bounds = new Rectangle(r.X, r.Y, r.Width, first);
                Panel2.Bounds = new Rectangle(r.X, r.Y + first + SplitterWidth, r.Width, second);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragging = e.Button == MouseButtons.Left;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging) return;
            SplitterPosition = horizontal ? e.X : e.Y;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}
