// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Base): the shared part of the
// views that show each row as a card or tile (TileView, LayoutView, CardView): a scrolling panel
// that draws the cards in rows, focuses the one clicked and finds the card under a point.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class CardsView : ColumnView
    {
        private CardPanel panel;

        /// <summary>The size of one card.</summary>
        protected abstract Size CardSize { get; }

        /// <summary>Whether cards fill columns top to bottom and scroll sideways.</summary>
        protected virtual bool FlowsDown => false;

        protected virtual int Gap => 6;

        protected abstract void DrawCard(Graphics g, Rectangle bounds, int rowHandle, bool focused, bool selected);

        /// <summary>A card was clicked (after it took the focus).</summary>
        protected virtual void OnCardClick(int rowHandle, MouseEventArgs e) { }

        protected virtual void OnCardDoubleClick(int rowHandle, MouseEventArgs e) { }

        protected internal override Control CreateDisplay()
        {
            panel = new CardPanel(this) { Dock = DockStyle.Fill };
            ForwardInput(panel);
            panel.HandleCreated += (s, e) => { if (NeedsFirstServerPage) ReloadServerRows(); };
            return panel;
        }

        protected internal override void OnColumnsChanged() => panel?.Invalidate();

        protected override void RefreshDisplay()
        {
            if (panel == null) return;
            panel.UpdateScroll();
            panel.Invalidate();
        }

        protected override void RefreshDisplayRow(int rowHandle) => panel?.Invalidate();
        protected override void ShowFocusedRow(int rowHandle) { panel?.ScrollTo(rowHandle); panel?.Invalidate(); }
        protected override void ShowSelection() => panel?.Invalidate();

        /// <summary>The row whose card is under a point of the grid control, else a negative handle.</summary>
        protected int RowAt(Point gridPoint) => panel == null ? GridControl.InvalidRowHandle : panel.RowAt(new Point(gridPoint.X - panel.Left, gridPoint.Y - panel.Top));

        private sealed class CardPanel : ScrollableControl
        {
            private readonly CardsView view;

            public CardPanel(CardsView view)
            {
                this.view = view;
                AutoScroll = true;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
                BackColor = view.Appearance.EmptySpace.Options.UseBackColor ? view.Appearance.EmptySpace.BackColor
                    : view.Appearance.ViewBackground.Options.UseBackColor ? view.Appearance.ViewBackground.BackColor : SystemColors.Window;
            }

            private Size Card => new Size(Math.Max(8, view.CardSize.Width), Math.Max(8, view.CardSize.Height));

            /// <summary>How many cards stand in a row (or, flowing down, in a column).</summary>
            private int PerLine
            {
                get
                {
                    var c = Card;
                    int room = view.FlowsDown ? ClientSize.Height : ClientSize.Width;
                    int step = (view.FlowsDown ? c.Height : c.Width) + view.Gap;
                    return Math.Max(1, (room - view.Gap) / step);
                }
            }

            public Rectangle CardBounds(int index)
            {
                var c = Card;
                int per = PerLine, line = index / per, pos = index % per, gap = view.Gap;
                var p = view.FlowsDown
                    ? new Point(gap + line * (c.Width + gap), gap + pos * (c.Height + gap))
                    : new Point(gap + pos * (c.Width + gap), gap + line * (c.Height + gap));
                p.Offset(AutoScrollPosition);
                return new Rectangle(p, c);
            }

            public void UpdateScroll()
            {
                var c = Card;
                int lines = (view.RowCount + PerLine - 1) / PerLine;
                AutoScrollMinSize = view.FlowsDown ? new Size(lines * (c.Width + view.Gap) + view.Gap, 0) : new Size(0, lines * (c.Height + view.Gap) + view.Gap);
            }

            public int RowAt(Point p)
            {
                for (int i = 0; i < view.RowCount; i++) if (CardBounds(i).Contains(p)) return i;
                return GridControl.InvalidRowHandle;
            }

            public void ScrollTo(int rowHandle)
            {
                if (rowHandle < 0 || rowHandle >= view.RowCount || !IsHandleCreated) return;
                var r = CardBounds(rowHandle);
                if (!ClientRectangle.Contains(r)) AutoScrollPosition = new Point(r.X - AutoScrollPosition.X - view.Gap, r.Y - AutoScrollPosition.Y - view.Gap);
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                UpdateScroll();
                base.OnLayout(levent);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                for (int i = 0; i < view.RowCount; i++)
                {
                    var r = CardBounds(i);
                    if (!r.IntersectsWith(e.ClipRectangle)) continue;
                    view.DrawCard(e.Graphics, r, i, i == view.FocusedRowHandle, view.IsRowSelected(i));
                }
                if (view.RowCount == 0 || CardBounds(view.RowCount - 1).Top < ClientSize.Height) view.OnLastRowShown();
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                Invalidate();
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                Focus();
                int row = RowAt(e.Location);
                if (row >= 0)
                {
                    var selection = view.OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0
                        ? view.GetSelectedRows().Concat(new[] { row }) : new[] { row };
                    view.OnUserFocusChanged(row, selection);
                    Invalidate();
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                int row = RowAt(e.Location);
                if (row >= 0) view.OnCardClick(row, e);
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                int row = RowAt(e.Location);
                if (row >= 0) view.OnCardDoubleClick(row, e);
            }

            protected override bool IsInputKey(Keys keyData) =>
                (keyData & Keys.KeyCode) is Keys.Left || (keyData & Keys.KeyCode) is Keys.Right || (keyData & Keys.KeyCode) is Keys.Up || (keyData & Keys.KeyCode) is Keys.Down || base.IsInputKey(keyData);

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (e.Handled || view.RowCount == 0) return;
                int per = PerLine, step = 0;
                switch (e.KeyCode)
                {
                    case Keys.Left: step = view.FlowsDown ? -per : -1; break;
                    case Keys.Right: step = view.FlowsDown ? per : 1; break;
                    case Keys.Up: step = view.FlowsDown ? -1 : -per; break;
                    case Keys.Down: step = view.FlowsDown ? 1 : per; break;
                }
                if (step != 0) view.FocusedRowHandle = Math.Max(0, Math.Min(view.RowCount - 1, view.FocusedRowHandle + step));
            }
        }
    }
}
