// Stands in for the DevExpress library (DevExpress.XtraBars.Alerter): alert windows. Show opens a
// small window with the image, caption and text at the bottom right of the screen; it closes by
// itself after a few seconds, or when clicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        private const int ShowMilliseconds = 7000;

        public AlertControl(IContainer container) { container?.Add(this); }

        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 110),
                Text = caption ?? "",
            };
            var label = new Label { Text = text ?? "", Dock = DockStyle.Fill, Padding = new Padding(6), Image = image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            form.Controls.Add(label);
            var area = Screen.FromControl(owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            label.Click += (s, e) => form.Close();
            var timer = new Timer { Interval = ShowMilliseconds };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            timer.Start();
            form.Show();
        }
    }
}
