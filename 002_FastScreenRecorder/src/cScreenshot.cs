using System;
using System.Collections.Generic;
using System.Drawing;

namespace FastScreenRecorder
{
    /// <summary>
    /// Screen and window captures, including the scrolling capture that stitches several shots.
    /// </summary>
    public class cScreenshot
    {
        public List<cImageData> lstImagesToCombine;
        public List<cImageDataGroup> lstImageGroupsToCombine;

        public static IntPtr WindowFromPoint(Point p)
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetDesktopWindow()
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetForegroundWindow()
        {
            return IntPtr.Zero;
        }

        public static void SetForegroundWindow(IntPtr ptrWindow)
        {
        }

        public static void ClearHighlightRectangle(IntPtr ptrWindow)
        {
        }

        public static void DrawHighlightRectangle(IntPtr ptrWindow)
        {
        }

        public static void ReleaseCapture()
        {
        }

        public static void ScaleRectangle(ref Rectangle oRectangle)
        {
        }

        /// <summary>
        /// A width or height kept within the screen's size and made even, as the encoder needs.
        /// </summary>
        public static int CorrectHeightWidth(int nRequested, int nScreenSize)
        {
            int nValue = nRequested;
            try
            {
                if (nValue > nScreenSize)
                {
                    nValue = nScreenSize;
                }
                if (nValue % 2 != 0)
                {
                    nValue--;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CorrectHeightWidth", ex.Message, "cScreenshot");
            }
            return nValue;
        }

        public Bitmap TakeScreenshot(Rectangle oRectangle, IntPtr ptrWindow)
        {
            return null;
        }

        public bool CheckIfScrollReachedBottom(IntPtr ptrWindow)
        {
            return false;
        }

        public bool CombineImagesFromScroll()
        {
            return false;
        }

        public void SendMouseWheelScrollEvent()
        {
        }
    }
}
