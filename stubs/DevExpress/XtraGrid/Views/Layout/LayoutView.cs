// Stands in for the DevExpress library (DevExpress.XtraGrid.Views.Layout): rows shown as cards of
// CardMinSize (one filling the view in SingleRecord mode), each listing its visible fields as
// caption and value, pictures drawn as pictures.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public enum FieldTextAlignMode { AlignGlobal, AlignInGroups, AutoSize, CustomSize, Manual }

    public class LayoutView : CardsView
    {
        public LayoutView() { }
        public LayoutView(GridControl ownerGrid) { ownerGrid.MainView = this; }

        public LayoutViewCard TemplateCard { get; set; }
        public Size CardMinSize { get; set; } = new Size(200, 120);
        public int CardHorzInterval { get; set; } = 6;
        public int CardVertInterval { get; set; } = 6;
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
        public LayoutViewOptionsCarouselMode OptionsCarouselMode { get; } = new LayoutViewOptionsCarouselMode();
        public LayoutViewOptionsRecordMode OptionsSingleRecordMode { get; } = new LayoutViewOptionsRecordMode();
        public LayoutViewOptionsRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsRecordMode();

        protected override int Gap => Math.Max(CardHorzInterval, 2);

        protected override Size CardSize =>
            OptionsView.ViewMode == LayoutViewMode.SingleRecord && GridControl != null
                ? new Size(Math.Max(CardMinSize.Width, GridControl.ClientSize.Width - 2 * Gap), Math.Max(CardMinSize.Height, GridControl.ClientSize.Height - 2 * Gap))
                : CardMinSize;

        protected override bool FlowsDown => OptionsView.ViewMode == LayoutViewMode.Column || OptionsView.ViewMode == LayoutViewMode.MultiColumn;

        protected override void DrawCard(Graphics g, Rectangle bounds, int rowHandle, bool focused, bool selected)
        {
            var back = Appearance.ViewBackground.Options.UseBackColor ? Appearance.ViewBackground.BackColor : SystemColors.Window;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            using (var pen = new Pen(focused ? SystemColors.Highlight : SystemColors.ControlDark, focused ? 2 : 1))
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var row = GetRow(rowHandle);
            var font = GridControl?.Font ?? SystemFonts.DefaultFont;
            var fields = VisibleColumns;
            int lineHeight = font.Height + 4;
            int pictures = fields.Count(c => c.ColumnEdit is RepositoryItemPictureEdit || GetFieldValue(row, c.FieldName) is Image);
            int pictureHeight = pictures == 0 ? 0 : Math.Max(lineHeight, (bounds.Height - 8 - (fields.Count - pictures) * lineHeight) / pictures);
            int y = bounds.Y + 4;
            foreach (var c in fields)
            {
                var value = GetFieldValue(row, c.FieldName);
                var field = (c as LayoutViewColumn)?.LayoutViewField;
                bool showCaption = field == null || field.TextVisible;
                var image = value as Image;
                if (image != null || c.ColumnEdit is RepositoryItemPictureEdit)
                {
                    var cell = new Rectangle(bounds.X + 4, y, bounds.Width - 8, pictureHeight);
                    if (image != null)
                    {
                        double k = Math.Min((double)cell.Width / image.Width, (double)cell.Height / image.Height);
                        var size = new Size((int)(image.Width * k), (int)(image.Height * k));
                        g.DrawImage(image, new Rectangle(cell.X + (cell.Width - size.Width) / 2, cell.Y + (cell.Height - size.Height) / 2, size.Width, size.Height));
                    }
                    y += pictureHeight;
                    continue;
                }
                var text = (showCaption ? c.Caption + ": " : "") + GetDisplayText(row, c);
                TextRenderer.DrawText(g, text, font, new Rectangle(bounds.X + 4, y, bounds.Width - 8, lineHeight), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                y += lineHeight;
            }
        }
    }

    public class LayoutViewField : LayoutControlItem
    {
        public int EditorPreferredWidth { get; set; }
        public bool StartNewLine { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class LayoutViewCard : LayoutControlGroup
    {
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
    }

    public class LayoutViewOptionsItemText
    {
        public FieldTextAlignMode AlignMode { get; set; }
        public int TextToControlDistance { get; set; }
    }

    public class LayoutViewOptionsCarouselMode : ViewOptions
    {
        public float BottomCardAlphaLevel { get; set; }
        public float BottomCardScale { get; set; }
        public int CardCount { get; set; }
        public int Radius { get; set; }
        public bool StretchCardToViewWidth { get; set; }
    }

    public class LayoutViewOptionsRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }
}
