/*
 * Prints each attached screen's device name, pixel size, desktop offset and effective-DPI scale
 * factor, followed by a separator line. Main first tries to make the process DPI aware so that
 * screen bounds and monitor DPI are reported unscaled. It then finds each screen's monitor handle
 * from a point inside its bounds and asks Shcore for that monitor's DPI.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DpiHelper
{
    class Program
    {
        private static readonly IntPtr DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = new IntPtr(-4);

        [DllImport("Shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, MonitorDpiType dpiType, out uint dpiX, out uint dpiY);

        [DllImport("User32.dll")]
        private static extern IntPtr MonitorFromPoint(POINT pt, uint dwFlags);
        [DllImport("user32.dll")]
        private static extern bool SetProcessDpiAwarenessContext(IntPtr dpiContext);

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        /// <summary>
        /// If the point lies on no monitor, the nearest monitor is returned instead.
        /// </summary>
        private const int MONITOR_DEFAULTTONEAREST = 2;

        private enum MonitorDpiType
        {
            MDT_Effective_DPI = 0,
            MDT_Angular_DPI = MDT_Effective_DPI + 1,
            MDT_Raw_DPI = MDT_Angular_DPI + 1,
            MDT_Default = MDT_Effective_DPI
        }

        static void Main(string[] args)
        {
            try {
                // Must run before any Screen query. If the export is missing, the call throws and
                // the exception is swallowed.
                SetProcessDpiAwarenessContext(DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2);
            } catch (Exception)
            {
            }
            try
            {
                // Fallback to system-wide awareness. Its result is ignored.
                SetProcessDPIAware();
            }
            catch (Exception )
            {
            }
            foreach (var currentScreen in Screen.AllScreens)
            {
                string output;
                output = string.Empty;

                Rectangle rect;
                rect = currentScreen.Bounds;
                output += "DeviceName=" + currentScreen.DeviceName;
                output += " , Resolution=" + rect.Width + " x " + rect.Height;
                output += " , Offset=" + rect.X + " x " + rect.Y;
                uint dpiX, dpiY;
                dpiX = dpiY = 0;
                float scalingX, scalingY;
                scalingX = scalingY = 0.0f;

                try {
                    // One pixel in from the top-left corner, so the point falls inside this
                    // screen.
                    POINT point = new POINT(rect.X + 1, rect.Y + 1);
                    IntPtr hmonitor = MonitorFromPoint(point, MONITOR_DEFAULTTONEAREST);
                    // Zero means success. On any other result both scale factors stay 0. For
                    // example, 144 DPI gives 144 / 96 = 1.5.
                    if (GetDpiForMonitor(hmonitor, MonitorDpiType.MDT_Effective_DPI, out dpiX, out dpiY) == 0)
                    {
                        scalingX = dpiX / 96.0f;
                        scalingY = dpiY / 96.0f;
                    }
                    output += " , Scaling=" + scalingX + " x " + scalingY;
                } catch (Exception ex)
                {
                    // Covers failed native calls, such as a missing Shcore.dll.
                    output += " , Exception=" + ex.Message;
                }

                output += System.Environment.NewLine + "------";

                System.Console.WriteLine(output);
            }
        }
    }
}
