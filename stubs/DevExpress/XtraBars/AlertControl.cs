// Stands in for the DevExpress library (DevExpress.XtraBars.Alerter): alert windows. Show opens a
// small window with the image, caption and text at the bottom right of the screen; it closes by
// itself after AutoFormDelay milliseconds, or when clicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }

        public event AlertClickEventHandler AlertClick;

        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, string caption, string text) => Show(owner, caption, text, null, null, null);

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
            var info = new AlertInfo(caption, text) { Tag = tag, Image = image };
            label.Click += (s, e) => { AlertClick?.Invoke(this, new AlertClickEventArgs(info)); form.Close(); };
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            timer.Start();
            form.Show();
        }
    }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; }
        public string Text { get; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info) { Info = info; }
        public AlertInfo Info { get; }
    }
}
