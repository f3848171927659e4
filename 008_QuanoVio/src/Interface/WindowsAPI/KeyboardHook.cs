using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuanoVio.Interface.WindowsAPI
{
    /// <summary>
    /// 键盘钩子：有键按下时发出 KeyDownEvent。
    /// </summary>
    public class KeyboardHook : GlobalHook
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        public event KeyEventHandler KeyDownEvent;

        public KeyboardHook() : base(WH_KEYBOARD_LL)
        {
        }

        protected override void OnMessage(int msg, IntPtr lParam, bool fromHook)
        {
            if (msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN)
            {
                // 低级钩子结构 KBDLLHOOKSTRUCT 以虚拟键码开头
                var key = fromHook ? (Keys)Marshal.ReadInt32(lParam) : Keys.None;
                KeyDownEvent?.Invoke(this, new KeyEventArgs(key | Control.ModifierKeys));
            }
        }
    }
}
