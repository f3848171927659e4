// Stands in for the DevExpress library (DevExpress.Utils): tooltips, shown with a WinForms ToolTip
// at the mouse. A grid with a controller asks its GetActiveObjectInfo handlers as the mouse moves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private Control activeControl;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipControllerShowEventArgs CreateShowArgs() => new ToolTipControllerShowEventArgs();

        /// <summary>Shows the text at the mouse, over the control last asked about (else the active form).</summary>
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            var control = activeControl != null && !activeControl.IsDisposed ? activeControl : Form.ActiveForm;
            if (control == null) return;
            tip.Show(args.ToolTip ?? "", control, control.PointToClient(Control.MousePosition + new Size(12, 16)), Math.Max(AutoPopDelay, 1) * 5);
        }

        public void ShowHint(string text) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text });

        public void HideHint()
        {
            if (activeControl != null && !activeControl.IsDisposed) tip.Hide(activeControl);
        }

        /// <summary>Asks the handlers for the tip of what is under the mouse; they show it.</summary>
        internal void RaiseGetActiveObjectInfo(Control control, Point location)
        {
            activeControl = control;
            GetActiveObjectInfo?.Invoke(this, new ToolTipControllerGetActiveObjectInfoEventArgs(location));
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
    }

    public class ToolTipControlInfo
    {
        public string Text { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Point location) { ControlMousePosition = location; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class SuperToolTip { }
}
