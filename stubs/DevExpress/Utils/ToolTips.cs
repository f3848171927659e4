// Stands in for the DevExpress library (DevExpress.Utils): tooltips, shown with a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private Control activeControl;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool ShowShadow { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipControllerShowEventArgs CreateShowArgs() => new ToolTipControllerShowEventArgs();

        /// <summary>Shows the text at the mouse, over the control under it.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            var control = args.SelectedControl ?? activeControl;
            if (control == null || control.IsDisposed) return;
            tip.ToolTipTitle = args.Title ?? "";
            tip.Show(args.ToolTip ?? "", control, control.PointToClient(Control.MousePosition + new Size(12, 16)), AutoPopDelay > 0 ? AutoPopDelay * 5 : 5000);
        }

        public void ShowHint(string text) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text });
        public void ShowHint(string text, Point location) => ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text });

        public void HideHint()
        {
            if (activeControl != null && !activeControl.IsDisposed) tip.Hide(activeControl);
        }

        /// <summary>Asks the handlers for the tip of the control under the mouse; they show it.</summary>
        public void RaiseGetActiveObjectInfo(Control control, Point location)
        {
            activeControl = control;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, location);
            GetActiveObjectInfo?.Invoke(this, e);
        }

    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point location) { SelectedControl = control; ControlMousePosition = location; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
    }

    public class BaseToolTipItem { public string Text { get; set; } }
    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : BaseToolTipItem { }
}
