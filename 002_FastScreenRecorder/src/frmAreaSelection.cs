/*
 * Shows a borderless, topmost window over the whole selected screen, in which only a red frame
 * around the area to record can be seen and clicked. The ChangeResolution overloads set rectArea,
 * either from Program's full-screen or custom settings or from a given size and position, and each
 * then calls LayoutFrame. LayoutFrame moves the frame strips and the grip, rebuilds the window
 * region and keeps the webcam window inside the area. Mouse handlers shared by all five labels
 * turn drags into calls to the four-argument ChangeResolution. That overload clamps the area to
 * the screen and reports it back to frmMain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The frame that shows the area to record over the chosen screen, topmost. The frame lies
    /// just outside the area, so it is not recorded; the form's region is the frame alone, so the
    /// area itself stays clear and takes no clicks. Dragging the frame moves the area, dragging its
    /// grip resizes it, and both report the area to frmMain.UpdateCustomResolution.
    /// </summary>
    public class frmAreaSelection : Form
    {
        /// <summary>
        /// Thickness of each frame strip. The strips sit outside rectArea, so the left strip starts
        /// at rectArea.Left - 3.
        /// </summary>
        private const int nBorder = 3;
        /// <summary>
        /// Side of the square grip, and also the smallest width or height a grip drag can produce.
        /// </summary>
        private const int nGrip = 10;

        private Label lblTop = new Label();
        private Label lblBottom = new Label();
        private Label lblLeft = new Label();
        private Label lblRight = new Label();
        private Label lblGrip = new Label();

        /// <summary>
        /// The area to record, relative to the selected screen.
        /// </summary>
        private Rectangle rectArea;
        /// <summary>
        /// Drag state saved at MouseDown. Every move is worked out from these start values rather
        /// than step by step, so clamping on one move does not carry over into the next.
        /// </summary>
        private Point ptDragStart;
        private Rectangle rectDragStart;
        private bool bDragging = false;

        public frmAreaSelection()
        {
            try
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                this.StartPosition = FormStartPosition.Manual;
                this.BackColor = Color.Red;
                // The four strips share the same handlers. MouseMove tells the grip apart from
                // them only by comparing the sender with lblGrip.
                foreach (Label lblFrame in new Label[] { lblTop, lblBottom, lblLeft, lblRight })
                {
                    lblFrame.BackColor = Color.Red;
                    lblFrame.Cursor = Cursors.SizeAll;
                    AddDragHandlers(lblFrame);
                }
                lblGrip.BackColor = Color.Blue;
                lblGrip.Cursor = Cursors.SizeNWSE;
                AddDragHandlers(lblGrip);
                this.Controls.AddRange(new Control[] { lblTop, lblBottom, lblLeft, lblRight, lblGrip });
                this.Load += new EventHandler(frmAreaSelection_Load);
                // rectArea is still an empty rectangle here, so the frame is collapsed until
                // ChangeResolution sets a real area.
                AdjustAreaSelection();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmAreaSelection", ex.Message, "frmAreaSelection");
            }
        }

        private void AddDragHandlers(Label lblFrame)
        {
            lblFrame.MouseDown += new MouseEventHandler(lblFrame_MouseDown);
            lblFrame.MouseMove += new MouseEventHandler(lblFrame_MouseMove);
            lblFrame.MouseUp += new MouseEventHandler(lblFrame_MouseUp);
        }

        private void frmAreaSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // Topmost is applied again once the window handle exists.
                Program.ShowWindowsTopMost(this.Handle);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmAreaSelection_Load", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// Makes the form cover the selected screen again.
        /// </summary>
        public void AdjustAreaSelection()
        {
            try
            {
                // The form is set to cover the screen before the layout, so label coordinates, and
                // rectArea with them, are relative to the screen's top-left corner.
                this.Bounds = Program.GetSelectedScreenBounds();
                LayoutFrame();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("AdjustAreaSelection", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// The area as Program holds it: the whole screen, its working area, or the custom area.
        /// </summary>
        public void ChangeResolution()
        {
            try
            {
                if (Program.bFullScreen)
                {
                    Rectangle rectScreen = Program.GetSelectedScreenBounds();
                    Rectangle rectFull = Program.bWithoutTaskBar ? Program.GetSelectedScreenWorkingArea() : rectScreen;
                    // Converts the working area to screen-relative coordinates. Example: a screen
                    // at (1920,0) sized 1920x1080 with a 40-pixel taskbar at the bottom gives
                    // rectArea (0,0,1920,1040).
                    rectArea = new Rectangle(rectFull.X - rectScreen.X, rectFull.Y - rectScreen.Y, rectFull.Width, rectFull.Height);
                }
                else
                {
                    rectArea = new Rectangle(Program.nOffSetX, Program.nOffsetY, Program.nSelectedResWidth, Program.nSelectedResHeight);
                }
                LayoutFrame();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ChangeResolution", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// A typed custom size: the area keeps its position, moved back inside the screen.
        /// </summary>
        public void ChangeResolution(int nWidth, int nHeight)
        {
            try
            {
                // In full-screen mode the typed size is ignored and the area is rebuilt from
                // Program's settings.
                if (Program.bFullScreen)
                {
                    ChangeResolution();
                    return;
                }
                ChangeResolution(nWidth, nHeight, Program.nOffSetX, Program.nOffsetY);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ChangeResolution", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// A custom area with its position, kept inside the screen.
        /// </summary>
        public void ChangeResolution(int nWidth, int nHeight, int nLeft, int nTop)
        {
            try
            {
                Rectangle rectScreen = Program.GetSelectedScreenBounds();
                // Example on a 1920-wide screen: width 800 and left 1500 give left = min(1500,
                // 1120) = 1120, and a negative left becomes 0.
                nWidth = Math.Min(nWidth, rectScreen.Width);
                nHeight = Math.Min(nHeight, rectScreen.Height);
                nLeft = Math.Max(0, Math.Min(nLeft, rectScreen.Width - nWidth));
                nTop = Math.Max(0, Math.Min(nTop, rectScreen.Height - nHeight));
                rectArea = new Rectangle(nLeft, nTop, nWidth, nHeight);
                LayoutFrame();
                // UpdateCustomResolution sets frmMain's spin boxes, and their ValueChanged
                // handlers can call ChangeResolution again unless frmMain's bSkipCustomArea is
                // set.
                Program.oMainForm.UpdateCustomResolution(nWidth, nHeight, nLeft, nTop);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ChangeResolution", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// After a width is typed: the area moves left if it now passes the screen's right edge.
        /// </summary>
        public void ReCalculateLeftPos(int nWidth)
        {
            try
            {
                if (!Program.bFullScreen)
                {
                    // Height and position stay as they are, and the clamp moves Left. Example:
                    // screen 1920, left 1400, typed width 800 gives left 1120.
                    ChangeResolution(nWidth, rectArea.Height, rectArea.Left, rectArea.Top);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ReCalculateLeftPos", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// After a height is typed: the area moves up if it now passes the screen's bottom edge.
        /// </summary>
        public void ReCalculateTopPos(int nHeight)
        {
            try
            {
                if (!Program.bFullScreen)
                {
                    ChangeResolution(rectArea.Width, nHeight, rectArea.Left, rectArea.Top);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ReCalculateTopPos", ex.Message, "frmAreaSelection");
            }
        }

        /// <summary>
        /// Places the frame around rectArea and keeps the webcam inside the area.
        /// </summary>
        private void LayoutFrame()
        {
            // The top and bottom strips are 2 * nBorder wider than the area so they also cover the
            // corners. Example: area (100,50,800,600) gives top (97,47,806,3) and bottom
            // (97,650,806,3).
            lblTop.Bounds = new Rectangle(rectArea.Left - nBorder, rectArea.Top - nBorder, rectArea.Width + 2 * nBorder, nBorder);
            lblBottom.Bounds = new Rectangle(rectArea.Left - nBorder, rectArea.Bottom, rectArea.Width + 2 * nBorder, nBorder);
            lblLeft.Bounds = new Rectangle(rectArea.Left - nBorder, rectArea.Top, nBorder, rectArea.Height);
            lblRight.Bounds = new Rectangle(rectArea.Right, rectArea.Top, nBorder, rectArea.Height);
            // The grip hangs just outside the bottom-right corner. For the example area it is
            // (900,650,10,10).
            lblGrip.Bounds = new Rectangle(rectArea.Right, rectArea.Bottom, nGrip, nGrip);
            // The grip is hidden in full-screen mode, and MouseDown refuses to start a drag there
            // as well.
            lblGrip.Visible = !Program.bFullScreen;

            // The region starts empty and takes only the visible labels, so everything else in the
            // window is not drawn and lets clicks through.
            Region oRegion = new Region(Rectangle.Empty);
            foreach (Label lblFrame in new Label[] { lblTop, lblBottom, lblLeft, lblRight, lblGrip })
            {
                if (lblFrame.Visible)
                {
                    oRegion.Union(lblFrame.Bounds);
                }
            }
            this.Region = oRegion;

            // The webcam window is checked against the area after every layout, so moving or
            // resizing the area keeps it inside.
            if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
            {
                Program.oWebcamForm.CheckAndAdjustWebcamSizePosition(rectArea.Width, rectArea.Height, rectArea.Left, rectArea.Top);
            }
        }

        private void lblFrame_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && !Program.bFullScreen)
                {
                    bDragging = true;
                    // The screen position is used instead of e.Location because the labels move
                    // during a drag, which would shift label-relative coordinates.
                    ptDragStart = Control.MousePosition;
                    rectDragStart = rectArea;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblFrame_MouseDown", ex.Message, "frmAreaSelection");
            }
        }

        private void lblFrame_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bDragging)
                {
                    Point ptNow = Control.MousePosition;
                    int nDeltaX = ptNow.X - ptDragStart.X;
                    int nDeltaY = ptNow.Y - ptDragStart.Y;
                    // A grip drag changes size from the start size plus the mouse delta, with at
                    // least nGrip on each side, rounded down to even. Example: 800 + 15 = 815
                    // becomes 814, and 800 - 900 becomes 10.
                    if (sender == lblGrip)
                    {
                        ChangeResolution(Math.Max(nGrip, rectDragStart.Width + nDeltaX) / 2 * 2, Math.Max(nGrip, rectDragStart.Height + nDeltaY) / 2 * 2, rectDragStart.Left, rectDragStart.Top);
                    }
                    else
                    {
                        // A frame drag keeps the start size and shifts the position, and
                        // ChangeResolution then stops the area at the screen edges.
                        ChangeResolution(rectDragStart.Width, rectDragStart.Height, rectDragStart.Left + nDeltaX, rectDragStart.Top + nDeltaY);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblFrame_MouseMove", ex.Message, "frmAreaSelection");
            }
        }

        private void lblFrame_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any mouse button ends the drag.
            bDragging = false;
        }
    }
}
