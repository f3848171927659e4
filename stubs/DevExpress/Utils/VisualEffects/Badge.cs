// Stands in for the DevExpress library (DevExpress.Utils.VisualEffects): badges. A visible badge
// shows its image or text over its target control, at the corner or middle its properties name.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.VisualEffects
{
    public enum TargetElementRegion { Default, Control, Client }

    public class AdornerUIManager : Component, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public AdornerUIManager() { }
        public AdornerUIManager(IContainer container) { container?.Add(this); }
        public List<Badge> Elements { get; } = new List<Badge>();
        public Control Owner { get; set; }
    }

    public class BadgeProperties
    {
        public string Text { get; set; }
        public ContentAlignment Location { get; set; } = ContentAlignment.TopRight;
        public Point Offset { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class Badge
    {
        private Control target;
        private bool visible = true;
        private Label shown;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BadgeProperties Properties { get; } = new BadgeProperties();
        public TargetElementRegion TargetElementRegion { get; set; }

        public Control TargetElement { get => target; set { Hide(); target = value; Update(); } }
        public bool Visible { get => visible; set { visible = value; Update(); } }

        private void Hide()
        {
            shown?.Dispose();
            shown = null;
        }

        private void Update()
        {
            Hide();
            if (!visible || target == null) return;
            var image = Properties.ImageOptions.GetImage();
            shown = new Label { Text = Properties.Text ?? "", Image = image, AutoSize = image == null, ImageAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
            Appearance.ApplyTo(shown);
            if (image != null) shown.Size = image.Size;
            else if (string.IsNullOrEmpty(shown.Text)) shown.Size = new Size(8, 8);
            target.Controls.Add(shown);
            Place();
            target.Resize += (s, e) => Place();
            shown.BringToFront();
        }

        private void Place()
        {
            if (shown == null || target == null) return;
            int col = (int)System.Math.Log((int)Properties.Location, 2) % 4, row = (int)System.Math.Log((int)Properties.Location, 2) / 4;
            int x = col == 0 ? 0 : col == 1 ? (target.Width - shown.Width) / 2 : target.Width - shown.Width;
            int y = row == 0 ? 0 : row == 1 ? (target.Height - shown.Height) / 2 : target.Height - shown.Height;
            shown.Location = new Point(x - Properties.Offset.X, y + Properties.Offset.Y);
        }
    }
}
