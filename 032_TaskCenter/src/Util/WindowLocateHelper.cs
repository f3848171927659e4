/*
 * Places a WPF window on the monitor that shows another window, aligned per axis with optional
 * margins. Locate finds that screen through the reference window's handle, then calls CalcLocation
 * once for X and once for Y. CalcLocation converts the screen's pixel bounds to device-independent
 * units with the window's own scale before setting Left or Top. GetRelativePosition and
 * GetAbsolutePosition shift a point by the screen origin.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace TaskCenter.Util
{
    public static class WindowLocateHelper
    {
        /// <summary>
        /// Margins only take effect at the start or end edge, and centering ignores them.
        /// </summary>
        public static void Locate(this Window subWindow, Window reletiveWindow,
            HorizontalLocate horizontalLocate, VerticalLocate verticalLocate, double marginHorizontal = 0, double marginVertical = 0)
        {
            Screen screen = GetWindowScreen(reletiveWindow);
            switch (horizontalLocate)
            {
                case HorizontalLocate.LEFT:
                    CalcLocation(subWindow, screen, false, LocateInnerType.BEGIN, marginHorizontal);
                    break;
                case HorizontalLocate.CENTER:
                     CalcLocation(subWindow, screen, false, LocateInnerType.MIDDLE, marginHorizontal);
                    break;
                case HorizontalLocate.RIGHT:
                     CalcLocation(subWindow, screen, false, LocateInnerType.END, marginHorizontal);
                    break;
            }
            switch (verticalLocate)
            {
                case VerticalLocate.TOP:
                    CalcLocation(subWindow, screen, true, LocateInnerType.BEGIN, marginVertical);
                    break;
                case VerticalLocate.CENTER:
                    CalcLocation(subWindow, screen, true, LocateInnerType.MIDDLE, marginVertical);
                    break;
                case VerticalLocate.BOTTOM:
                    CalcLocation(subWindow, screen, true, LocateInnerType.END, marginVertical);
                    break;
            }
        }

        private static void CalcLocation(Window window, Screen targetScreen, bool isVertical, LocateInnerType locateType, double margin = 0)
        {
            var windowLength = isVertical ? window.Height : window.Width;
            var targetBegin = 0.0;
            // Screen bounds are in physical pixels; window position and size are in device-independent units.
            double scale = GetDeviceToDipScale(window, isVertical);
            double targetScreenBegin = (isVertical ? targetScreen.Bounds.Top : targetScreen.Bounds.Left) * scale;
            double targetScreenLength = (isVertical ? targetScreen.Bounds.Height : targetScreen.Bounds.Width) * scale;

            switch (locateType)
            {
                case LocateInnerType.BEGIN:
                    targetBegin = targetScreenBegin + margin;
                    break;
                case LocateInnerType.MIDDLE:
                    // For example, a screen with left 1920 px, width 1920 and scale 1.0, and a
                    // window 800 wide, gives 1920 + 960 − 400 = 2480.
                    targetBegin = targetScreenBegin + targetScreenLength / 2 - windowLength / 2;
                    break;
                case LocateInnerType.END:
                    // The margin is measured inward from the far edge.
                    targetBegin = targetScreenBegin + targetScreenLength - windowLength - margin;
                    break;
                default:
                    break;
            }

            if (isVertical)
            {
                window.Top = targetBegin;
            }
            else
            {
                window.Left = targetBegin;
            }
        }

        public static double GetDeviceToDipScale(Window window, bool isVertical)
        {
            // EnsureHandle creates the native handle if needed, so the scale can be read before
            // the window is shown.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(window).EnsureHandle());
            if (source == null || source.CompositionTarget == null)
            {
                // Falls back to 1.0, treating pixels as device-independent units.
                return 1.0;
            }
            var transform = source.CompositionTarget.TransformFromDevice;
            // M22 holds the vertical factor and M11 the horizontal one; at 150% DPI the factor is
            // about 0.667.
            return isVertical ? transform.M22 : transform.M11;
        }

        public static Screen GetWindowScreen(Window reletiveWindow)
        {
            // Reads the existing handle without creating one.
            IntPtr handle = new WindowInteropHelper(reletiveWindow).Handle;
            return Screen.FromHandle(handle);
        }

        /// <summary>
        /// The screen origin is multiplied by scale, so the point must already be in those units.
        /// For example, X 1000 on a screen at X 1920 with scale 0.5 gives 40.
        /// </summary>
        public static Point GetRelativePosition(Point point, Screen screen, double scale = 1)
        {
            return new Point
            {
                X = point.X - screen.Bounds.X * scale,
                Y = point.Y - screen.Bounds.Y * scale
            };
        }

        public static Point GetAbsolutePosition(Point point, Screen screen, double scale = 1)
        {
            return new Point
            {
                X = point.X + screen.Bounds.X * scale,
                Y = point.Y + screen.Bounds.Y * scale
            };
        }

        /// <summary>
        /// Marks where a window sits on a single axis: the start edge, centered, or the far edge.
        /// </summary>
        enum LocateInnerType
        {
            BEGIN,
            MIDDLE,
            END
        }
    }
}
