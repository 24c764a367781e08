/*
 * Wraps the user32 calls a capture needs: finding, highlighting and measuring windows, converting
 * scaled screen coordinates to real pixels, copying screen pixels and driving a scroll. The static
 * wrappers log any exception and then return a zero handle or leave their argument as it was.
 * SendMouseWheelScrollEvent is the scroll step and CheckIfScrollReachedBottom the stop test.
 * lstImagesToCombine must hold the saved shots in order before CombineImagesFromScroll runs. It
 * hashes each shot's rows, finds how far each shot moved against the one before, and draws only
 * the new rows into one PNG.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// Screen and window captures, including the scrolling capture that stitches the shots of a
    /// scrolled window into one image.
    /// </summary>
    public class cScreenshot
    {
        /// <summary>
        /// The shots of a scrolling capture, top to bottom.
        /// </summary>
        public List<cImageData> lstImagesToCombine;
        /// <summary>
        /// What CombineImagesFromScroll made of them: each group's shots and the image stitched
        /// from them.
        /// </summary>
        public List<cImageDataGroup> lstImageGroupsToCombine;

        #region Win32 API
        /// <summary>
        /// Laid out as the Win32 POINT, so it can be passed by value to WindowFromPoint.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// cbSize must be set to this struct's size before GetScrollInfo will fill it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }

        private const int SB_VERT = 1;
        /// <summary>
        /// SIF_ALL asks GetScrollInfo for the range, page, position and track position together.
        /// </summary>
        private const uint SIF_ALL = 0x17;
        private const uint MOUSEEVENTF_WHEEL = 0x0800;
        private const int WHEEL_DELTA = 120;
        private const uint RDW_INVALIDATE = 0x0001;
        private const uint RDW_ERASE = 0x0004;
        private const uint RDW_ALLCHILDREN = 0x0080;
        private const uint RDW_UPDATENOW = 0x0100;
        private const uint RDW_FRAME = 0x0400;

        [DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
        private static extern IntPtr WindowFromPointApi(POINT p);
        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        private static extern IntPtr GetDesktopWindowApi();
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindowApi();
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowApi(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCaptureApi();
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll")]
        private static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);
        [DllImport("user32.dll")]
        private static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);
        /// <summary>
        /// mouse_event acts on whichever window is under the cursor, not on a given handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);
        #endregion

        public static IntPtr WindowFromPoint(Point p)
        {
            // Each wrapper starts from IntPtr.Zero, so a failed call returns a zero handle after
            // logging.
            IntPtr ptrWindow = IntPtr.Zero;
            try
            {
                ptrWindow = WindowFromPointApi(new POINT { X = p.X, Y = p.Y });
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("WindowFromPoint", ex.Message, "cScreenshot");
            }
            return ptrWindow;
        }

        public static IntPtr GetDesktopWindow()
        {
            IntPtr ptrWindow = IntPtr.Zero;
            try
            {
                ptrWindow = GetDesktopWindowApi();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("GetDesktopWindow", ex.Message, "cScreenshot");
            }
            return ptrWindow;
        }

        public static IntPtr GetForegroundWindow()
        {
            IntPtr ptrWindow = IntPtr.Zero;
            try
            {
                ptrWindow = GetForegroundWindowApi();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("GetForegroundWindow", ex.Message, "cScreenshot");
            }
            return ptrWindow;
        }

        public static void SetForegroundWindow(IntPtr ptrWindow)
        {
            try
            {
                SetForegroundWindowApi(ptrWindow);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetForegroundWindow", ex.Message, "cScreenshot");
            }
        }

        public static void ReleaseCapture()
        {
            try
            {
                ReleaseCaptureApi();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ReleaseCapture", ex.Message, "cScreenshot");
            }
        }

        /// <summary>
        /// The window's bounds on the screen; a window that cannot be found throws.
        /// </summary>
        public static Rectangle GetWindowRectangle(IntPtr ptrWindow)
        {
            RECT rect;
            // A zero handle throws without calling GetWindowRect; the result keeps the window's
            // screen position, with Width = Right - Left.
            if (ptrWindow == IntPtr.Zero || !GetWindowRect(ptrWindow, out rect))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), "The window was not found.");
            }
            return Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        /// <summary>
        /// A red frame drawn on the window under the mouse.
        /// </summary>
        public static void DrawHighlightRectangle(IntPtr ptrWindow)
        {
            IntPtr ptrDC = IntPtr.Zero;
            try
            {
                Rectangle rect = GetWindowRectangle(ptrWindow);
                // A window DC's origin is the window's top-left corner, border included, so the
                // frame is drawn in window coordinates.
                ptrDC = GetWindowDC(ptrWindow);
                using (Graphics g = Graphics.FromHdc(ptrDC))
                using (Pen oPen = new Pen(Color.Red, 3))
                {
                    // The 3-pixel pen is centred on the line. For a 200-pixel-wide window the
                    // lines run at x = 1 and x = 198, painting columns 0 to 2 and 197 to 199, just
                    // inside the edges.
                    g.DrawRectangle(oPen, 1, 1, rect.Width - 3, rect.Height - 3);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawHighlightRectangle", ex.Message, "cScreenshot");
            }
            finally
            {
                if (ptrDC != IntPtr.Zero)
                {
                    // Released in finally so the DC is returned even when drawing throws; when
                    // GetWindowRectangle throws first, no DC was taken.
                    ReleaseDC(ptrWindow, ptrDC);
                }
            }
        }

        /// <summary>
        /// The window repaints itself, frame included, which removes the highlight.
        /// </summary>
        public static void ClearHighlightRectangle(IntPtr ptrWindow)
        {
            try
            {
                // RDW_FRAME with RDW_INVALIDATE includes the non-client area where the frame was
                // drawn; RDW_UPDATENOW repaints before returning, and RDW_ALLCHILDREN covers child
                // windows too.
                RedrawWindow(ptrWindow, IntPtr.Zero, IntPtr.Zero, RDW_FRAME | RDW_INVALIDATE | RDW_UPDATENOW | RDW_ALLCHILDREN | RDW_ERASE);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ClearHighlightRectangle", ex.Message, "cScreenshot");
            }
        }

        /// <summary>
        /// Screen coordinates in the program's (scaled) pixels become the screen's real pixels,
        /// by the ratio of DESKTOPHORZRES/DESKTOPVERTRES (Program.nActualWidthWithoutScale and
        /// nActualHeightWithoutScale) to the primary screen's bounds.
        /// </summary>
        public static void ScaleRectangle(ref Rectangle oRectangle)
        {
            try
            {
                Rectangle rectPrimary = Screen.PrimaryScreen.Bounds;
                // Unless both real sizes are known, the rectangle is left unchanged.
                if (Program.nActualWidthWithoutScale > 0 && Program.nActualHeightWithoutScale > 0)
                {
                    double nScaleX = Program.nActualWidthWithoutScale / (double)rectPrimary.Width;
                    double nScaleY = Program.nActualHeightWithoutScale / (double)rectPrimary.Height;
                    // For example, a real width of 2880 on bounds of 1920 gives 1.5, so X 100 and
                    // Width 801 become 150 and 1202, with Math.Round taking 1201.5 to the even
                    // 1202.
                    oRectangle = new Rectangle((int)Math.Round(oRectangle.X * nScaleX), (int)Math.Round(oRectangle.Y * nScaleY),
                        (int)Math.Round(oRectangle.Width * nScaleX), (int)Math.Round(oRectangle.Height * nScaleY));
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ScaleRectangle", ex.Message, "cScreenshot");
            }
        }

        /// <summary>
        /// A width or height kept within the screen's size and made even, as the encoder needs.
        /// </summary>
        public static int CorrectHeightWidth(int nRequested, int nScreenSize)
        {
            int nValue = nRequested;
            try
            {
                // For example, 1083 on a 1080 screen becomes 1080 and 1079 becomes 1078; a size
                // clamped to an odd screen size also loses one pixel.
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

        /// <summary>
        /// A copy of the screen's pixels in the rectangle (screen coordinates).
        /// </summary>
        public Bitmap TakeScreenshot(Rectangle oRectangle, IntPtr ptrWindow)
        {
            Bitmap oBitmap = null;
            try
            {
                // On failure, such as a zero width or height, the bitmap stays null and null is
                // returned.
                oBitmap = new Bitmap(oRectangle.Width, oRectangle.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(oBitmap))
                {
                    // CopyFromScreen reads from screen coordinates at Location into the bitmap's
                    // own top-left corner.
                    g.CopyFromScreen(oRectangle.Location, Point.Empty, oRectangle.Size);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshot", ex.Message, "cScreenshot");
            }
            return oBitmap;
        }

        /// <summary>
        /// True when the window's vertical scroll bar is at its end, or the window has none.
        /// </summary>
        public bool CheckIfScrollReachedBottom(IntPtr ptrWindow)
        {
            // Starts as true so that a failed call, or a window with no vertical scroll bar,
            // counts as the bottom and ends the scrolling.
            bool bReachedBottom = true;
            try
            {
                SCROLLINFO oInfo = new SCROLLINFO();
                oInfo.cbSize = (uint)Marshal.SizeOf(typeof(SCROLLINFO));
                oInfo.fMask = SIF_ALL;
                if (GetScrollInfo(ptrWindow, SB_VERT, ref oInfo))
                {
                    // The page is at the end once it reaches past nMax: for a range of 0 to 999
                    // with a page of 200, nPos 800 gives 1000 > 999.
                    bReachedBottom = oInfo.nPos + (int)oInfo.nPage > oInfo.nMax;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CheckIfScrollReachedBottom", ex.Message, "cScreenshot");
            }
            return bReachedBottom;
        }

        /// <summary>
        /// Turns the mouse wheel one notch down over the window under the mouse.
        /// </summary>
        public void SendMouseWheelScrollEvent()
        {
            try
            {
                // A negative wheel amount scrolls toward the user, that is, down the page.
                mouse_event(MOUSEEVENTF_WHEEL, 0, 0, -WHEEL_DELTA, UIntPtr.Zero);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SendMouseWheelScrollEvent", ex.Message, "cScreenshot");
            }
        }

        /// <summary>
        /// Stitches lstImagesToCombine into one image: each shot adds only the rows below its
        /// overlap with the shot before, found by comparing rows. The image is saved in
        /// Program.sRecordingLocation and becomes lstImageGroupsToCombine[0].lstCombinedImages[0].
        /// </summary>
        public bool CombineImagesFromScroll()
        {
            bool bSuccess = false;
            try
            {
                lstImageGroupsToCombine = new List<cImageDataGroup>();
                cImageDataGroup oGroup = new cImageDataGroup();
                lstImageGroupsToCombine.Add(oGroup);
                List<Bitmap> lstShots = new List<Bitmap>();
                // Shots whose file is missing are skipped and left out of the group too.
                foreach (cImageData oData in lstImagesToCombine)
                {
                    if (File.Exists(oData.sImagePath))
                    {
                        oGroup.lstImagesToCombine.Add(oData);
                        // Loaded from a copy of the bytes, so the file is not held open; the
                        // MemoryStream stays alive with the bitmap, as GDI+ requires for the
                        // image's life.
                        lstShots.Add((Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(oData.sImagePath))));
                    }
                }
                if (lstShots.Count == 0)
                {
                    // With no shot found, false is returned and lstImageGroupsToCombine holds one
                    // empty group.
                    return false;
                }

                // The rows each shot adds: all of the first, then what lies below the overlap.
                List<int> lstNewRows = new List<int> { lstShots[0].Height };
                List<long[]> lstRowHashes = lstShots.ConvertAll(RowHashes);
                for (int i = 1; i < lstShots.Count; i++)
                {
                    // A shot of another width cannot be matched row by row, so it is added whole.
                    lstNewRows.Add(lstShots[i].Width == lstShots[i - 1].Width ? NewRows(lstRowHashes[i - 1], lstRowHashes[i]) : lstShots[i].Height);
                }

                oGroup.nNewImageWidth = lstShots[0].Width;
                oGroup.nNewImageHeight = 0;
                // For example, two 600-row shots where the second moved 120 rows give a height of
                // 600 + 120 = 720.
                lstNewRows.ForEach(n => oGroup.nNewImageHeight += n);
                using (Bitmap bmpCombined = new Bitmap(oGroup.nNewImageWidth, oGroup.nNewImageHeight))
                using (Graphics g = Graphics.FromImage(bmpCombined))
                {
                    int nTop = 0;
                    for (int i = 0; i < lstShots.Count; i++)
                    {
                        int nRows = lstNewRows[i];
                        // The new rows are the bottom nRows of each shot: with 120 new rows out of
                        // 600, source rows 480 to 599 go just below the rows already drawn.
                        Rectangle rectSource = new Rectangle(0, lstShots[i].Height - nRows, lstShots[i].Width, nRows);
                        g.DrawImage(lstShots[i], new Rectangle(0, nTop, lstShots[i].Width, nRows), rectSource, GraphicsUnit.Pixel);
                        nTop += nRows;
                        // Each shot is disposed as soon as its rows are drawn.
                        lstShots[i].Dispose();
                    }

                    Directory.CreateDirectory(Program.sRecordingLocation);
                    string sPath = Path.Combine(Program.sRecordingLocation, "Screenshot_" + DateTime.Now.ToString("yyyyMd_HHmmss") + ".png");
                    bmpCombined.Save(sPath, ImageFormat.Png);
                    // The entry records the saved path with the combined height and width;
                    // bmpCombined itself is disposed when the using block ends.
                    oGroup.lstCombinedImages.Add(new cImageData(sPath, bmpCombined.Height, bmpCombined.Width));
                }
                bSuccess = true;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CombineImagesFromScroll", ex.Message, "cScreenshot");
            }
            return bSuccess;
        }

        /// <summary>
        /// One hash per row of pixels.
        /// </summary>
        private static long[] RowHashes(Bitmap oBitmap)
        {
            long[] lstHashes = new long[oBitmap.Height];
            // Locked as Format32bppArgb so that each int read is one pixel, whatever format the
            // file had.
            BitmapData oData = oBitmap.LockBits(new Rectangle(0, 0, oBitmap.Width, oBitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            int[] lstRow = new int[oBitmap.Width];
            for (int y = 0; y < oBitmap.Height; y++)
            {
                Marshal.Copy(oData.Scan0 + y * oData.Stride, lstRow, 0, oBitmap.Width);
                long nHash = 17;
                foreach (int nPixel in lstRow)
                {
                    // Equal rows give equal hashes, but different rows can collide, so rows are
                    // matched by hash alone.
                    nHash = nHash * 31 + nPixel;
                }
                lstHashes[y] = nHash;
            }
            oBitmap.UnlockBits(oData);
            return lstHashes;
        }

        /// <summary>
        /// How many rows at the bottom of the next shot are new: the next shot is the previous one
        /// moved up by the smallest shift under which their common rows agree.
        /// </summary>
        private static int NewRows(long[] lstPrevious, long[] lstNext)
        {
            // Shifts are tried from 0 upward, so the smallest one that fits wins; shift 0 means
            // the scroll did not move, and for equal heights it adds no rows.
            int nHeight = Math.Min(lstPrevious.Length, lstNext.Length);
            for (int nShift = 0; nShift < nHeight; nShift++)
            {
                bool bMatch = true;
                // At a given shift, row y of the next shot is compared with row y + shift of the
                // previous one, for the rows both hold; the last shift compares a single row.
                for (int y = 0; y + nShift < nHeight && bMatch; y++)
                {
                    bMatch = lstPrevious[y + nShift] == lstNext[y];
                }
                if (bMatch)
                {
                    // For example, two 600-row shots whose content moved up 120 rows match first
                    // at shift 120 and give 120 new rows; a next shot 50 rows taller adds those 50
                    // as well.
                    return nShift + lstNext.Length - nHeight;
                }
            }
            // When no shift fits, the next shot shares no rows with the previous one and is added
            // whole.
            return lstNext.Length;
        }
    }
}
