/*
 * Reads primary-screen metrics through GDI device capabilities of the screen device context, and
 * derives scale and DPI ratios from them. Each property gets a screen DC, queries one or two
 * capability indexes, then releases the DC. Off Windows the native calls are bypassed: GetDC
 * returns a zero handle, and GetDeviceCaps answers from WinForms screen bounds and a Graphics DPI.
 * DPIRate and ResolutionRate compute once and cache their result in static fields.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuanoVio.CephPro.PatientDataControl
{
    class LvPrimaryScreen
    {
        #region 获取全屏工作区大小

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        static extern IntPtr NativeGetDC(IntPtr ptr);
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        static extern int NativeGetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern IntPtr NativeReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// user32 and gdi32 are Windows' own; elsewhere (Mono) the device caps asked for are the
        /// primary screen's size and the display's DPI as WinForms gives them.
        /// </summary>
        static readonly bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
        /// <summary>
        /// A zero window handle asks for the whole screen; off Windows the zero handle returned
        /// here is only passed on to the managed fallbacks, which ignore it.
        /// </summary>
        static IntPtr GetDC(IntPtr ptr) => windows ? NativeGetDC(ptr) : IntPtr.Zero;
        static IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc) => windows ? NativeReleaseDC(hWnd, hDc) : IntPtr.Zero;
        static int GetDeviceCaps(IntPtr hdc, int nIndex)
        {
            if (windows) return NativeGetDeviceCaps(hdc, nIndex);
            if (nIndex == LOGPIXELSX || nIndex == LOGPIXELSY)
                using (var g = Graphics.FromHwnd(IntPtr.Zero)) return (int)(nIndex == LOGPIXELSX ? g.DpiX : g.DpiY);
            // Off Windows, logical and desktop indexes map to the same primary-screen bounds: the
            // two horizontal indexes give Width, and every other index gives Height.
            var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            return nIndex == HORZRES || nIndex == DESKTOPHORZRES ? bounds.Width : bounds.Height;
        }
        /// <summary>
        /// GetDeviceCaps indexes: HORZRES and VERTRES give the logical size, DESKTOPHORZRES and
        /// DESKTOPVERTRES the physical one; they differ when Windows scales a DPI-unaware process.
        /// </summary>
        const int HORZRES = 8, VERTRES = 10, LOGPIXELSX = 88,
                  LOGPIXELSY = 90, DESKTOPVERTRES = 117, DESKTOPHORZRES = 118;

        /// <summary>
        /// Returns the full logical screen size from HORZRES and VERTRES, not the area left after
        /// the taskbar.
        /// </summary>
        public static Size WorkingArea
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                Size size = new Size();
                size.Width = GetDeviceCaps(hDC, HORZRES);
                size.Height = GetDeviceCaps(hDC, VERTRES);
                ReleaseDC(IntPtr.Zero, hDC);
                return size;
            }
        }

        public static int DpiX
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                int nDpi = GetDeviceCaps(hDC, LOGPIXELSX);
                ReleaseDC(IntPtr.Zero, hDC);
                return nDpi;
            }
        }

        public static int DpiY
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                int nDpi = GetDeviceCaps(hDC, LOGPIXELSY);
                ReleaseDC(IntPtr.Zero, hDC);
                return nDpi;
            }
        }



        /// <summary>
        /// 获取屏幕分辨率
        /// </summary>
        public static Size DESKTOP
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                Size size = new Size();
                size.Width = GetDeviceCaps(hDC, DESKTOPHORZRES);

                size.Height = GetDeviceCaps(hDC, DESKTOPVERTRES);
                ReleaseDC(IntPtr.Zero, hDC);
                return size;
            }
        }
        /// <summary>
        /// X轴对比例值
        /// </summary>


        public static float ScaleX
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                GetDeviceCaps(hDC, DESKTOPHORZRES);
                GetDeviceCaps(hDC, HORZRES);
                // Example: a physical width of 1920 over a logical width of 1536 gives 1.25; off
                // Windows both indexes read the same Width, so the ratio is 1.
                float dScaleX = (float)GetDeviceCaps(hDC, DESKTOPHORZRES) / (float)GetDeviceCaps(hDC, HORZRES);
                ReleaseDC(IntPtr.Zero, hDC);
                return dScaleX;
            }
        }

        /// <summary>
        /// Y轴对比例值
        /// </summary>
        public static float ScaleY
        {
            get
            {
                IntPtr hDC = GetDC(IntPtr.Zero);
                float dScaleY = (float)GetDeviceCaps(hDC, DESKTOPVERTRES) / (float)GetDeviceCaps(hDC, VERTRES);
                ReleaseDC(IntPtr.Zero, hDC);
                return dScaleY;
            }
        }

        /// <summary>
        /// -1 marks the value as not computed yet; the getter recomputes for as long as it is not
        /// positive.
        /// </summary>
        private static double dpiRate = -1;

        public static double DPIRate
        {
            get
            {
                if (dpiRate <= 0d)
                {
                    // Ratio to the 96-DPI baseline: a DpiX of 144 gives 1.5.
                    dpiRate = DpiX / 96d;
                }
                return dpiRate;
            }
        }
        private static double resolutionRate = -1;

        public static double ResolutionRate
        {
            get
            {
                if (resolutionRate <= 0d)
                {
                    // Depends only on the logical width: exactly 1920 gives 0.8, and any other
                    // width gives 1.0; the choice is made once per process.
                    if (WorkingArea.Width == 1920)
                    {
                        resolutionRate = 0.8d;
                    }
                    else
                    {
                        resolutionRate = 1d;
                    }
                }
                return resolutionRate;
            }
        }
        #endregion 获取全屏工作区大小
    }
}
