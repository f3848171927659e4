using System;
using System.Runtime.InteropServices;

namespace QuanoVio.Interface.WindowsAPI
{
    /// <summary>
    /// Windows 消息用到的结构。
    /// </summary>
    public static class WindowsAPI
    {
        /// <summary>
        /// WM_COPYDATA 的数据：另一进程发来的字符串在 lpData。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
