using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuanoVio.Interface.WindowsAPI
{
    /// <summary>
    /// 全局钩子（Windows 的低级键盘/鼠标钩子 SetWindowsHookEx）。没有 user32 的系统（Mono 下的 Linux）
    /// 改为在本程序的消息循环里过滤同样的消息，只看得到本程序窗口的输入。
    /// </summary>
    public abstract class GlobalHook : IMessageFilter
    {
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private readonly int hookType;
        private HookProc hookProc;
        private IntPtr hook = IntPtr.Zero;
        private bool filtering;

        protected GlobalHook(int hookType)
        {
            this.hookType = hookType;
        }

        public bool IsStarted => hook != IntPtr.Zero || filtering;

        public void Start()
        {
            if (IsStarted)
            {
                return;
            }
            try
            {
                hookProc = HookCallback;
                hook = SetWindowsHookEx(hookType, hookProc, GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
                if (hook == IntPtr.Zero)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is Win32Exception)
            {
                Application.AddMessageFilter(this);
                filtering = true;
            }
        }

        public void Stop()
        {
            if (hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hook);
                hook = IntPtr.Zero;
            }
            if (filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
        }

        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                OnMessage(wParam.ToInt32(), lParam, true);
            }
            return CallNextHookEx(hook, nCode, wParam, lParam);
        }

        public bool PreFilterMessage(ref Message m)
        {
            OnMessage(m.Msg, m.LParam, false);
            return false;
        }

        /// <summary>
        /// 一条输入消息：钩子传来的是低级钩子结构（fromHook），消息循环传来的是窗口消息的参数。
        /// </summary>
        protected abstract void OnMessage(int msg, IntPtr lParam, bool fromHook);
    }
}
