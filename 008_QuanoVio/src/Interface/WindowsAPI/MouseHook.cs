using System;
using System.Windows.Forms;

namespace QuanoVio.Interface.WindowsAPI
{
    /// <summary>
    /// 鼠标钩子：有鼠标键按下时发出 MouseDownEvent（屏幕坐标）。
    /// </summary>
    public class MouseHook : GlobalHook
    {
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_MBUTTONDOWN = 0x207;

        public event MouseEventHandler MouseDownEvent;

        public MouseHook() : base(WH_MOUSE_LL)
        {
        }

        protected override void OnMessage(int msg, IntPtr lParam, bool fromHook)
        {
            var button = msg == WM_LBUTTONDOWN ? MouseButtons.Left : msg == WM_RBUTTONDOWN ? MouseButtons.Right
                : msg == WM_MBUTTONDOWN ? MouseButtons.Middle : MouseButtons.None;
            if (button != MouseButtons.None)
            {
                var at = Control.MousePosition;
                MouseDownEvent?.Invoke(this, new MouseEventArgs(button, 1, at.X, at.Y, 0));
            }
        }
    }
}
