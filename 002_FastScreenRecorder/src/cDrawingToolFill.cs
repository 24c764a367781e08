/*
 * Bucket-fills the shared drawing image. LockBitmap copies the pixels of Program.oDrawingToolImage
 * into a flat array of ARGB ints, row after row. GetPixel and FloodFillScanlineStack then read and
 * change only that array, and UnlockBitmap writes the array back and releases the lock. The calls
 * must come in that order, since the fill works on the copy and the bitmap shows nothing of it
 * until UnlockBitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FastScreenRecorder
{
    /// <summary>
    /// Fills the area of one colour around a point with another, on the drawing image's pixels
    /// copied out while the bitmap is locked.
    /// </summary>
    public class cDrawingToolFill : cDrawingToolBaseClass
    {
        private Bitmap oBitmap;
        private BitmapData oBitmapData;
        /// <summary>
        /// Pixel (x, y) sits at index y * nWidth + x, so rows lie nWidth apart here whatever the
        /// bitmap's stride.
        /// </summary>
        private int[] lstPixels;
        private int nWidth;
        private int nHeight;

        public cDrawingToolFill(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        public override void UnloadDrawingTool()
        {
        }

        public void LockBitmap()
        {
            try
            {
                oBitmap = Program.oDrawingToolImage.ImageBitmap;
                nWidth = oBitmap.Width;
                nHeight = oBitmap.Height;
                // Asking for Format32bppArgb makes every pixel one int in the locked data,
                // whatever the bitmap's own format.
                oBitmapData = oBitmap.LockBits(new Rectangle(0, 0, nWidth, nHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                lstPixels = new int[nWidth * nHeight];
                for (int y = 0; y < nHeight; y++)
                {
                    // Copied a row at a time because rows in the locked data start Stride bytes
                    // apart.
                    Marshal.Copy(oBitmapData.Scan0 + y * oBitmapData.Stride, lstPixels, y * nWidth, nWidth);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("LockBitmap", ex.Message, "cDrawingToolFill");
            }
        }

        public void UnlockBitmap()
        {
            try
            {
                for (int y = 0; y < nHeight; y++)
                {
                    Marshal.Copy(lstPixels, y * nWidth, oBitmapData.Scan0 + y * oBitmapData.Stride, nWidth);
                }
                oBitmap.UnlockBits(oBitmapData);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UnlockBitmap", ex.Message, "cDrawingToolFill");
            }
        }

        public Color GetPixel(int x, int y)
        {
            // There is no bounds check, so x and y must lie inside the locked bitmap.
            return Color.FromArgb(lstPixels[y * nWidth + x]);
        }

        /// <summary>
        /// Scanline flood fill: from each point taken off the stack, the run of target-coloured
        /// pixels on its row is filled, and the rows above and below are searched along that run
        /// for the next runs. The filled extent is kept for undo.
        /// </summary>
        public void FloodFillScanlineStack(int x, int y, Color oFillColor, Color oTargetColor)
        {
            // The fill is always written fully opaque, while the target is compared with its alpha
            // as read.
            int nFill = oFillColor.ToArgb() | unchecked((int)0xFF000000);
            int nTarget = oTargetColor.ToArgb();
            // Without this return, filled pixels would still match the target and would be pushed
            // and filled again without end.
            if (nFill == nTarget)
            {
                return;
            }
            Stack<Point> lstStack = new Stack<Point>();
            lstStack.Push(new Point(x, y));
            while (lstStack.Count > 0)
            {
                Point pt = lstStack.Pop();
                int nLeft = pt.X;
                int nRow = pt.Y * nWidth;
                // A point can be pushed twice and filled by another run before it is popped; it is
                // then skipped.
                if (lstPixels[nRow + nLeft] != nTarget)
                {
                    continue;
                }
                while (nLeft > 0 && lstPixels[nRow + nLeft - 1] == nTarget)
                {
                    nLeft--;
                }
                // These flags record whether the pixel above or below the previous one was target,
                // so each run of target pixels in a neighbouring row is pushed once, at its left
                // end: an above row reading T T x T pushes only its first and fourth pixels.
                bool bAbove = false;
                bool bBelow = false;
                int nRight = nLeft;
                for (; nRight < nWidth && lstPixels[nRow + nRight] == nTarget; nRight++)
                {
                    lstPixels[nRow + nRight] = nFill;
                    if (pt.Y > 0)
                    {
                        bool bTarget = lstPixels[nRow - nWidth + nRight] == nTarget;
                        if (bTarget && !bAbove)
                        {
                            lstStack.Push(new Point(nRight, pt.Y - 1));
                        }
                        bAbove = bTarget;
                    }
                    if (pt.Y < nHeight - 1)
                    {
                        bool bTarget = lstPixels[nRow + nWidth + nRight] == nTarget;
                        if (bTarget && !bBelow)
                        {
                            lstStack.Push(new Point(nRight, pt.Y + 1));
                        }
                        bBelow = bTarget;
                    }
                }
                // The two ends of the filled run go to ProcessPointsForUndo; nRight has stepped
                // one past the run.
                ProcessPointsForUndo(new Point(nLeft, pt.Y));
                ProcessPointsForUndo(new Point(nRight - 1, pt.Y));
            }
        }
    }
}
