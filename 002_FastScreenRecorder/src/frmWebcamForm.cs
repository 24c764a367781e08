/*
 * Lays a borderless, gray-keyed overlay across the selected screen so that only the blue outline,
 * the handles and the video inside an outer panel `p` show. Inside `p`, the panel `pWebcam` holds
 * the picture box that `Program.oWebcam` draws video into. Nine 8-pixel blue handles drive every
 * edit in three steps: MouseDown records the press point, size and location, captures the mouse
 * and hides the handles; MouseMove resizes or moves `pWebcam` while `bWebcamResizeProgress` is
 * set; MouseUp marks which dimension changed and calls `ShowWebcamLabelsAndPosition`. That method
 * restores the device aspect ratio, lays the handles out again and reports the rectangle to the
 * main form. `ShowHideWebcam` connects the capture device and sizes the panel, and
 * `ShowAsWebcamform` with `removeevents` turns the form into a draggable standalone webcam window.
 * Every handler logs exceptions to `Program.oErrorLog` instead of letting them escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public partial class frmWebcamForm : Form
    {
        /// <summary>
        /// Message id that `WndProc` answers by calling `Program.oWebcam.HandleGraphEvent`. It
        /// equals `WM_APP + 1`, the first id after the start of the Win32 range for
        /// application-defined messages.
        /// </summary>
        private const int WM_GRAPHNOTIFY = 0x8001;

        private bool bShowRect = false;
        /// <summary>
        /// Outer container placed over the recorded area by the Load handler and
        /// `CheckAndAdjustWebcamSizePosition`. It is the parent of `pWebcam` and all nine handles,
        /// so its size is the `pWebcam.Parent` bound that every drag is checked against, and every
        /// `pWebcam` coordinate is relative to it.
        /// </summary>
        private Panel p = new System.Windows.Forms.Panel();
        private Point pStartPoint = new Point();
        private Point pPanelStartPoint = new Point();
        private Size pCurrentSize = new Size();
        private bool bResizeProgress = false;
        /// <summary>
        /// Holds `picWebcam` and four 1-pixel border labels. Its `Location` and `Size` in `p`
        /// coordinates form the webcam rectangle sent to the main form by
        /// `ShowWebcamLabelsAndPosition`.
        /// </summary>
        private Panel pWebcam = new System.Windows.Forms.Panel();
        /// <summary>
        /// The nine handle labels are siblings of `pWebcam` inside `p`, not its children. This lets
        /// them overlap its edges, and their positions are recomputed from `pWebcam`'s bounds each
        /// time `ShowWebcamLabelsAndPosition` runs.
        /// </summary>
        private Label lblWebcamBottomRight = new System.Windows.Forms.Label();
        private bool bWebcamShowRect = false;
        private Label lblWebcamTopRight = new System.Windows.Forms.Label();
        private Label lblWebcamTopLeft = new System.Windows.Forms.Label();
        private Label lblWebcamBottomLeft = new System.Windows.Forms.Label();
        private Label lblWebcamBottom = new System.Windows.Forms.Label();
        private Label lblWebcamRight = new System.Windows.Forms.Label();
        private Label lblWebcamTop = new System.Windows.Forms.Label();
        private Label lblWebcamLeft = new System.Windows.Forms.Label();
        private Label lblWebcamCenter = new System.Windows.Forms.Label();
        /// <summary>
        /// The four border labels are children of `pWebcam` and anchored to its edges, so they
        /// follow every resize without being repositioned in code.
        /// </summary>
        private Label lblWebcamLeftBorder = new System.Windows.Forms.Label();
        private Label lblWebcamRightBorder = new System.Windows.Forms.Label();
        private Label lblWebcamTopBorder = new System.Windows.Forms.Label();
        private Label lblWebcamBottomBorder = new System.Windows.Forms.Label();
        /// <summary>
        /// Mouse position at MouseDown, in the pressed handle's own coordinates. Handles are never
        /// moved during a drag, so subtracting this from a later MouseMove position gives a stable
        /// drag offset relative to `p`.
        /// </summary>
        private Point pWebcamStartPoint = new Point();
        /// <summary>
        /// `pWebcam`'s location at MouseDown. Handles that move the top or left edge, and the
        /// center handle, compute the new Left or Top as this value plus the drag offset.
        /// </summary>
        private Point pWebcamPanelStartPoint = new Point();
        /// <summary>
        /// `pWebcam`'s size at MouseDown. It is the base that each MouseMove adds the offset to,
        /// and `ShowWebcamLabelsAndPosition` compares the final size against it to see which
        /// dimension a corner drag changed more.
        /// </summary>
        private Size pWebcamCurrentSize = new Size();
        /// <summary>
        /// True only between a handle's MouseDown and MouseUp. Every MouseMove handler checks it
        /// first, so plain hovering over a handle changes nothing.
        /// </summary>
        private bool bWebcamResizeProgress = false;
        /// <summary>
        /// Set by the MouseUp handlers to say which dimension the drag changed.
        /// `ShowWebcamLabelsAndPosition` reads these flags to pick the aspect correction and clears
        /// both afterwards.
        /// </summary>
        private bool bWebcamChangedHeight = false;
        private bool bWebcamChangedWidth = false;
        /// <summary>
        /// Video target passed to `Program.oWebcam` as `oContainer` in `ShowHideWebcam`. It fills
        /// `pWebcam` until `ShowAsWebcamform` moves it onto the form itself.
        /// </summary>
        private PictureBoxMultiShape picWebcam = new PictureBoxMultiShape();
        /// <summary>
        /// Set to true by `removeevents`. While true, `picWebcam_Resize`, `frmWebcamForm_Resize`
        /// and the message forwarding in `WndProc` are all skipped.
        /// </summary>
        public bool bShowAsWebcam = false;
        /// <summary>
        /// Kept in a field so that `removeevents` can detach the same handler that the constructor
        /// attached.
        /// </summary>
        private EventHandler oEH_PicWebcamResize;
        /// <summary>
        /// Stays null until `ShowAsWebcamform` first runs. The null check there means the drag
        /// handler is attached to the covering label only on the first call.
        /// </summary>
        private MouseEventHandler oWebCamFormMouseDown;


        /// <summary>
        /// Builds the overlay in code after the designer setup: it sizes the form to the selected
        /// screen, configures `p`, `pWebcam`, `picWebcam` and the handles, then nests them. An
        /// exception is logged and leaves the form partly built.
        /// </summary>
        public frmWebcamForm()
        {
            InitializeComponent();
            try
            {
                // Normal state and no border make the client area match exactly the screen
                // rectangle set just below.
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.None;
                // The bounds are in desktop coordinates. Putting the form at the screen's origin
                // makes `p`'s Left and Top offsets within that screen.
                Rectangle Rect = Program.GetSelectedScreenBounds();
                this.Left = Rect.Left;
                this.Top = Rect.Top;
                this.Width = Program.GetSelectedScreenBoundsWidth();
                this.Height = Program.GetSelectedScreenBoundsHeight();
                // Gray is also the `TransparencyKey`, so the form background, `p` and `pWebcam`
                // render see-through and clicks on those areas go to the windows beneath. Only the
                // blue handles and borders and the video stay visible.
                this.BackColor = Color.Gray;
                this.TransparencyKey = System.Drawing.Color.Gray;
                p.BackColor = System.Drawing.Color.Gray;
                p.BorderStyle = System.Windows.Forms.BorderStyle.None;
                p.Visible = false;
                // `p` never becomes smaller than 120 by 120, whatever region the Load handler or
                // `CheckAndAdjustWebcamSizePosition` asks for.
                p.MinimumSize = new System.Drawing.Size(120,120);

                pWebcam.BackColor = System.Drawing.Color.Gray;
                pWebcam.BorderStyle = System.Windows.Forms.BorderStyle.None;
                pWebcam.Visible = false;
                // 32 by 32 is the smallest webcam rectangle. The MouseMove handlers test against
                // this value, and as a control's `MinimumSize` it also limits any `Size` assigned
                // to the panel.
                pWebcam.MinimumSize = new System.Drawing.Size(32, 32);

                picWebcam.Visible = true;
                // Fill docking makes the picture box follow `pWebcam`'s size. Each change raises
                // `picWebcam.Resize`, which asks the webcam to refit its video window.
                picWebcam.Dock = DockStyle.Fill;
                picWebcam.SelectedShape = Program.sSelectedWebcamShape;
                

                // The handler is stored before it is attached so that `removeevents` can later
                // remove it.
                oEH_PicWebcamResize = new EventHandler(picWebcam_Resize);
                picWebcam.Resize += oEH_PicWebcamResize;

                // Each handle is an 8 by 8 blue label whose cursor shows its drag direction. At
                // this point `pWebcam` still has its default bounds, so these positions are
                // provisional; `ShowWebcamLabelsAndPosition` applies the same formulas to the real
                // bounds.
                lblWebcamBottomRight.BackColor = System.Drawing.Color.Blue;
                lblWebcamBottomRight.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                lblWebcamBottomRight.Width = 8;
                lblWebcamBottomRight.Height = 8;
                // Sits just inside the panel's corner. With `pWebcam` at (100,50) and size
                // 320x240, Left = 100+320-8 = 412 and Top = 50+240-8 = 282, so the handle covers
                // pixels 412 to 419 and 282 to 289.
                lblWebcamBottomRight.Left = pWebcam.Left + pWebcam.Width - 8;
                lblWebcamBottomRight.Top = pWebcam.Top + pWebcam.Height - 8;
                lblWebcamBottomRight.Visible = false;
                lblWebcamBottomRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomRight_MouseDown);
                lblWebcamBottomRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomRight_MouseUp);
                lblWebcamBottomRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomRight_MouseMove);

                lblWebcamTopRight.BackColor = System.Drawing.Color.Blue;
                lblWebcamTopRight.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                lblWebcamTopRight.Width = 8;
                lblWebcamTopRight.Height = 8;
                lblWebcamTopRight.Left = pWebcam.Left + pWebcam.Width - 8;
                lblWebcamTopRight.Top = pWebcam.Top ;
                lblWebcamTopRight.Visible = false;
                lblWebcamTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopRight_MouseDown);
                lblWebcamTopRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopRight_MouseUp);
                lblWebcamTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopRight_MouseMove);

                lblWebcamTopLeft.BackColor = System.Drawing.Color.Blue;
                lblWebcamTopLeft.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                lblWebcamTopLeft.Width = 8;
                lblWebcamTopLeft.Height = 8;
                lblWebcamTopLeft.Left = pWebcam.Left  ;
                lblWebcamTopLeft.Top = pWebcam.Top  ;
                lblWebcamTopLeft.Visible = false;
                lblWebcamTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopLeft_MouseDown);
                lblWebcamTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopLeft_MouseUp);
                lblWebcamTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTopLeft_MouseMove);

                lblWebcamBottomLeft.BackColor = System.Drawing.Color.Blue;
                lblWebcamBottomLeft.Cursor = System.Windows.Forms.Cursors.SizeNESW;
                lblWebcamBottomLeft.Width = 8;
                lblWebcamBottomLeft.Height = 8;
                lblWebcamBottomLeft.Left = pWebcam.Left ;
                lblWebcamBottomLeft.Top = pWebcam.Top + pWebcam.Height -8;
                lblWebcamBottomLeft.Visible = false;
                lblWebcamBottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomLeft_MouseDown);
                lblWebcamBottomLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomLeft_MouseUp);
                lblWebcamBottomLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottomLeft_MouseMove);

                lblWebcamBottom.BackColor = System.Drawing.Color.Blue;
                lblWebcamBottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
                lblWebcamBottom.Width = 8;
                lblWebcamBottom.Height = 8;
                // Integer division centers the handle on the edge. A width of 320 gives (320-8)/2
                // = 156, so the handle spans offsets 156 to 163 around the midpoint 160.
                lblWebcamBottom.Left = pWebcam.Left + (pWebcam.Width - 8)/2;
                lblWebcamBottom.Top = pWebcam.Top + pWebcam.Height - 8;
                lblWebcamBottom.Visible = false;
                lblWebcamBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottom_MouseDown);
                lblWebcamBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottom_MouseUp);
                lblWebcamBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamBottom_MouseMove);

                lblWebcamRight.BackColor = System.Drawing.Color.Blue;
                lblWebcamRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
                lblWebcamRight.Width = 8;
                lblWebcamRight.Height = 8;
                lblWebcamRight.Left = pWebcam.Left + pWebcam.Width-8 ;
                lblWebcamRight.Top = pWebcam.Top + (pWebcam.Height-8)/2;
                lblWebcamRight.Visible = false;
                lblWebcamRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamRight_MouseDown);
                lblWebcamRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamRight_MouseUp);
                lblWebcamRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamRight_MouseMove);

                lblWebcamTop.BackColor = System.Drawing.Color.Blue;
                lblWebcamTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
                lblWebcamTop.Width = 8;
                lblWebcamTop.Height = 8;
                lblWebcamTop.Left = pWebcam.Left + (pWebcam.Width-8)/2;
                lblWebcamTop.Top = pWebcam.Top ;
                lblWebcamTop.Visible = false;
                lblWebcamTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTop_MouseDown);
                lblWebcamTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTop_MouseUp);
                lblWebcamTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamTop_MouseMove);

                lblWebcamLeft.BackColor = System.Drawing.Color.Blue;
                lblWebcamLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
                lblWebcamLeft.Width = 8;
                lblWebcamLeft.Height = 8;
                lblWebcamLeft.Left = pWebcam.Left;
                lblWebcamLeft.Top = pWebcam.Top + (pWebcam.Height-8)/2;
                lblWebcamLeft.Visible = false;
                lblWebcamLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamLeft_MouseDown);
                lblWebcamLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamLeft_MouseUp);
                lblWebcamLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamLeft_MouseMove);

                // The center handle moves `pWebcam` without resizing it, which is why it shows the
                // four-way cursor.
                lblWebcamCenter.BackColor = System.Drawing.Color.Blue;
                lblWebcamCenter.Cursor = System.Windows.Forms.Cursors.SizeAll;
                lblWebcamCenter.Width = 8;
                lblWebcamCenter.Height = 8;
                lblWebcamCenter.Left = pWebcam.Left + (pWebcam.Width - 8) / 2;
                lblWebcamCenter.Top = pWebcam.Top + (pWebcam.Height - 8) / 2;
                lblWebcamCenter.Visible = false;
                lblWebcamCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblWebcamCenter_MouseDown);
                lblWebcamCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblWebcamCenter_MouseUp);
                lblWebcamCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebcamCenter_MouseMove);

                // `AutoSize` is off so the 1-pixel thickness holds. Anchoring to the top, bottom
                // and left edges keeps the line on `pWebcam`'s left edge at its full height
                // through every resize.
                lblWebcamLeftBorder.AutoSize = false;
                lblWebcamLeftBorder.Width = 1;
                lblWebcamLeftBorder.BackColor = System.Drawing.Color.Blue;
                lblWebcamLeftBorder.Left = 0;
                lblWebcamLeftBorder.Top = 0;
                lblWebcamLeftBorder.Height = pWebcam.Height;
                lblWebcamLeftBorder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;

                lblWebcamRightBorder.AutoSize = false;
                lblWebcamRightBorder.Width = 1;
                lblWebcamRightBorder.BackColor = System.Drawing.Color.Blue;
                // Anchored right, it keeps `Left = Width - 1` as `pWebcam` grows. For example, a
                // width of 320 puts it at x = 319.
                lblWebcamRightBorder.Left = pWebcam.Width-1;
                lblWebcamRightBorder.Top = 0;
                lblWebcamRightBorder.Height = pWebcam.Height;
                lblWebcamRightBorder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                
                lblWebcamTopBorder.AutoSize = false;
                lblWebcamTopBorder.Width = pWebcam.Width;
                lblWebcamTopBorder.BackColor = System.Drawing.Color.Blue;
                lblWebcamTopBorder.Left = 0;
                lblWebcamTopBorder.Top = 0;
                lblWebcamTopBorder.Height = 1;
                lblWebcamTopBorder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                
                lblWebcamBottomBorder.AutoSize = false;
                lblWebcamBottomBorder.Width = pWebcam.Width;
                lblWebcamBottomBorder.BackColor = System.Drawing.Color.Blue;
                lblWebcamBottomBorder.Left = 0;
                lblWebcamBottomBorder.Top = pWebcam.Height-1;
                lblWebcamBottomBorder.Height = 1;
                lblWebcamBottomBorder.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // The border labels are added before `picWebcam`. An earlier index is higher in
                // the z-order, so the lines draw over the video.
                pWebcam.Controls.Add(lblWebcamLeftBorder);
                pWebcam.Controls.Add(lblWebcamRightBorder);
                pWebcam.Controls.Add(lblWebcamTopBorder);
                pWebcam.Controls.Add(lblWebcamBottomBorder);
                pWebcam.Controls.Add(picWebcam);

                // `pWebcam` is added first and so starts in front of the handles.
                // `ShowWebcamLabelsAndPosition` calls `BringToFront` on each handle so that they
                // draw over its edges.
                p.Controls.Add(pWebcam);
                p.Controls.Add(lblWebcamBottomRight);
                p.Controls.Add(lblWebcamTopRight);
                p.Controls.Add(lblWebcamTopLeft);
                p.Controls.Add(lblWebcamBottomLeft);
                p.Controls.Add(lblWebcamBottom);
                p.Controls.Add(lblWebcamRight);
                p.Controls.Add(lblWebcamTop);
                p.Controls.Add(lblWebcamLeft);
                p.Controls.Add(lblWebcamCenter);

                
                this.Controls.Add(p);
                // A cross cursor covers construction time; the Load handler switches it back to
                // the arrow.
                this.Cursor = Cursors.Cross;
                
                FormClosing += new FormClosingEventHandler(frmWebcamForm_FormClosing);
                
                pWebcam.Paint += new PaintEventHandler(pWebcam_Paint);
            }
            catch (Exception exc)
            {
                // Only the exception message is logged, with the method and form names as labels.
                Program.oErrorLog.Write("frmWebcamForm", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Places `p` over the region being recorded. That region is the selected resolution at its
        /// offset, the whole screen, or the screen's working area, and the webcam panel stays
        /// hidden.
        /// </summary>
        private void frmWebcamForm_Load(object sender, EventArgs e)
        {
            try
            {
                
                this.Cursor = Cursors.Arrow;
                p.Visible = true;
                
                    // By default the region comes from Program's selected width, height and
                    // offset, all relative to the selected screen's origin, where the constructor
                    // put the form.
                    p.Width = Program.nSelectedResWidth;
                    p.Height = Program.nSelectedResHeight;
                    p.Left = Program.nOffSetX;
                    p.Top = Program.nOffsetY;
                    // Full-screen mode overrides the selected region.
                    if (Program.bFullScreen)
                    {
                        if (!Program.bWithoutTaskBar)
                        {
                            // Without the taskbar option, `p` covers the whole screen from its
                            // origin.
                            p.Left = 0;
                            p.Top = 0;
                            p.Width = Program.GetSelectedScreenBoundsWidth();
                            p.Height = Program.GetSelectedScreenBoundsHeight();
                        }
                        else
                        {
                            // The working area is converted to form coordinates by subtracting the
                            // screen origin. On a screen at X=1920, Y=0 with a 40-pixel taskbar at
                            // the top, the working area starts at (1920,40), so `p` is placed at
                            // (0,40).
                            p.Left = Program.GetSelectedScreenWorkingArea().X - Program.GetSelectedScreenBounds().X;
                            p.Top = Program.GetSelectedScreenWorkingArea().Y - Program.GetSelectedScreenBounds().Y;
                            p.Width = Program.GetSelectedScreenWorkingAreaWidth();
                            p.Height = Program.GetSelectedScreenWorkingAreaHeight();
                        }
                    }
                
                // `ShowHideWebcam` or `CheckAndAdjustWebcamSizePosition` make the webcam rectangle
                // visible later.
                pWebcam.Visible = false;
                // The native window handle already exists by Load, so it can be passed to
                // `Program.ShowWindowsTopMost`.
                Program.ShowWindowsTopMost(this.Handle);
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("frmWebcamForm_Load", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Releases the webcam's interfaces through `ClearMemory` when the form closes. A failure
        /// is logged and does not cancel the close.
        /// </summary>
        void frmWebcamForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Arrow;
                this.ClearMemory();
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("frmWebcamForm_FormClosing", exc.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Repaints the picture box and asks the webcam object to fit its video window to the new
        /// size. It does nothing in standalone mode or when no webcam object exists.
        /// </summary>
        private void picWebcam_Resize(object sender, EventArgs e)
        {
            try
            {
                if (bShowAsWebcam)
                {
                    return;
                }
                if (Program.oWebcam != null)
                {
                    picWebcam.Refresh();
                    Program.oWebcam.ResizeVideoWindow();
                }
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("picWebcam_Resize", exc.Message, "frmWebcamForm");
            }
        }
        private void pWebcam_Paint(object sender, PaintEventArgs e)
        {

        }
    

        /// <summary>
        /// Hides only the nine handles, not the four borders inside `pWebcam`. The user therefore
        /// still sees the rectangle's outline while dragging.
        /// </summary>
        private void HideWebcamLabels()
        {
            try
            {
                lblWebcamBottomRight.Visible = false;
                lblWebcamTopRight.Visible = false;
                lblWebcamTopLeft.Visible = false;
                lblWebcamBottomLeft.Visible = false;
                lblWebcamBottom.Visible = false;
                lblWebcamRight.Visible = false;
                lblWebcamTop.Visible = false;
                lblWebcamLeft.Visible = false;
                lblWebcamCenter.Visible = false;

                bWebcamShowRect = false;
                pWebcam.Refresh();
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("HideWebcamLabels", exc.Message, "frmWebcamForm");
            }
        }
       
        /// <summary>
        /// Applies the aspect-ratio correction after a resize, lays the nine handles out around
        /// pWebcam and reports the result to the main form. It only does this when webcam recording
        /// is on, a device was found and the recording is not audio only.
        /// </summary>
        private void ShowWebcamLabelsAndPosition()
        {
            try
            {
                // The flag is set before the checks below; the `else` branch does not reset it.
                bWebcamShowRect = true;

                if (Program.bRecordWebcam && Program.bWebcamDeviceFound && !Program.bAudioOnly)
                    {
                        // Aspect correction runs only after a resize. A center move sets neither
                        // flag, so its size stays as it is.
                        if (bWebcamChangedHeight || bWebcamChangedWidth)
                        {
                            // Device aspect ratio as a double; the 1.0 forces floating division.
                            // For a 640x480 device, 640*1.0/480 ≈ 1.333, whereas integer division
                            // would give 1.
                            Double fActual = Program.nWebcamDeafultWidth* 1.0 / Program.nWebcamDeafultHeight;
                            // For a corner drag, the dimension that moved more wins and the other
                            // is derived from it. Starting from 320x240 and ending at 400x250 at
                            // 4:3, the width changed by 80 and the height by 10, so Height =
                            // 400/1.333 = 300 and the panel becomes 400x300. `Convert.ToInt32`
                            // rounds to the nearest integer.
                            if (bWebcamChangedHeight && bWebcamChangedWidth)
                            {
                                int nWidthChange = pWebcam.Width - pWebcamCurrentSize.Width;
                                if (nWidthChange < 0)
                                {
                                    nWidthChange*=-1;
                                }
                                int nHeightChange = pWebcam.Height - pWebcamCurrentSize.Height;
                                if (nHeightChange < 0)
                                {
                                    nHeightChange*=-1;
                                }
                                if (nWidthChange > nHeightChange)
                                {
                                    pWebcam.Height = Convert.ToInt32(pWebcam.Width / fActual);
                                }
                                else
                                {
                                    pWebcam.Width = Convert.ToInt32(pWebcam.Height * fActual);
                                }
                            }
                            else
                            {
                                // For an edge drag only one flag is set. The top and bottom
                                // handles set height, so width follows: 300 × 1.333 = 400. The
                                // left and right handles set width, so height follows.
                                if (bWebcamChangedHeight)
                                {
                                    pWebcam.Width = Convert.ToInt32(pWebcam.Height * fActual);
                                }
                                else
                                {
                                    if (bWebcamChangedWidth)
                                    {
                                        pWebcam.Height = Convert.ToInt32(pWebcam.Width / fActual);
                                    }
                                }
                            }
                        }
                        // These are the constructor's formulas applied to the corrected bounds, so
                        // the corner handles sit inside the corners and the edge handles at the
                        // midpoints.
                        lblWebcamBottomRight.Left = pWebcam.Left + pWebcam.Width - 8;
                        lblWebcamBottomRight.Top = pWebcam.Top + pWebcam.Height - 8;
                        lblWebcamBottomRight.Visible = true;
                        lblWebcamTopRight.Left = pWebcam.Left + pWebcam.Width - 8;
                        lblWebcamTopRight.Top = pWebcam.Top ;
                        lblWebcamTopRight.Visible = true;
                        lblWebcamTopLeft.Left = pWebcam.Left ;
                        lblWebcamTopLeft.Top = pWebcam.Top ;
                        lblWebcamTopLeft.Visible = true;
                        lblWebcamBottomLeft.Left = pWebcam.Left ;
                        lblWebcamBottomLeft.Top = pWebcam.Top + pWebcam.Height -8;
                        lblWebcamBottomLeft.Visible = true;
                        lblWebcamBottom.Left = pWebcam.Left + (pWebcam.Width - 8)/ 2;
                        lblWebcamBottom.Top = pWebcam.Top + pWebcam.Height-8;
                        lblWebcamBottom.Visible = true;
                        lblWebcamRight.Left = pWebcam.Left + pWebcam.Width-8 ;
                        lblWebcamRight.Top = pWebcam.Top + (pWebcam.Height-8) /2;
                        lblWebcamRight.Visible = true;
                        lblWebcamTop.Left = pWebcam.Left + (pWebcam.Width-8)/2;
                        lblWebcamTop.Top = pWebcam.Top;
                        lblWebcamTop.Visible = true;
                        lblWebcamLeft.Left = pWebcam.Left;
                        lblWebcamLeft.Top = pWebcam.Top + (pWebcam.Height-8) /2;
                        lblWebcamLeft.Visible = true;
                        lblWebcamCenter.Left = pWebcam.Left + (pWebcam.Width-8)/2;
                        lblWebcamCenter.Top = pWebcam.Top + (pWebcam.Height-8)/2;
                        lblWebcamCenter.Visible = true;

                        
                        // Shows the handles once more together with the four border lines, which
                        // the `else` branch may have hidden on an earlier call.
                        lblWebcamBottomRight.Visible = true;
                        lblWebcamTopRight.Visible = true;
                        lblWebcamTopLeft.Visible = true;
                        lblWebcamBottomLeft.Visible = true;
                        lblWebcamBottom.Visible = true;
                        lblWebcamRight.Visible = true;
                        lblWebcamTop.Visible = true;
                        lblWebcamLeft.Visible = true;
                        lblWebcamCenter.Visible = true;
                        lblWebcamLeftBorder.Visible = true;
                        lblWebcamRightBorder.Visible = true;
                        lblWebcamTopBorder.Visible = true;
                        lblWebcamBottomBorder.Visible = true;
                        // Each handle must be raised above `pWebcam`, which was added to `p`
                        // before them and would otherwise cover their inner halves.
                        lblWebcamBottomRight.BringToFront();
                        lblWebcamTopRight.BringToFront();
                        lblWebcamTopLeft.BringToFront();
                        lblWebcamBottomLeft.BringToFront();
                        lblWebcamBottom.BringToFront();
                        lblWebcamRight.BringToFront();
                        lblWebcamTop.BringToFront();
                        lblWebcamLeft.BringToFront();
                        lblWebcamCenter.BringToFront();
                        pWebcam.Visible = true;
                        // Both flags are cleared so that a later call, such as the one from a
                        // center move or from `CheckAndAdjustWebcamSizePosition`, does not repeat
                        // the aspect correction.
                        bWebcamChangedHeight = false;
                        bWebcamChangedWidth = false;
                        // Reports the final size and the location in `p`'s coordinates, after any
                        // aspect correction.
                        Program.oMainForm.UpdateWebcamSize(pWebcam.Width,pWebcam.Height,pWebcam.Left,pWebcam.Top);
                    }
                    else
                    {
                        // When webcam recording is off, no device was found, or the recording is
                        // audio only, the handles, borders and panel are all hidden.
                        lblWebcamBottomRight.Visible = false;
                        lblWebcamTopRight.Visible = false;
                        lblWebcamTopLeft.Visible = false;
                        lblWebcamBottomLeft.Visible = false;
                        lblWebcamBottom.Visible = false;
                        lblWebcamRight.Visible = false;
                        lblWebcamTop.Visible = false;
                        lblWebcamLeft.Visible = false;
                        lblWebcamCenter.Visible = false;
                        lblWebcamLeftBorder.Visible = false;
                        lblWebcamRightBorder.Visible = false;
                        lblWebcamTopBorder.Visible = false;
                        lblWebcamBottomBorder.Visible = false;
                        pWebcam.Visible = false;
                    }
                    pWebcam.Refresh();
                
            }
            catch (Exception exc)
            {

                Program.oErrorLog.Write("ShowWebcamLabelsAndPosition", exc.Message, "frmWebcamForm");
            }
            
        }

        /// <summary>
        /// Moves `p` to a new recording rectangle, then pulls a visible `pWebcam` back inside it.
        /// If `p` shrinks to 800 wide while `pWebcam` has Left 600 and Width 320, the right edge
        /// 920 overflows by 120, so Left becomes 480. Left and Top are floored at 0 and the size is
        /// not reduced, so a panel wider than `p` starts at 0 and still extends past it.
        /// </summary>
        public void CheckAndAdjustWebcamSizePosition(int nWidth, int nHeight, int nTempLeft, int nTempTop)
        {
            try
            {
                p.Left = nTempLeft;
                p.Top = nTempTop;
                p.Width = nWidth;
                p.Height = nHeight;
                if (pWebcam.Visible)
                {
                    int nRight = pWebcam.Left + pWebcam.Width;
                    int nBottom = pWebcam.Top + pWebcam.Height;
                    if (nRight > p.Width)
                    {
                        int nShit = nRight - p.Width;
                        int nLeft = pWebcam.Left - nShit;
                        if (nLeft < 0)
                        {
                            nLeft = 0;
                        }
                        pWebcam.Left = nLeft;
                    }
                    if (nBottom > p.Height)
                    {
                        int nShit = nBottom - p.Height;
                        int nTop = pWebcam.Top - nShit;
                        if (nTop < 0)
                        {
                            nTop = 0;
                        }
                        pWebcam.Top = nTop;
                    }
                    // Runs only for a visible panel. With the change flags normally clear, this
                    // only repositions the handles and reports the new location to the main form.
                    ShowWebcamLabelsAndPosition();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ChangeResolution", ex.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Shared press pattern: record the press point and the starting size, capture the mouse so
        /// MouseMove keeps arriving outside the 8-pixel label, mark the drag and hide the handles.
        /// This handle does not record the location because a bottom-right drag keeps the top-left
        /// corner fixed.
        /// </summary>
        private void lblWebcamBottomRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamBottomRight.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomRight_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Sets both flags so that the larger of the two changes decides the aspect correction. The
        /// layout is redone before the capture is released and the drag flag cleared.
        /// </summary>
        private void lblWebcamBottomRight_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamBottomRight.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomRight_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Adds the drag offset to the starting size. From 320x240, moving +30 and +10 from the
        /// press point gives 350x250. The size is applied only if the right and bottom edges stay
        /// within `p`; otherwise the panel keeps its last accepted size.
        /// </summary>
        private void lblWebcamBottomRight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width + nTempX, pWebcamCurrentSize.Height + nTempY);
                    int nTempHeight = TempSize.Height;
                    int nTempWidth = TempSize.Width;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if ((pWebcam.Left + nTempWidth <= pWebcam.Parent.Width) && (pWebcam.Top + nTempHeight <= pWebcam.Parent.Height))
                    {
                        pWebcam.Size = TempSize;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomRight_MouseMove", ex.Message, "frmWebcamForm");
            }

        }

        /// <summary>
        /// Also records the location, because this drag moves the top edge.
        /// </summary>
        private void lblWebcamTopRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamTopRight.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopRight_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        private void lblWebcamTopRight_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamTopRight.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopRight_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Width grows with X and height shrinks as Y increases. Top moves by the Y offset so the
        /// bottom edge stays put: starting at Top 100 with height 240, dragging up 20 gives height
        /// 260 and Top 80. The move is rejected if the top would go above `p` or the bottom below
        /// it.
        /// </summary>
        private void lblWebcamTopRight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width + nTempX, pWebcamCurrentSize.Height - nTempY);
                    int nTempHeight = TempSize.Height;
                    int nTempWidth = TempSize.Width;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if ((pWebcam.Left + nTempWidth <= pWebcam.Parent.Width) && (pWebcamPanelStartPoint.Y + nTempY >= 0) && (pWebcamPanelStartPoint.Y + nTempY + nTempHeight <= pWebcam.Parent.Height))
                    {
                        pWebcam.Size = TempSize;
                        pWebcam.Top = pWebcamPanelStartPoint.Y + nTempY;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopRight_MouseMove", ex.Message, "frmWebcamForm");
            }

        }

        /// <summary>
        /// Records the location because this drag moves both the top and left edges.
        /// </summary>
        private void lblWebcamTopLeft_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamTopLeft.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopLeft_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        private void lblWebcamTopLeft_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamTopLeft.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopLeft_MouseUp", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Both the size and the location come from the offset, keeping the bottom-right corner
        /// fixed. Dragging by (-10,-20) from 320x240 at (100,100) gives 330x260 at (90,80). All
        /// four sides are checked against `p` before anything is applied.
        /// </summary>
        private void lblWebcamTopLeft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width - nTempX, pWebcamCurrentSize.Height - nTempY);
                    int nTempHeight = TempSize.Height;
                    int nTempWidth = TempSize.Width;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if ((pWebcamPanelStartPoint.X + nTempX >= 0) && (pWebcamPanelStartPoint.X + nTempX + nTempWidth <= pWebcam.Parent.Width) && (pWebcamPanelStartPoint.Y + nTempY >= 0) && (pWebcamPanelStartPoint.Y + nTempY + nTempHeight <= pWebcam.Parent.Height))
                    {
                        pWebcam.Size = TempSize;
                        pWebcam.Top = pWebcamPanelStartPoint.Y + nTempY;
                        pWebcam.Left = pWebcamPanelStartPoint.X + nTempX;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTopLeft_MouseMove", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Records the location because this drag moves the left edge.
        /// </summary>
        private void lblWebcamBottomLeft_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamBottomLeft.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomLeft_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        private void lblWebcamBottomLeft_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamBottomLeft.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomLeft_MouseUp", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// The left edge moves with X, so width shrinks as X increases, and height grows with Y.
        /// Left is checked against both sides of `p` and the bottom against its height; the top
        /// stays where it was.
        /// </summary>
        private void lblWebcamBottomLeft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width - nTempX, pWebcamCurrentSize.Height + nTempY);
                    int nTempHeight = TempSize.Height;
                    int nTempWidth = TempSize.Width;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if ((pWebcamPanelStartPoint.X + nTempX >= 0) && (pWebcamPanelStartPoint.X + nTempX + nTempWidth <= pWebcam.Parent.Width) && (pWebcam.Top + nTempHeight <= pWebcam.Parent.Height))
                    {
                        pWebcam.Size = TempSize;
                        pWebcam.Left = pWebcamPanelStartPoint.X + nTempX;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottomLeft_MouseMove", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Same press pattern; only the height will change.
        /// </summary>
        private void lblWebcamBottom_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamBottom.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottom_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Only the height flag is set, so `ShowWebcamLabelsAndPosition` derives the width from the
        /// new height.
        /// </summary>
        private void lblWebcamBottom_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = false;
                ShowWebcamLabelsAndPosition();
                lblWebcamBottom.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottom_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Height follows the Y offset while width and location stay unchanged. The change is
        /// applied only if the bottom stays inside `p`.
        /// </summary>
        private void lblWebcamBottom_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width, pWebcamCurrentSize.Height + nTempY);
                    int nTempHeight = TempSize.Height;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if (pWebcam.Top + nTempHeight <= pWebcam.Parent.Height)
                    {
                        pWebcam.Size = TempSize;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamBottom_MouseMove", ex.Message, "frmWebcamForm");
            }

        }

        /// <summary>
        /// Same press pattern; only the width will change.
        /// </summary>
        private void lblWebcamRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamRight.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamRight_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Only the width flag is set, so the height is derived from the new width.
        /// </summary>
        private void lblWebcamRight_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = false;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamRight.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamRight_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Width follows the X offset and is applied only if the right edge stays inside `p`.
        /// </summary>
        private void lblWebcamRight_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    Size TempSize = new Size(pWebcamCurrentSize.Width + nTempX, pWebcamCurrentSize.Height);
                    int nTempWidth = TempSize.Width;
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if (pWebcam.Left + nTempWidth <= pWebcam.Parent.Width)
                    {
                        pWebcam.Size = TempSize;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamRight_MouseMove", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Same press pattern; this drag moves the top edge.
        /// </summary>
        private void lblWebcamTop_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamTop.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTop_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// A top-edge drag changes height, so the width is derived from it.
        /// </summary>
        private void lblWebcamTop_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = true;
                bWebcamChangedWidth = false;
                ShowWebcamLabelsAndPosition();
                lblWebcamTop.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTop_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Height shrinks as Y increases and Top moves by the offset, keeping the bottom fixed. The
        /// change is rejected if the top would go above `p` or the bottom past it.
        /// </summary>
        private void lblWebcamTop_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    Size TempSize = new Size(pWebcamCurrentSize.Width, pWebcamCurrentSize.Height - nTempY);
                    int nTempHeight = TempSize.Height;
                    if (nTempHeight < pWebcam.MinimumSize.Height)
                    {
                        nTempHeight = pWebcam.MinimumSize.Height;
                    }
                    if ((pWebcamPanelStartPoint.Y + nTempY >= 0) && (pWebcamPanelStartPoint.Y + nTempY + nTempHeight <= pWebcam.Parent.Height))
                    {
                        pWebcam.Size = TempSize;
                        pWebcam.Top = pWebcamPanelStartPoint.Y + nTempY;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamTop_MouseMove", ex.Message, "frmWebcamForm");
            }

        }

        /// <summary>
        /// Same press pattern; this drag moves the left edge.
        /// </summary>
        private void lblWebcamLeft_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamLeft.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamLeft_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// A left-edge drag changes width, so the height is derived from it.
        /// </summary>
        private void lblWebcamLeft_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                bWebcamChangedHeight = false;
                bWebcamChangedWidth = true;
                ShowWebcamLabelsAndPosition();
                lblWebcamLeft.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamLeft_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Width shrinks as X increases and Left moves by the offset, keeping the right edge fixed.
        /// The change is rejected unless both sides stay within `p`.
        /// </summary>
        private void lblWebcamLeft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempX = e.X - pWebcamStartPoint.X;
                    Size TempSize = new Size(pWebcamCurrentSize.Width - nTempX, pWebcamCurrentSize.Height);
                    int nTempWidth = TempSize.Width;
                    if (nTempWidth < pWebcam.MinimumSize.Width)
                    {
                        nTempWidth = pWebcam.MinimumSize.Width;
                    }
                    if ((pWebcamPanelStartPoint.X + nTempX >= 0) && (pWebcamPanelStartPoint.X + nTempX + nTempWidth <= pWebcam.Parent.Width))
                    {
                        pWebcam.Size = TempSize;
                        pWebcam.Left = pWebcamPanelStartPoint.X + nTempX;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamLeft_MouseMove", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Same press pattern. Only the press point and location matter here, because a move keeps
        /// the size.
        /// </summary>
        private void lblWebcamCenter_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                pWebcamStartPoint = new Point(e.X, e.Y);
                pWebcamPanelStartPoint = pWebcam.Location;
                pWebcamCurrentSize = pWebcam.Size;
                lblWebcamCenter.Capture = true;
                bWebcamResizeProgress = true;
                HideWebcamLabels();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamCenter_MouseDown", ex.Message, "frmWebcamForm");
            }

        }
        /// <summary>
        /// Sets no change flag, so `ShowWebcamLabelsAndPosition` leaves the size alone and only
        /// repositions the handles and reports the new location.
        /// </summary>
        private void lblWebcamCenter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ShowWebcamLabelsAndPosition();
                lblWebcamCenter.Capture = false;
                bWebcamResizeProgress = false;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamCenter_MouseUp", ex.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Moves without resizing. Left and Top are floored at 0, but a move past the right or
        /// bottom edge is rejected on both axes together. In an 800-wide `p`, a 320-wide panel
        /// dragged from Left 400 by +100 would end at 820, so it stays where it was.
        /// </summary>
        private void lblWebcamCenter_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (bWebcamResizeProgress)
                {
                    int nTempY = e.Y - pWebcamStartPoint.Y;
                    int nTempX = e.X - pWebcamStartPoint.X;
                    int nTempLeft = pWebcamPanelStartPoint.X + nTempX;
                    int nTempTop = pWebcamPanelStartPoint.Y + nTempY;
                    if (nTempLeft < 0)
                    {
                        nTempLeft = 0;
                    }
                    if (nTempTop < 0)
                    {
                        nTempTop = 0;
                    }
                    if ((nTempLeft + pWebcam.Width <= pWebcam.Parent.Width) && (nTempTop + pWebcam.Height <= pWebcam.Parent.Height))
                    {
                        pWebcam.Left = nTempLeft;
                        pWebcam.Top = nTempTop;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblWebcamCenter_MouseMove", ex.Message, "frmWebcamForm");
            }

        }

      
        /// <summary>
        /// Forwards every window message to the webcam's video window while not in standalone mode,
        /// and always passes the message on to the base form.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (!bShowAsWebcam)
            {
                int nMsg = m.Msg;

                // `ShowHideWebcam` gives this form's handle to the webcam object as
                // `ptrMainWindowHandle`; this message id is answered by letting the webcam process
                // its pending graph events.
                if (nMsg == WM_GRAPHNOTIFY)
                {
                    Program.oWebcam.HandleGraphEvent();
                }

                // The forwarding call needs both the webcam object and its video window to exist.
                if (Program.oWebcam != null)
                {
                    if (Program.oWebcam.videoWindow != null)
                        Program.oWebcam.videoWindow.NotifyOwnerMessage(m.HWnd, m.Msg, m.WParam, m.LParam);
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Closes the webcam object's interfaces if one exists. It is called from the closing
        /// handler and is public so other code can release the device too.
        /// </summary>
        public void ClearMemory()
        {
            try
            {
                if (Program.oWebcam != null)
                {
                    Program.oWebcam.CloseInterfaces();
                }
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("ClearMemory", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Minimizing turns the webcam preview off and restoring to Normal turns it back on. A
        /// maximized state changes neither, and standalone mode skips this entirely.
        /// </summary>
        private void frmWebcamForm_Resize(object sender, EventArgs e)
        {
            if (bShowAsWebcam)
            {
                return;
            }
            try
            {
                if (Program.oWebcam != null)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        Program.oWebcam.ChangePreviewState(false);
                    }
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        Program.oWebcam.ChangePreviewState(true);
                    }
                }
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("ShowHideWebcam", exc.Message, "frmWebcamForm");
            }
        }
        /// <summary>
        /// Resets the connection-error flag, then, if webcam recording is wanted, restores the
        /// saved rectangle and connects the selected device. It then shows or hides the rectangle
        /// through `ShowWebcamLabelsAndPosition`.
        /// </summary>
        public void ShowHideWebcam()
        {
            Program.bWebcamConnectError = false;
            try
            {
                if ((Program.bRecordWebcam) && (Program.bWebcamDeviceFound) && !Program.bAudioOnly)
                {
                    bWebcamShowRect = true;
                    if (Program.oWebcam != null)
                    {
                        if (!pWebcam.Visible)
                        {
                            // A value of -1 means no size is saved. The stored rectangle is
                            // restored only when the panel is hidden, so an on-screen rectangle is
                            // never overwritten.
                            if(Program.nWebcamWidth != -1 && Program.nWebcamHeight != -1)
                            {
                                pWebcam.Width = Program.nWebcamWidth;
                                pWebcam.Height = Program.nWebcamHeight;
                                pWebcam.Left = Program.nWebcamX;
                                pWebcam.Top = Program.nWebcamY;
                                int nRight = pWebcam.Left + pWebcam.Width;
                                int nBottom = pWebcam.Top + pWebcam.Height;
                                // This is the same pull-back as in
                                // `CheckAndAdjustWebcamSizePosition`, keeping the restored
                                // rectangle's right and bottom edges inside `p` where possible.
                                if (nRight > p.Width)
                                {
                                    int nShit = nRight - p.Width;
                                    int nLeft = pWebcam.Left - nShit;
                                    if (nLeft < 0)
                                    {
                                        nLeft = 0;
                                    }
                                    pWebcam.Left = nLeft;
                                }
                                if (nBottom > p.Height)
                                {
                                    int nShit = nBottom - p.Height;
                                    int nTop = pWebcam.Top - nShit;
                                    if (nTop < 0)
                                    {
                                        nTop = 0;
                                    }
                                    pWebcam.Top = nTop;
                                }


                                // Height is derived from the restored width at the last known
                                // device ratio. A saved width of 400 with a 640x480 device gives
                                // Height = 400 / 1.333 = 300.
                                if (Program.nWebcamDeafultWidth != -1 && Program.nWebcamDeafultHeight != -1)
                                {
                                    Double fActual = Program.nWebcamDeafultWidth * 1.0 / Program.nWebcamDeafultHeight;
                                    pWebcam.Height = Convert.ToInt32(pWebcam.Width / fActual);
                                }
                            }
                        }
                        // If a different device is now selected, the old interfaces are closed and
                        // the container dropped, which forces the reconnect below.
                        if (Program.oWebcam.sSelected != Program.sWebcamSelectedDevice)
                        {
                            Program.oWebcam.CloseInterfaces();
                            Program.oWebcam.oContainer = null;
                        }
                        // Connects when there is no container or the webcam is not in the Running
                        // state, so a call on an already-running webcam does not reconnect it.
                        if ((Program.oWebcam.oContainer == null) || (Program.oWebcam.currentState != cWebcam.PlayState.Running))
                        {
                            Program.oWebcam.sSelected = Program.sWebcamSelectedDevice;
                            // The picture box becomes the video container and this form's handle
                            // the window that receives webcam messages, both before `CaptureVideo`
                            // runs.
                            Program.oWebcam.oContainer = picWebcam;
                            Program.oWebcam.ptrMainWindowHandle = this.Handle;
                            bool bConnect = Program.oWebcam.CaptureVideo();
                            if (!bConnect)
                            {
                                Program.bWebcamConnectError = true;
                            }
                            // A failed connect sets the error flag and returns early, skipping
                            // `ShowWebcamLabelsAndPosition`, so the handles stay in their previous
                            // state.
                            if (Program.bWebcamConnectError)
                            {
                                bWebcamShowRect = false;
                                return;
                            }
                            int width, height;
                            // The device's native video size is stored as the default size that
                            // every later aspect correction divides by.
                            Program.oWebcam.GetWindowHeightWidth(out width, out height);
                            Program.nWebcamDeafultWidth = width;
                            Program.nWebcamDeafultHeight = height;
                            
                            // Resizes the height to the newly read ratio before the video window
                            // is set up, so the window starts at the corrected size.
                            if (Program.nWebcamDeafultWidth != -1 && Program.nWebcamDeafultHeight != -1)
                                {
                                    Double fActual = Program.nWebcamDeafultWidth * 1.0 / Program.nWebcamDeafultHeight;
                                    pWebcam.Height = Convert.ToInt32(pWebcam.Width / fActual);
                                }
                            Program.oWebcam.SetupVideoWindow();
                        }
                    }
                }
                else
                {
                    bWebcamShowRect = false;
                }
                // Runs whether or not recording is wanted; its own check decides whether the
                // rectangle and handles are shown or hidden.
                ShowWebcamLabelsAndPosition();
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("ShowHideWebcam", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Switches off overlay behaviour for standalone use: setting `bShowAsWebcam` stops the
        /// form's resize handling and the message forwarding in `WndProc`, and the picture box's
        /// resize handler is detached.
        /// </summary>
        public void removeevents()
        {
            try
            {
                bShowAsWebcam = true;
                picWebcam.Resize -= oEH_PicWebcamResize;
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("removeevents", exc.Message, "frmWebcamForm");
            }
        }


        /// <summary>
        /// Turns the form into a standalone webcam window. It moves `picWebcam` out of `pWebcam`
        /// onto the form, fills the form with it and hides `p` together with the handles.
        /// </summary>
        public void ShowAsWebcamform()
        {
            try
            {
                picWebcam.Parent = this;
                picWebcam.Dock = DockStyle.Fill;
                p.Visible = false;

                // A transparent label the size of the form at call time covers the video and
                // catches clicks for dragging. It is not anchored, so it does not follow later
                // form resizes.
                Label lblTop = new Label();
                lblTop.Width = this.Width;
                lblTop.Height = this.Height;
                lblTop.Left = 0;
                lblTop.Top = 0;
                lblTop.BackColor = System.Drawing.Color.Transparent;
                picWebcam.Controls.Add(lblTop);
                lblTop.BringToFront();
                // The null check attaches the drag handler only on the first call.
                if (oWebCamFormMouseDown == null)
                {
                    oWebCamFormMouseDown = new MouseEventHandler(oWebCamFormMouseDown_MouseDown);
                    lblTop.MouseDown += oWebCamFormMouseDown;
                }
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("ShowAsWebcamform", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Copies Program's selected shape to the picture box and asks it to redraw in that shape.
        /// </summary>
        public void UpdateShape()
        {
            try
            {
                picWebcam.SelectedShape = Program.sSelectedWebcamShape;
                picWebcam.UpdateShape();
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("UpdateShape", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Drags the whole form with the mouse through `Program.DragForm`, then reapplies the
        /// picture box's shape.
        /// </summary>
        private void oWebCamFormMouseDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Program.DragForm(this,e);
                picWebcam.UpdateShape();
            }
            catch (Exception exc)
            {
                Program.oErrorLog.Write("oWebCamFormMouseDown_MouseDown", exc.Message, "frmWebcamForm");
            }
        }

        /// <summary>
        /// Resets the form's bounds to the selected screen, as the constructor does. `p` keeps its
        /// current position relative to the form.
        /// </summary>
        public void AdjustWebcamPosition()
        {
            try
            {
                
                Rectangle Rect = Program.GetSelectedScreenBounds();
                this.Bounds = Rect;
            }
            catch (Exception exc)
            {

                Program.oErrorLog.Write("AdjustWebcamPosition", exc.Message, "frmWebcamForm");
            }
        }
    }
}
