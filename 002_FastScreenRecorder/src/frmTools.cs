/*
 * Runs a borderless, screen-sized overlay form that lets the user draw lines, arrows, rectangles,
 * ellipses, freehand strokes, fills, erasures and text onto the shared bitmap in
 * Program.oDrawingToolImage, with a floating toolbar for picking tools, widths and colour. Tool
 * buttons replace Program.oCurrentTool, and the form's mouse handlers branch on that object's
 * exact runtime type. MouseDown copies the whole bitmap into oOldBitMap and prepares pens,
 * MouseMove draws, and MouseUp or the text box's Validated event finishes. Each finished action
 * passes its changed area to GetUndoData, which saves the pre-action pixels onto an undo stack
 * that Undo and Redo swap back and forth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using FastScreenRecorder;

namespace FastScreenRecorder
{
    /// <summary>
    /// The form covers the selected screen, and its background colour is also its transparency key,
    /// so only its controls are visible and the area behind it shows through. The current tool, its
    /// shared parameters and properties, and the drawing image all live on Program; this class
    /// reads and replaces them.
    /// </summary>
    public class frmTools : Form
    {
        /// <summary>
        /// Full copy of the drawing bitmap, taken when an action starts: a press, a fill click, a
        /// text placement or Clear. Line and arrow previews redraw from it on every move, and
        /// GetUndoData cuts the saved undo pixels out of it, so it must be refreshed before the
        /// image changes. Each earlier copy is disposed before it is replaced.
        /// </summary>
        private Bitmap oOldBitMap = null;
        /// <summary>
        /// Area of the drawing image, in image coordinates, changed by the current action, before
        /// GetUndoData pads it by the pen width. Rectangle.Empty means there is nothing to record.
        /// </summary>
        private Rectangle oUndoRect = Rectangle.Empty;
        /// <summary>
        /// Undo stack whose last element is the newest action. Each entry holds a rectangle, the
        /// pixels that were there before the action, and the bDrawingCleared value at that time.
        /// </summary>
        private List<cUndoRedoData> lstUndoData = null;
        /// <summary>
        /// Redo stack, filled by Undo with the pixels each undo overwrote; any newly recorded
        /// action empties it and disposes its bitmaps.
        /// </summary>
        private List<cUndoRedoData> lstRedoData = null;
        /// <summary>
        /// Set while code writes nudPenWidth.Value itself, so nudPenWidth_ValueChanged does not
        /// treat the change as a user edit, save it again and deselect the preset width buttons.
        /// </summary>
        private bool bIgnoreNUDValueChange = false;
        /// <summary>
        /// Each cursor field keeps the cursor made on the last selection of its tool so the next
        /// selection can dispose it before making a new one; the pencil and brush handlers share
        /// curPencilBlack.
        /// </summary>
        private Cursor curPointerBlack;
        private Cursor curLineBlack;
        private Cursor curPencilBlack;
        private Cursor curArrowBlack;
        private Cursor curCircleBlack;
        private Cursor curRectangleBlack;
        private Cursor curFillBlack;
        private Cursor curEraseBlack;
        /// <summary>
        /// This can be set to zero if desktop recording is used. Set it to taskbar width, if required so that recording area does not go behind taskbar
        /// </summary>
        public int nRightBorderWidth = 0;
        /// <summary>
        /// This can be set to zero if desktop recording is used. Set it to taskbar width, if required so that recording area does not go behind taskbar
        /// </summary>
        public int nLeftBorderWidth = 0;
        /// <summary>
        /// Use <see cref="frmTools.nLeftBorderWidth"/> for overlapping with left taskbar.<para>Use <see cref="frmTools.nRightBorderWidth"/> for overlapping with right taskbar.</para>
        /// </summary>
        public bool bCustomPosition = false;
        /// <summary>
        /// Preset widths for the three width buttons, in rows of three: nPenAll for line,
        /// rectangle, ellipse, pencil and brush, nPenText as the text height in pixels, nPenArrow
        /// for the arrow and nPenEraser for the eraser. DrawingToolsOptionsShow compares the tool's
        /// saved width with its row to mark the matching button.
        /// </summary>
        int nPenAllWidth1 = 2;
        int nPenAllWidth2 = 4;
        int nPenAllWidth3 = 8;
        int nPenTextWidth1 = 12;
        int nPenTextWidth2 = 16;
        int nPenTextWidth3 = 20;
        int nPenArrowWidth1 = 8;
        int nPenArrowWidth2 = 12;
        int nPenArrowWidth3 = 16;
        int nPenEraserWidth1 = 8;
        int nPenEraserWidth2 = 12;
        int nPenEraserWidth3 = 16;
        /// <summary>
        /// True right after Clear until the next recorded action. While true the Clear button stays
        /// disabled, and the value travels through undo and redo entries so that undoing a clear
        /// enables Clear again.
        /// </summary>
        bool bDrawingCleared = false;
        /// <summary>
        /// Image-space point where the pending text will be drawn, fixed at the mouse release that
        /// opened the text box.
        /// </summary>
        Point pTextLocation = Point.Empty;

        /// <summary>
        /// Owns components such as toolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Floating toolbar; it is dragged by picHeader, and its height is changed by
        /// DrawingToolsOptionsShow and DrawingToolsOptionsHide.
        /// </summary>
        private Panel pnlTools;
        private Button3State btnErase;
        private Button3State btnFill;
        private Button3State btnText;
        private Button3State btnBrush;
        private Button3State btnEllipse;
        private Button3State btnRectangle;
        private Button3State btnPencil;
        private Button3State btnLine;
        private Button3State btnPointer;
        private Button3State btnUndo;
        /// <summary>
        /// Inline multi-line text entry; its Validated event commits the typed text into the image.
        /// </summary>
        private TextBox txtInput;
        /// <summary>
        /// Container for txtInput, kept two pixels larger than it in each direction and placed at
        /// the form position of the mouse release.
        /// </summary>
        private Panel pnlTextDialog;
        private Button3State btnRedo;
        private Button3State btnArrow;
        private PictureBox picDividerTools;
        private Button3State btnPenWidth2;
        private Button3State btnPenWidth4;
        private Button3State btnPenColorChange;
        private Button3State btnPenWidth8;
        /// <summary>
        /// Shows and edits the width of the current tool; for the text tool the value is the text
        /// height in pixels.
        /// </summary>
        private NumericUpDown nudPenWidth;
        private PictureBox picHeader;
        private PictureBox picDividerTools2;
        private Button3State btnClear;
        private Label lblHeader;
        /// <summary>
        /// Label sized to fill the toolbar and give it its dark background behind the buttons.
        /// </summary>
        private Label pnlToolsBackColor;
        private ToolTip toolTip1;
       
        /// <summary>
        /// Only builds the controls; screen sizing, button images, undo lists and toolbar placement
        /// happen in frmTools_Load.
        /// </summary>
        public frmTools()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the form to the selected screen, attaches icons to the toolbar buttons, makes the
        /// form topmost, creates the undo and redo lists, collapses the options area and marks the
        /// pointer as selected. Any exception is logged and the remaining setup steps are skipped.
        /// </summary>
        private void frmTools_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting BackColor and TransparencyKey to the same colour makes the whole form
                // background transparent; NoToolSelected and MakeClickThrough use this same value.
                BackColor = Color.FromArgb(128, 128, 128);
                TransparencyKey = Color.FromArgb(128, 128, 128);
                // Top and Left come from the selected screen's rectangle, so on a secondary
                // monitor the form starts at that monitor's origin rather than at (0,0).
                Rectangle r = Program.GetSelectedScreenBounds();
                Height = Program.GetSelectedScreenBoundsHeight();
                Width = Program.GetSelectedScreenBoundsWidth();
               
                Top = r.Top;
                Left = r.Left;
                // initialize it for button images
                ImageSettings imgT = new ImageSettings();
                // Every tool button gets one ImageSettings entry with its icon drawn 6 pixels from
                // the left and 4 from the top; undo, redo and clear also get an ImageDisabled
                // icon.
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_cursor;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnPointer.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_line;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnLine.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_pencil;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnBrush.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_circle;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnEllipse.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_rectangle;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnRectangle.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_text;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnText.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_fill;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnFill.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_eraser;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnErase.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_undo;
                imgT.ImageDisabled = FastScreenRecorder.Properties.Resources.dt_undo_dis;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnUndo.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_redo;
                imgT.ImageDisabled = FastScreenRecorder.Properties.Resources.dt_redo_dis;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnRedo.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_arrow;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnArrow.AdvancedImageSettings.Add(imgT);

                imgT = new ImageSettings();
                imgT.ImageNormal = FastScreenRecorder.Properties.Resources.dt_delete;
                imgT.ImageDisabled = FastScreenRecorder.Properties.Resources.dt_delete_dis;
                imgT.ImageTop = 4;
                imgT.ImageLeft = 6;
                this.btnClear.AdvancedImageSettings.Add(imgT);
                // show this window on top of the other windows
                Program.ShowWindowsTopMost(Handle);
                // make this window top most
                Program.MakeWindowTopMost(this.Handle);
                // enable undo redo
                lstUndoData = new List<cUndoRedoData>();
                // GetUndoData and btnRedo_Click use these lists without their own null checks, so
                // they rely on Load having run first.
                lstRedoData = new List<cUndoRedoData>();

                // hide the tool options
                DrawingToolsOptionsHide();

                // select the pointer
                btnPointer.NormalImage = btnPointer.HoverImage;
                // A button is shown as selected by copying its hover image into NormalImage; the
                // same convention marks the selected tool and width buttons throughout this class,
                // and Refresh repaints the button at once.
                btnPointer.Refresh();

                // set tooltips
                SetTooltip();

                // With bCustomPosition the toolbar is moved beside the recording area given by
                // Program.nOffSetX, nOffsetY and nSelectedResWidth: to its left when there is room
                // for the panel plus nLeftBorderWidth, otherwise to its right when there is room
                // for the panel plus nRightBorderWidth. With room on neither side it keeps its
                // designer position.
                if (bCustomPosition)
                {
                    // Space between the recording area's right edge and the screen's right edge.
                    // Example: screen width 1920, offset 100 and selected width 1280 give 540.
                    int nCustom = Program.GetSelectedScreenBoundsWidth() - Program.nOffSetX - Program.nSelectedResWidth;
                    // Example: with offset 100, a 34-pixel panel and no left border, 100 > 34, so
                    // the panel's Left becomes 100 - 0 - 34 = 66, flush with the area's left edge.
                    if (Program.nOffSetX > pnlTools.Width + nLeftBorderWidth)
                    {
                        pnlTools.Top = Program.nOffsetY;
                        pnlTools.Left = Program.nOffSetX - nLeftBorderWidth - pnlTools.Width;
                        // A negative vertical offset would push the panel above the screen, so its
                        // top is clamped to 0.
                        if (pnlTools.Top < 0)
                            pnlTools.Top = 0;
                    }
                    else if (nCustom > pnlTools.Width+nRightBorderWidth)
                    {
                        pnlTools.Top = Program.nOffsetY;
                        // Places the panel just past the area's right edge plus the right border;
                        // offset 0 and width 1280 put it at 1280.
                        pnlTools.Left = Program.nOffSetX + Program.nSelectedResWidth + nRightBorderWidth;
                        if (pnlTools.Top < 0)
                            pnlTools.Top = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here and in most methods of this class are written to Program.oErrorLog
                // with the method name and not rethrown, so a failure leaves the form partly set
                // up instead of closing it.
                Program.oErrorLog.Write("frmTools_Load", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Sets the tooltip for drawing tool buttons
        /// </summary>
        private void SetTooltip()
        {
            try
            {
                // The width buttons' tooltips are set later by DrawingToolsOptionsShow, because
                // their preset values depend on which tool is selected.
                this.toolTip1.SetToolTip(btnPointer, "No Drawing Tool Selected");
                this.toolTip1.SetToolTip(btnLine, "Line");
                this.toolTip1.SetToolTip(btnArrow, "Arrow");
                this.toolTip1.SetToolTip(btnBrush, "Pencil");
                this.toolTip1.SetToolTip(btnEllipse, "Circle/Ellipse");
                this.toolTip1.SetToolTip(btnRectangle, "Rectangle/Square");
                this.toolTip1.SetToolTip(btnText, "Text");
                this.toolTip1.SetToolTip(btnFill, "Fill Color");
                this.toolTip1.SetToolTip(btnErase, "Erase");
                this.toolTip1.SetToolTip(nudPenWidth, "Set Pen Width");
                this.toolTip1.SetToolTip(btnPenColorChange, "Color");
                this.toolTip1.SetToolTip(btnUndo, "Undo");
                this.toolTip1.SetToolTip(btnRedo, "Redo");
                this.toolTip1.SetToolTip(btnClear, "Clear Drawing");
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetTooltip", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Deselects drawing tools and sets the pointer
        /// </summary>
        private void NoToolSelected()
        {
            try
            {
                // Unloading first lets the outgoing tool release what it holds before
                // Program.oCurrentTool is replaced.
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // Called with null while the old tool is still current, so the old tool's button
                // loses its selected image; the later call with the pointer's hover image runs
                // once the pointer is current and marks btnPointer.
                SelectUnSelectToolButton(null);
                // The pointer is a real tool object rather than null, so the mouse handlers can
                // call GetType on Program.oCurrentTool and simply match no drawing branch.
                Program.oCurrentTool = new cDrawingToolPointer(Program.oDrawingToolParams);

                // the cursor will automatically be disposed
                if (curPointerBlack != null)
                {
                    curPointerBlack.Dispose();
                    curPointerBlack = null;
                }
                // The pointer uses the stock arrow cursor instead of building one from a resource.
                curPointerBlack = Cursors.Arrow;
                Program.oCurrentTool.CurrentCursor = curPointerBlack;
                // Puts back the pointer's transparency colour, replacing the one drawing tools
                // set.
                BackColor = Color.FromArgb(128, 128, 128);
                TransparencyKey = Color.FromArgb(128, 128, 128);
                // hide the tools
                DrawingToolsOptionsHide();
                SelectUnSelectToolButton(btnPointer.HoverImage);
                this.Cursor = Program.oCurrentTool.CurrentCursor;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("NoToolSelected", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Handles the new selection of a tool
        /// </summary>
        private void btnPointer_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the pointer always ends with the pointer tool selected; unlike the
                // drawing tool buttons it does not toggle.
                NoToolSelected();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPointer_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Arrow clicked
        /// </summary>
        private void btnArrow_Click(object sender, EventArgs e)
        {
            try
            {
                // Every tool button follows one pattern: unload the current tool, return to the
                // pointer if this tool was already active, otherwise switch to it. The type check
                // below runs after unloading but before replacement, so it still sees the outgoing
                // tool.
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }

                // if already an arrow, deselect it
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    // Clicking the active tool's button a second time toggles back to the pointer.
                    NoToolSelected();
                }
                else
                {
                    // Deselects the outgoing tool's button before Program.oCurrentTool changes,
                    // because SelectUnSelectToolButton finds the button from the current tool's
                    // type.
                    SelectUnSelectToolButton(null);
                    // Drawing tools switch BackColor and TransparencyKey together to a second key
                    // colour that differs from the pointer's; the form background stays
                    // transparent, and txtInput's background uses this same colour.
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // Every tool is built from the same Program.oDrawingToolParams, through which
                    // the handlers reach the drawing picture box and DrawingToolProperties.
                    Program.oCurrentTool = new cDrawingToolArrow(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curArrowBlack != null)
                    {
                        curArrowBlack.Dispose();
                        curArrowBlack = null;
                    }
                    // A fresh Cursor is built from the resource's handle on each selection; the
                    // one this field held before was disposed just above.
                    curArrowBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curArrowBlack;
                    SelectUnSelectToolButton(btnArrow.HoverImage);
                    // The box is loaded with the arrow's own saved width, which is kept apart from
                    // the width shared by line, rectangle, ellipse, pencil and brush.
                    bIgnoreNUDValueChange = true;
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolArrowPenWidth;
                    // The ignore flag stays set while pending messages are pumped, so any
                    // ValueChanged handling in that window is skipped as well.
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    // Shows the width and colour options and marks the preset button that matches
                    // the saved width.
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnArrow_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Line clicked
        /// </summary>
        private void btnLine_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }

                // if already line, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // The line draws its live preview by restoring the snapshot on every mouse
                    // move, as handled in frmTools_MouseMove.
                    Program.oCurrentTool = new cDrawingToolLine(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curLineBlack != null)
                    {
                        curLineBlack.Dispose();
                        curLineBlack = null;
                    }
                    curLineBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curLineBlack;
                    SelectUnSelectToolButton(btnLine.HoverImage);
                    bIgnoreNUDValueChange = true;
                    // Line shows ToolAllPenWidth, which rectangle, ellipse, pencil and brush also
                    // use, so a width picked for one of these tools carries over to the others.
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolAllPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnLine_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Pencil clicked
        /// </summary>
        private void btnPencil_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    //unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // if already pencil, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // Pencil instances are created only through this handler; the handler compares
                    // the current tool with cDrawingToolPencil to decide whether to toggle.
                    Program.oCurrentTool = new cDrawingToolPencil(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curPencilBlack != null)
                    {
                        curPencilBlack.Dispose();
                        curPencilBlack = null;
                    }
                    curPencilBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curPencilBlack;
                    SelectUnSelectToolButton(btnPencil.HoverImage);
                    bIgnoreNUDValueChange = true;
                    // Pencil strokes are drawn with a 1-pixel pen in frmTools_MouseDown, so the
                    // width shown here does not change their thickness; GetUndoData uses it only
                    // as the padding around the stroke's undo area.
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolAllPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPencil_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Rectangle clicked
        /// </summary>
        private void btnRectangle_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // if already rectangle, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // Whether a rectangle is outlined, filled or both is decided at each press
                    // from Drawingmode, not at selection time.
                    Program.oCurrentTool = new cDrawingToolRectangle(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curRectangleBlack != null)
                    {
                        curRectangleBlack.Dispose();
                        curRectangleBlack = null;
                    }
                    curRectangleBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curRectangleBlack;
                    SelectUnSelectToolButton(btnRectangle.HoverImage);
                    bIgnoreNUDValueChange = true;
                    // Rectangle shares ToolAllPenWidth; the outline pen and the one-pixel-wider
                    // erase pen are both sized from it at the press.
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolAllPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRectangle_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Ellipse is clicked
        /// </summary>
        private void btnEllipse_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload current tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // if already an ellipse, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    NoToolSelected();
                }
                else
                {
                    // Same switching steps as the rectangle, with the ellipse tool's own class and
                    // button.
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    Program.oCurrentTool = new cDrawingToolEllipse(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curCircleBlack != null)
                    {
                        curCircleBlack.Dispose();
                        curCircleBlack = null;
                    }
                    curCircleBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curCircleBlack;
                    SelectUnSelectToolButton(btnEllipse.HoverImage);
                    bIgnoreNUDValueChange = true;
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolAllPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnEllipse_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Brush is clicked
        /// </summary>
        private void btnBrush_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // Brush and eraser are both cDrawingToolBrush, so the type check alone cannot tell
                // them apart; only a brush-mode tool counts as already selected. Clicking Brush
                // while the eraser is active therefore switches mode instead of returning to the
                // pointer.
                Boolean bBrush = false;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oTool.oBrushToolType == eBrushToolType.Brush)
                    {
                        bBrush = true;
                    }
                }
                // if already brush, deselect
                if (bBrush)
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // The second argument fixes this instance as a painting brush;
                    // frmTools_MouseDown then gives it a pen from GetBrush at ToolAllPenWidth.
                    Program.oCurrentTool = new cDrawingToolBrush(Program.oDrawingToolParams, eBrushToolType.Brush);
                    // the cursor will automatically be disposed
                    if (curPencilBlack != null)
                    {
                        curPencilBlack.Dispose();
                        curPencilBlack = null;
                    }
                    // The brush reuses curPencilBlack, so selecting it disposes a cursor the
                    // pencil selection may have made, and the reverse.
                    curPencilBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_cursor_1.Handle);
                    Program.oCurrentTool.CurrentCursor = curPencilBlack;
                    SelectUnSelectToolButton(btnBrush.HoverImage);
                    bIgnoreNUDValueChange = true;
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolAllPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnBrush_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Text is clicked
        /// </summary>
        private void btnText_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // first unload the drawing tool if its loaded
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // if already text, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    NoToolSelected();
                }
                else
                {
                    // Text placement happens on mouse release in frmTools_MouseUp, which opens the
                    // inline text box at that point.
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    Program.oCurrentTool = new cDrawingToolText(Program.oDrawingToolParams);
                    // The text tool uses the stock I-beam cursor, so there is no cursor field to
                    // dispose.
                    Program.oCurrentTool.CurrentCursor = Cursors.IBeam;
                    SelectUnSelectToolButton(btnText.HoverImage);

                    bIgnoreNUDValueChange = true;
                    // For text the box holds ToolTextHeight, which frmTools_MouseUp uses as the
                    // font size in pixels.
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolTextHeight;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnText_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Fill is clicked
        /// </summary>
        private void btnFill_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // if already fill, deselect
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolFill))
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // The fill tool has no width, so nudPenWidth is left untouched and
                    // DrawingToolsOptionsShow hides the width controls.
                    Program.oCurrentTool = new cDrawingToolFill(Program.oDrawingToolParams);
                    // the cursor will automatically be disposed
                    if (curFillBlack != null)
                    {
                        curFillBlack.Dispose();
                        curFillBlack = null;
                    }
                    curFillBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_fill_black1.Handle);
                    Program.oCurrentTool.CurrentCursor = curFillBlack;
                    SelectUnSelectToolButton(btnFill.HoverImage);
                    // The fill acts on a single click in frmTools_MouseClick, not through press,
                    // move and release.
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFill_Click", ex.Message, "frmTools");
            }
        }
        /// <summary>
        /// Erase is clicked
        /// </summary>
        private void btnErase_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oCurrentTool != null)
                {
                    // unload the drawing tool
                    Program.oCurrentTool.UnloadDrawingTool();
                }
                // Mirror of the brush check: only an eraser-mode cDrawingToolBrush counts as the
                // eraser already being active.
                Boolean bEraser = false;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oTool.oBrushToolType == eBrushToolType.Eraser)
                    {
                        bEraser = true;
                    }
                }
                // if already eraser, deselect
                if (bEraser)
                {
                    NoToolSelected();
                }
                else
                {
                    SelectUnSelectToolButton(null);
                    this.BackColor = Color.FromArgb(127, 128, 128);
                    this.TransparencyKey = Color.FromArgb(127, 128, 128);
                    // In eraser mode frmTools_MouseDown gives this tool a pen in SecondaryColor at
                    // ToolEraserPenWidth, the same colour Clear fills the image with.
                    Program.oCurrentTool = new cDrawingToolBrush(Program.oDrawingToolParams, eBrushToolType.Eraser);
                    // the cursor will automatically be disposed
                    if (curEraseBlack != null)
                    {
                        curEraseBlack.Dispose();
                        curEraseBlack = null;
                    }
                    curEraseBlack = new Cursor(FastScreenRecorder.Properties.Resources.dt_eraser_black1.Handle);
                    Program.oCurrentTool.CurrentCursor = curEraseBlack;
                    SelectUnSelectToolButton(btnErase.HoverImage);
                    bIgnoreNUDValueChange = true;
                    // Loads the eraser's own width, which is kept apart from ToolAllPenWidth.
                    this.nudPenWidth.Value = Program.oDrawingToolProperties.ToolEraserPenWidth;
                    System.Windows.Forms.Application.DoEvents();
                    bIgnoreNUDValueChange = false;
                    DrawingToolsOptionsShow();
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnErase_Click", ex.Message, "frmTools");
            }
        }
        /// <summary>
        /// Fill runs on a click rather than on press and release: it snapshots the bitmap, floods
        /// the region under the clicked pixel with PrimaryColor, records undo data for the filled
        /// rectangle and repaints. Clicks with any other tool do nothing here.
        /// </summary>
        private void frmTools_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // While the text box is open every drawing input is ignored; only frmTools_MouseUp
                // reacts, to close the box.
                if (Program.bTextDialogShowing)
                    return;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolFill))
                {

                    // the fill on press mouse up
                    Point ptPoint = new Point(e.X - Program.oDrawingToolParams.DrawingPictureBox.Left, e.Y - Program.oDrawingToolParams.DrawingPictureBox.Top);
                    cDrawingToolFill oFill = (cDrawingToolFill)Program.oCurrentTool;
                    // The image bounds use the bitmap's own size, so GetPixel and the fill start
                    // inside it; the second rectangle is the toolbar's position taken from
                    // pnlTools.
                    Rectangle rectDrawingImage = new Rectangle(new Point(0, 0), Program.oDrawingToolImage.ImageBitmap.Size);
                    Rectangle rectPanel = new Rectangle(new Point(pnlTools.Left, pnlTools.Top), pnlTools.Size);

                    // make sure it is not somewhere outside the image
                    if (rectDrawingImage.Contains(ptPoint) && !rectPanel.Contains(ptPoint))
                    {
                        // store old bitmap
                        if (oOldBitMap != null)
                        {
                            oOldBitMap.Dispose();
                        }
                        // The snapshot must be taken before the fill, because GetUndoData cuts the
                        // pre-fill pixels for the filled rectangle out of it.
                        oOldBitMap = (Bitmap)Program.oDrawingToolImage.ImageBitmap.Clone();
                        // LockBitmap must come before GetPixel and the fill, and UnlockBitmap runs
                        // in the finally block so the bitmap is unlocked even when the fill
                        // throws.
                        oFill.LockBitmap();
                        // get the color at this point
                        Color oTempColor = oFill.GetPixel(ptPoint.X, ptPoint.Y);
                        // The colour under the click becomes the colour to replace, and the undo
                        // bounds are reset so they cover only this fill.
                        oFill.ResetPointsForUndo();
                        try
                        {
                            // do a scanline flood fill at the pixel location of this mouse point
                            oFill.FloodFillScanlineStack(ptPoint.X, ptPoint.Y, Program.oDrawingToolProperties.PrimaryColor, oTempColor);
                        }
                        catch (Exception ex)
                        {
                            // A fill failure is shown in a message box rather than the error log,
                            // and the code then goes on to record undo data for whatever area was
                            // reached.
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            // unlock the bitmap
                            oFill.UnlockBitmap();
                        }
                        // get the rectangle which was filled
                        oUndoRect = oFill.GetRectangleForUndo();
                        // oUndoRect now holds the filled area's bounds; GetUndoData pads it and
                        // saves the matching pre-fill pixels.
                        GetUndoData();
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmTools_MouseClick", ex.Message, "frmTools");
            } // try catch
        }// function

        /// <summary>
        /// Handles mouse pressed down event
        /// </summary>
        private void frmTools_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (Program.bTextDialogShowing)
                    return;
                // store old bitmap
                if (oOldBitMap != null)
                {
                    oOldBitMap.Dispose();
                }
                // The whole image is copied on every press, with any tool, so the snapshot always
                // matches the image as it was just before this press.
                oOldBitMap = (Bitmap)Program.oDrawingToolImage.ImageBitmap.Clone();
                // Each press starts with no undo area, so a press without a drag adds no entry.
                oUndoRect = Rectangle.Empty;
                // Converts form coordinates into image coordinates. Example: a press at form
                // (500,300) with the picture box at (100,50) gives image point (400,250).
                Point ptPoint = new Point(e.X - Program.oDrawingToolParams.DrawingPictureBox.Left, e.Y - Program.oDrawingToolParams.DrawingPictureBox.Top);
                // Branches match the exact runtime type, so each handles only its own tool class,
                // and in every branch only a left-button press starts drawing.
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    cDrawingToolLine oLine = (cDrawingToolLine)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        // bDrawing marks a press in progress: MouseMove draws only while it is set
                        // and MouseUp clears it.
                        oLine.bDrawing = true;
                        oLine.ptPoint = ptPoint;
                        // The Graphics targets the shared image bitmap directly, so previews are
                        // drawn into the image itself; MouseUp disposes this Graphics together
                        // with the pen and texture brush.
                        oLine.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                        Brush bPrimary = oLine.GetBrush(false);
                        oLine.pPen = new Pen(bPrimary, Program.oDrawingToolProperties.ToolAllPenWidth);
                        oLine.pPen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                        oLine.delBrush = new TextureBrush(Program.oDrawingToolImage.ImageBitmap);
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    // for rectangle
                    // set the graphics handle
                    // set the point where the mouse is pressed
                    // set the brush
                    cDrawingToolRectangle oRect = (cDrawingToolRectangle)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        // Drawingmode decides which drawing objects are made: Outline needs only
                        // outlinePen, Filled only fillBrush, Mixed both, with GetBrush(true) for
                        // the outline, and MixedWithSolidOutline an outline in plain
                        // SecondaryColor.
                        switch (Program.oDrawingToolProperties.Drawingmode)
                        {
                            case eDrawingMode.Outline:
                                oRect.outlinePen = new Pen(oRect.GetBrush(false), Program.oDrawingToolProperties.ToolAllPenWidth);
                                oRect.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                            case eDrawingMode.Filled:
                                oRect.fillBrush = oRect.GetBrush(false);
                                break;
                            case eDrawingMode.Mixed:
                                oRect.fillBrush = oRect.GetBrush(false);
                                oRect.outlinePen = new Pen(oRect.GetBrush(true), Program.oDrawingToolProperties.ToolAllPenWidth);
                                oRect.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                            case eDrawingMode.MixedWithSolidOutline:
                                oRect.fillBrush = oRect.GetBrush(false);
                                oRect.outlinePen = new Pen(Program.oDrawingToolProperties.SecondaryColor, Program.oDrawingToolProperties.ToolAllPenWidth);
                                oRect.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                        }// switch
                        // The Graphics, start point and erase objects are set up after the switch,
                        // whatever the mode.
                        oRect.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                        oRect.bDrawing = true;
                        oRect.ptPoint = ptPoint;
                        oRect.delBrush = new TextureBrush(Program.oDrawingToolImage.ImageBitmap);
                        // The erase pen is one pixel wider than ToolAllPenWidth and paints with
                        // the texture brush; MouseMove passes both to DrawRectangle before drawing
                        // the new shape.
                        oRect.delPen = new Pen(oRect.delBrush, Program.oDrawingToolProperties.ToolAllPenWidth+1);
                    }// if mouse left pressed
                }// rectangle has been pressed
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    // for ellipse
                    // set the graphics handle
                    // set the point where the mouse is pressed
                    // set the brush
                    cDrawingToolEllipse oEllipse = (cDrawingToolEllipse)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        // Same mode switch as the rectangle branch, applied to the ellipse tool's
                        // own fields.
                        switch (Program.oDrawingToolProperties.Drawingmode)
                        {
                            case eDrawingMode.Outline:
                                oEllipse.outlinePen = new Pen(oEllipse.GetBrush(false), Program.oDrawingToolProperties.ToolAllPenWidth);
                                oEllipse.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                            case eDrawingMode.Filled:
                                oEllipse.fillBrush = oEllipse.GetBrush(false);
                                break;
                            case eDrawingMode.Mixed:
                                oEllipse.fillBrush = oEllipse.GetBrush(false);
                                oEllipse.outlinePen = new Pen(oEllipse.GetBrush(true), Program.oDrawingToolProperties.ToolAllPenWidth);
                                oEllipse.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                            case eDrawingMode.MixedWithSolidOutline:
                                oEllipse.fillBrush = oEllipse.GetBrush(false);
                                oEllipse.outlinePen = new Pen(Program.oDrawingToolProperties.SecondaryColor, Program.oDrawingToolProperties.ToolAllPenWidth);
                                oEllipse.outlinePen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                                break;
                        }// switch
                        oEllipse.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                        oEllipse.bDrawing = true;
                        oEllipse.ptPoint = ptPoint;
                        oEllipse.delBrush = new TextureBrush(Program.oDrawingToolImage.ImageBitmap);
                        oEllipse.delPen = new Pen(oEllipse.delBrush, Program.oDrawingToolProperties.ToolAllPenWidth+1);
                    }// if left mouse is pressed
                }// ellipse has been pressed
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    // for arrow
                    // set the graphics handle
                    // set the point where the mouse is pressed
                    // set the brush
                    cDrawingToolArrow oTool = (cDrawingToolArrow)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        oTool.bDrawing = true;
                        oTool.ptPoint = ptPoint;
                        oTool.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                        Brush bPrimary = oTool.GetBrush(false);
                        // The arrow pen uses ToolArrowPenWidth, and because MouseMove draws from
                        // the press point to the mouse, the ArrowAnchor end cap puts the head at
                        // the mouse end.
                        oTool.pPen = new Pen(bPrimary, Program.oDrawingToolProperties.ToolArrowPenWidth);
                        oTool.pPen.DashStyle = Program.oDrawingToolProperties.DashStyle;
                        oTool.pPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
                    }
                }// arrow has been pressed
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    // for pencil
                    // set the graphics handle
                    // set the point where the mouse is pressed
                    // set the brush
                    cDrawingToolPencil oTool = (cDrawingToolPencil)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        oTool.bDrawing = true;
                        // prevPoint is the start of the next segment; MouseMove draws from it to
                        // each new mouse position and then moves it forward.
                        oTool.prevPoint = ptPoint;
                        // Undo bounds are reset at every press and then grown point by point
                        // through ProcessPointsForUndo, beginning with the press point itself.
                        oTool.ResetPointsForUndo();
                        // process the point for undo
                        oTool.ProcessPointsForUndo(ptPoint);
                        // The pencil always draws with a 1-pixel pen in PrimaryColor, whatever the
                        // width setting.
                        oTool.pPen = new Pen(Program.oDrawingToolProperties.PrimaryColor, 1);
                        oTool.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                    }
                }// pencil has been pressed
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    // for brush
                    // set the graphics handle
                    // set the point where the mouse is pressed
                    // set the brush
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    if (e.Button == MouseButtons.Left)
                    {
                        oTool.bDrawing = true;
                        oTool.prevPoint = ptPoint;
                        oTool.ResetPointsForUndo();
                        // process the point for undo
                        oTool.ProcessPointsForUndo(ptPoint);
                        // Brush mode paints with GetBrush(false) at ToolAllPenWidth; eraser mode
                        // paints with plain SecondaryColor at ToolEraserPenWidth.
                        if (oTool.oBrushToolType == eBrushToolType.Brush)
                        {
                            oTool.pPen = new Pen(oTool.GetBrush(false), Program.oDrawingToolProperties.ToolAllPenWidth);
                        }
                        else
                        {
                            oTool.pPen = new Pen(Program.oDrawingToolProperties.SecondaryColor, Program.oDrawingToolProperties.ToolEraserPenWidth);
                        }// else
                        // Round caps end each short segment between mouse positions in a half
                        // circle, so consecutive segments join without notches at wide widths.
                        oTool.pPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                        oTool.pPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                        oTool.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                    }
                }// brush has been pressed
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmTools_MouseDown", ex.Message, "frmTools");
            } // try catch
        }// function
        /// <summary>
        /// Handles mouse pressed up event
        /// </summary>
        private void frmTools_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // While the text box is open, a left release outside pnlTextDialog moves focus to
                // the toolbar; txtInput losing focus raises its Validated event, which commits the
                // text. Every release returns here without touching the drawing tools.
                if (Program.bTextDialogShowing)
                {
                    // this closes the textbox when necessary
                    if (e.Button == MouseButtons.Left)
                    {
                        if (!pnlTextDialog.Bounds.Contains(e.Location))
                        {
                            pnlTools.Focus();
                        }
                    }
                    return;
                }
                Point ptPoint = new Point(e.X - Program.oDrawingToolParams.DrawingPictureBox.Left, e.Y - Program.oDrawingToolParams.DrawingPictureBox.Top);
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    // For line, rectangle, ellipse and arrow, oUndoRect was set by MouseMove since
                    // the press.
                    // The undo entry is taken before the drawing objects are disposed.
                    GetUndoData();
                    cDrawingToolLine oLine = (cDrawingToolLine)Program.oCurrentTool;
                    // The disposals run only for a release that ends a stroke started by a
                    // left-button press with this tool.
                    if (oLine.bDrawing)
                    {
                        oLine.bDrawing = false;
                        // finish drawing
                        // clear the picture box
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        oLine.pPen.Dispose();
                        oLine.delBrush.Dispose();
                        oLine.oGraphics.Dispose();
                    }
                }// line has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    // As with the line, the undo entry is taken before disposal; oUndoRect is the
                    // last rectangle MouseMove drew.
                    GetUndoData();
                    // finish drawing rectangle
                    cDrawingToolRectangle oRect = (cDrawingToolRectangle)Program.oCurrentTool;
                    if (oRect.bDrawing)
                    {
                        oRect.bDrawing = false;
                        // finish drawing
                        // clear the picture box
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        // Either object can be missing when the current Drawingmode did not create
                        // it, hence the null checks.
                        if (oRect.fillBrush != null)
                        {
                            oRect.fillBrush.Dispose();
                        }
                        if (oRect.outlinePen != null)
                        {
                            oRect.outlinePen.Dispose();
                        }
                        oRect.delBrush.Dispose();
                        oRect.oGraphics.Dispose();
                    }// if bdrawing
                }// rectangle has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    GetUndoData();
                    // finish drawing ellipse
                    cDrawingToolEllipse oEllipse = (cDrawingToolEllipse)Program.oCurrentTool;
                    if (oEllipse.bDrawing)
                    {
                        // Clearing bDrawing first stops any later MouseMove from drawing with
                        // objects disposed just below.
                        oEllipse.bDrawing = false;
                        // finish drawing
                        // clear the picture box
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        if (oEllipse.fillBrush != null)
                        {
                            oEllipse.fillBrush.Dispose();
                        }
                        if (oEllipse.outlinePen != null)
                        {
                            oEllipse.outlinePen.Dispose();
                        }
                        oEllipse.delBrush.Dispose();
                        oEllipse.oGraphics.Dispose();
                    }// if bdrawing
                }// ellipse has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    // The arrow has no texture brush to dispose, because its preview is restored
                    // from oOldBitMap instead of overpainted.
                    GetUndoData();
                    // finish drawing arrow
                    cDrawingToolArrow oTool = (cDrawingToolArrow)Program.oCurrentTool;
                    if (oTool.bDrawing)
                    {
                        // After the release the arrow drawn on the last move stays in the image,
                        // as the final result.
                        oTool.bDrawing = false;
                        // finish drawing
                        // clear the picture box
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        oTool.pPen.Dispose();
                        oTool.oGraphics.Dispose();
                    }// if bdrawing
                }// arrow has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    // finish drawing pencil
                    cDrawingToolPencil oTool = (cDrawingToolPencil)Program.oCurrentTool;
                    // get the rectangle for undo
                    oUndoRect = oTool.GetRectangleForUndo();
                    // Pencil and brush take their undo rectangle from the points gathered during
                    // the stroke, not from MouseMove as the shapes do.
                    oTool.bDrawing = false;
                    GetUndoData();
                    // The pen and Graphics made at the press are released here; the next press
                    // makes new ones.
                    oTool.pPen.Dispose();
                    oTool.oGraphics.Dispose();
                }// pencil has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    // finish drawing brush
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    // get the rectangle for undo
                    oUndoRect = oTool.GetRectangleForUndo();
                    // For the brush, undo data is recorded before bDrawing is cleared and before
                    // its pen and Graphics are disposed.
                    GetUndoData();
                    oTool.bDrawing = false;
                    // finish drawing
                    // clear the picture box
                    Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                    oTool.pPen.Dispose();
                    oTool.oGraphics.Dispose();
                }// brush has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    // setup for drawing text
                    // draw the image
                    // create the text box
                    // store old bitmap
                    if (oOldBitMap != null)
                    {
                        oOldBitMap.Dispose();
                    }
                    // For text the snapshot is retaken at the release that opens the box, so the
                    // undo entry saved after the text is drawn comes from the image as it is at
                    // this moment.
                    oOldBitMap = (Bitmap)Program.oDrawingToolImage.ImageBitmap.Clone();

                    cDrawingToolText oTool = (cDrawingToolText)Program.oCurrentTool;
                    // This Graphics stays open while the text box is showing: txtInput_TextChanged
                    // measures with it, and txtInput_Validated draws with it and then disposes it.
                    oTool.oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);

                    // set the text initial location
                    pTextLocation = new Point(ptPoint.X, ptPoint.Y);
                    // pTextLocation is in image coordinates while the panel is placed at the form
                    // coordinates of the release; the two differ by the picture box's offset.
                    pnlTextDialog.Left = e.X;
                    pnlTextDialog.Top = e.Y;
                    // BringToFront keeps the text panel above the toolbar panel in the form's
                    // z-order.
                    pnlTextDialog.BringToFront();
                    pnlTextDialog.Visible = true;
                    // get the size of a typical english letter capital W
                    string sText = string.Empty;
                    if (String.IsNullOrEmpty(sText))
                    {
                        sText = "W";
                    }
                    // The font keeps txtInput's family and style but takes ToolTextHeight as its
                    // size in pixels, so the entry matches the text later drawn into the image.
                    // Example: a height of 16 gives a 16-pixel font.
                    txtInput.Font = new Font(txtInput.Font.FontFamily, Program.oDrawingToolProperties.ToolTextHeight, txtInput.Font.Style, GraphicsUnit.Pixel);
                    // The box starts sized to one capital W plus 10 pixels each way, and
                    // txtInput_TextChanged resizes it as text is typed.
                    SizeF oTextSize = oTool.oGraphics.MeasureString(sText, txtInput.Font);
                    // Convert.ToInt32 rounds the fractional measured size to the nearest whole
                    // pixel before the margin is applied to the control.
                    txtInput.Width = Convert.ToInt32(oTextSize.Width + 10);
                    txtInput.Height = Convert.ToInt32(oTextSize.Height + 10);
                    txtInput.ForeColor = Program.oDrawingToolParams.DrawingToolProperties.PrimaryColor;
                    txtInput.Focus();
                    // The panel is two pixels larger than the text box, and the box sits at (1,1),
                    // leaving a one-pixel frame of the panel's colour on every side.
                    pnlTextDialog.Width = txtInput.Width + 2;
                    pnlTextDialog.Height = txtInput.Height + 2;
                    // From here until txtInput_Validated clears the flag, MouseDown, MouseMove and
                    // MouseClick return at once and MouseUp only watches for a click outside the
                    // panel.
                    Program.bTextDialogShowing = true;
                    // set the cursor for the tools
                    SetCursorForTools();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmTools_MouseUp", ex.Message, "frmTools");
                // With debug logging on, a second log line records the stack trace and the current
                // tool type.
                if (Program.bWriteDebugLog)
                {
                    Program.oErrorLog.Write("frmTools_MouseUp stacktrace", ex.StackTrace + "Program.oCurrentTool.GetType()=" + Program.oCurrentTool.GetType(), "frmTools");
                }
            } // try catch
        }
        /// <summary>
        /// Handles mouse pressed move event
        /// </summary>
        private void frmTools_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (Program.bTextDialogShowing)
                    return;
                Point ptPoint = new Point(e.X - Program.oDrawingToolParams.DrawingPictureBox.Left, e.Y - Program.oDrawingToolParams.DrawingPictureBox.Top);
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    cDrawingToolLine oLine = (cDrawingToolLine)Program.oCurrentTool;
                    // Line preview: each move first restores the whole image from the press
                    // snapshot, then draws one line from the press point to the mouse, so only the
                    // newest line remains visible.
                    if (oLine.bDrawing)
                    {
                        // clear previous drawing
                        ClearPreviousDrawing(oLine.oGraphics);
                        // draw the line
                        oLine.oGraphics.DrawLine(oLine.pPen, oLine.ptPoint, ptPoint);
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        // oUndoRect is updated on every move, so after the release it covers the
                        // final line.
                        oLine.delRect = oLine.GetRectangleFromPoints(oLine.ptPoint,ptPoint);
                        oUndoRect = oLine.GetRectangleForUndo(oLine.ptPoint, ptPoint);
                    }
                }// line has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    cDrawingToolRectangle oRect = (cDrawingToolRectangle)Program.oCurrentTool;
                    // The rectangle preview overpaints the previous rectangle with the erase pen
                    // and texture brush instead of restoring the whole image.
                    if (oRect.bDrawing)
                    {
                        // delete the previous rect
                        oRect.DrawRectangle(oRect.delPen, oRect.delBrush);
                        // draw the new rect
                        // set size
                        oRect.rect = oRect.GetRectangleFromPoints(oRect.ptPoint, ptPoint);
                        // draw
                        oRect.DrawRectangle(oRect.outlinePen, oRect.fillBrush);
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();

                        oRect.prevRect = oRect.rect;
                        // get the rectangle for undo
                        oUndoRect = oRect.rect;
                    }
                }// rectangle has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    cDrawingToolEllipse oEllipse = (cDrawingToolEllipse)Program.oCurrentTool;
                    // Same erase-then-draw steps as the rectangle branch, using the ellipse tool's
                    // pens, brushes and rectangle fields.
                    if (oEllipse.bDrawing)
                    {
                        // delete the previous rect
                        oEllipse.DrawRectangle(oEllipse.delPen, oEllipse.delBrush);
                        // draw the new rect
                        // set size
                        oEllipse.rect = oEllipse.GetRectangleFromPoints(oEllipse.ptPoint, ptPoint);
                        // draw
                        oEllipse.DrawRectangle(oEllipse.outlinePen, oEllipse.fillBrush);
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();

                        oEllipse.prevRect = oEllipse.rect;
                        // get the rectangle for undo
                        oUndoRect = oEllipse.rect;
                    }
                }// ellipse has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    cDrawingToolArrow oTool = (cDrawingToolArrow)Program.oCurrentTool;
                    if (oTool.bDrawing)
                    {
                        // clear previous drawing
                        ClearPreviousDrawing(oTool.oGraphics);
                        // The line, and with it the arrowhead, is drawn only when the rectangle
                        // from GetRectangleForUndo has a positive width or height; the restored
                        // snapshot is shown either way.
                        Rectangle rect = oTool.GetRectangleForUndo(oTool.ptPoint, ptPoint);
                        if (rect.Height > 0 || rect.Width > 0)
                        {
                            // draw the line
                            oTool.oGraphics.DrawLine(oTool.pPen, oTool.ptPoint, ptPoint);
                        }// if
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        oTool.delRect = rect;
                        oUndoRect = oTool.GetRectangleForUndo(oTool.ptPoint, ptPoint);
                    }
                }// arrow has been clicked
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    // draw with pencil
                    cDrawingToolPencil oTool = (cDrawingToolPencil)Program.oCurrentTool;

                    Point ptMouse = ptPoint;
                    // Freehand drawing joins the previous mouse position to the current one with a
                    // straight segment on each move, so fast motion produces longer straight
                    // pieces.
                    if (oTool.bDrawing)
                    {
                        oTool.oGraphics.DrawLine(oTool.pPen, oTool.prevPoint, ptMouse);
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        oTool.prevPoint = ptMouse;
                        // process the point for undo
                        oTool.ProcessPointsForUndo(ptPoint);
                    }
                }
                // if the current tool is brush
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    // draw with brush
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;

                    Point ptMouse = ptPoint;
                    // Same segment drawing as the pencil, using the brush or eraser pen made at
                    // the press.
                    if (oTool.bDrawing)
                    {
                        oTool.oGraphics.DrawLine(oTool.pPen, oTool.prevPoint, ptMouse);
                        // invalidate
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        oTool.prevPoint = ptMouse;
                        // process the point for undo
                        oTool.ProcessPointsForUndo(ptPoint);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmTools_MouseMove", ex.Message, "frmTools");
            } // try catch
        }// function

        /// <summary>
        /// Clears the previous drawing using the bitmap stored before drawing
        /// </summary>
        /// <param name="oToolGraphics">Tool's graphics instance</param>
        public void ClearPreviousDrawing(Graphics oToolGraphics)
        {
            try
            {
                // Copies the whole snapshot back over the image at (0,0); this relies on
                // oOldBitMap having been set at the press and matching the image's size.
                Rectangle rectDrawingImage = new Rectangle(0, 0, oOldBitMap.Width, oOldBitMap.Height);
                // A temporary clone of the full snapshot is drawn and disposed straight away,
                // leaving oOldBitMap unchanged for the next move.
                Bitmap oTempBitmap = oOldBitMap.Clone(rectDrawingImage, oOldBitMap.PixelFormat);
                oToolGraphics.DrawImageUnscaledAndClipped(oTempBitmap, rectDrawingImage);
                oTempBitmap.Dispose();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ClearPreviousDrawing", ex.Message, "frmTools");
            } // try catch
        }// function

        /// <summary>
        /// Public way for other code to put the form back to the pointer's transparency colour
        /// without changing the selected tool.
        /// </summary>
        public void MakeClickThrough()
        {
            try
            {
                BackColor = Color.FromArgb(128, 128, 128);
                TransparencyKey = Color.FromArgb(128, 128, 128);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("MakeClickThrough", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Opens a font dialog seeded with txtInput's font and applies the choice to txtInput. The
        /// chosen size lasts only until the next text placement, because frmTools_MouseUp rebuilds
        /// the font with ToolTextHeight as its pixel size.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog oFtD = new FontDialog();
                oFtD.Font = txtInput.Font;
                if (oFtD.ShowDialog() == DialogResult.OK)
                {
                    txtInput.Font = oFtD.Font;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFont_Click", ex.Message, "frmTools");
            }
        }
        /// <summary>
        /// Resizes the text box to fit what has been typed, but only while the text dialog is open,
        /// so clearing the text in txtInput_Validated does not resize it.
        /// </summary>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            try
            {                
                if (Program.bTextDialogShowing)
                {
                    string sText = txtInput.Text;
                    if (String.IsNullOrEmpty(sText))
                    {
                        sText = "W";
                    }
                    // An extra W is measured on top of the text so there is room for the next
                    // character before it is typed. Example: empty text is measured as WW.
                    sText = sText + "W";
                    cDrawingToolText oTool = (cDrawingToolText)Program.oCurrentTool;
                    // GenericTypographic with NoWrap and NoClip measures the string without
                    // wrapping and without the default padding, matching how txtInput_Validated
                    // draws it.
                    StringFormat oFormat = StringFormat.GenericTypographic;                    
                    oTool.oGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    oTool.oGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    oFormat.Trimming = StringTrimming.None;
                    oFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                    // Measurement uses the text tool's Graphics on the image bitmap with
                    // anti-aliasing set, so the size follows how the text renders into the image.
                    SizeF oTextSize = oTool.oGraphics.MeasureString(sText, txtInput.Font, new PointF(0, 0), oFormat);
                    // Width gets a tenth of the measured width as extra room, so a measured 200
                    // gives 220; height gets a fixed 10 pixels.
                    txtInput.Width = Convert.ToInt32(oTextSize.Width + (oTextSize.Width / 10.0));
                    txtInput.Height = Convert.ToInt32(oTextSize.Height + 10);
                    pnlTextDialog.Width = txtInput.Width + 2;
                    pnlTextDialog.Height = txtInput.Height + 2;
                    Cursor.Show();
                }// if textshowing
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("txtInput_TextChanged", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Commits the typed text when txtInput loses focus: it closes the dialog, draws the text
        /// into the image at pTextLocation with the tool's brush, records undo data, and always
        /// disposes the text tool's Graphics.
        /// </summary>
        private void txtInput_Validated(object sender, EventArgs e)
        {
            try
            {
                if (Program.bTextDialogShowing)
                {
                    // The flag is cleared first so the mouse handlers work again and so emptying
                    // txtInput below does not resize the box through TextChanged.
                    Program.bTextDialogShowing = false;
                    pnlTextDialog.Visible = false;
                    // draw the text
                    if (!String.IsNullOrEmpty(txtInput.Text))
                    {
                        // Empty text draws nothing and records no undo entry, though the Graphics
                        // is still disposed.
                        cDrawingToolText oTool = (cDrawingToolText)Program.oCurrentTool;
                        // draw the text
                        // set the variables
                        oTool.oGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        oTool.oGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        StringFormat oFormat = StringFormat.GenericTypographic;

                        oFormat.Trimming = StringTrimming.None;
                        oFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

                        // The text is drawn with the same typographic format used for measuring,
                        // at the image point saved when the box was opened.
                        oTool.oGraphics.DrawString(txtInput.Text, txtInput.Font, oTool.GetBrush(false), pTextLocation, oFormat);
                        // get the rectangle for undo
                        oUndoRect = new Rectangle(pTextLocation, pnlTextDialog.Size);
                        // The undo area set above spans the text location with the panel's current
                        // size, which covers the measured text plus its margins; clearing the box
                        // readies it for the next placement.
                        txtInput.Text = string.Empty;
                        Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                        // now the undo redo information
                        GetUndoData();
                        // set the cursor for the tools
                        SetCursorForTools();
                    }
                    ((cDrawingToolText)Program.oCurrentTool).oGraphics.Dispose();
                }// if bTextshowing
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("txtInput_Validated", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Pops the newest undo entry: saves the current pixels under its rectangle as a redo
        /// entry, paints the saved pre-action pixels back, restores bDrawingCleared from the entry,
        /// then removes and disposes it. With an empty list it only refreshes the buttons and
        /// cursor.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstUndoData != null && lstUndoData.Count > 0)
                {
                    // get the top item
                    cUndoRedoData oLastData = lstUndoData[lstUndoData.Count - 1];
                    // get the current image data for the rect of undo and save to the redo list
                    Rectangle rectTemp = oLastData.Rect;
                    // The rectangle was clamped to the snapshot's bounds by GetUndoData, and the
                    // current image is cloned over that same rectangle.
                    Bitmap oTmpBitmap = Program.oDrawingToolImage.ImageBitmap.Clone(rectTemp, Program.oDrawingToolImage.ImageBitmap.PixelFormat);
                    cUndoRedoData oTmpData = new cUndoRedoData();
                    oTmpData.Rect = rectTemp;
                    // The redo entry carries the flag as it is now, so redoing a clear brings back
                    // the disabled Clear button.
                    oTmpData.DrawingCleared = bDrawingCleared;
                    // The redo entry keeps its own clone, and the temporary clone is disposed
                    // right after.
                    oTmpData.BitmapData = (Bitmap)oTmpBitmap.Clone();
                    lstRedoData.Add(oTmpData);
                    oTmpBitmap.Dispose();
                    oTmpBitmap = null;
                    // get the drawing cleared flag
                    bDrawingCleared = oLastData.DrawingCleared;
                    // now set the bitmap to the old/undo bitmap
                    Graphics oTempGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                    // DrawImageUnscaledAndClipped paints the saved pixels back at their original
                    // position and size without scaling.
                    oTempGraphics.DrawImageUnscaledAndClipped(oLastData.BitmapData, rectTemp);
                    oTempGraphics.Dispose();
                    Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                    // remove this item from the undo list
                    lstUndoData.Remove(oLastData);                    
                    // The entry's bitmap is disposed after removal; the redo entry made above
                    // holds a separate clone.
                    oLastData.BitmapData.Dispose();
                    oLastData.BitmapData = null;
                    oLastData = null;
                }
                // Runs whether or not anything was undone, so the buttons always reflect the
                // lists' current state.
                EnableDisableUndoRedoClear();
                SetCursorForTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnUndo_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Turns oUndoRect into an undo entry: it pads the area by the current tool's pen width,
        /// clamps it to the snapshot, copies those pre-action pixels from oOldBitMap, stores them
        /// with bDrawingCleared and empties the redo stack. Callers must refresh oOldBitMap before
        /// the image changes and set oUndoRect afterwards.
        /// </summary>
        private void GetUndoData()
        {
            Rectangle oTempRectangle = Rectangle.Empty;
            try
            {
                bool bCheckRectangle = false;
                // An empty oUndoRect, which MouseDown sets at each press, means no area changed
                // and nothing is recorded.
                if (oUndoRect != Rectangle.Empty)
                {
                    if ((Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle)
                        || Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse)
                        || Program.oCurrentTool.GetType() == typeof(cDrawingToolText)) && oUndoRect.Height > 0 && oUndoRect.Width > 0)
                    {
                        bCheckRectangle = true;
                    }
                    // if not rectangle, ellipse and text check the rectangle. it might be a single pixel drawing
                    else if (oUndoRect.Height > 0 || oUndoRect.Width > 0)
                    {
                        // This test accepts any area with a positive width or height, so a
                        // horizontal or vertical line, whose rectangle is zero in one direction,
                        // is still recorded.
                        bCheckRectangle = true;
                    }
                }// if checking oUndoRect

                if (oUndoRect != Rectangle.Empty && bCheckRectangle)
                {
                    // Stays 1 for tools without a width, such as the pointer, fill and text.
                    int nPenWidth = 1;
                    // get what was the pen width used
                    if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                    {
                        nPenWidth = Program.oDrawingToolParams.DrawingToolProperties.ToolAllPenWidth;
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                    {
                        nPenWidth = Program.oDrawingToolParams.DrawingToolProperties.ToolAllPenWidth;
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                    {
                        nPenWidth = Program.oDrawingToolParams.DrawingToolProperties.ToolAllPenWidth;
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                    {
                        nPenWidth = Program.oDrawingToolParams.DrawingToolProperties.ToolAllPenWidth;
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                    {
                        // Example: arrow width 8 gives a padding width of 24.
                        nPenWidth = Program.oDrawingToolParams.DrawingToolProperties.ToolArrowPenWidth;
                        nPenWidth = nPenWidth * 3; // the cap on arrow is 3 times the pen width by default
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                    {
                        cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                        if (oTool.oBrushToolType == eBrushToolType.Brush)
                        {
                            nPenWidth = Program.oDrawingToolProperties.ToolAllPenWidth;
                        }
                        else
                        {
                            nPenWidth = Program.oDrawingToolProperties.ToolEraserPenWidth;
                        }
                    }
                    // adjust
                    oTempRectangle = new Rectangle(Convert.ToInt32(oUndoRect.Left - nPenWidth / 2.0) - 1, Convert.ToInt32(oUndoRect.Top - nPenWidth / 2.0) - 1, oUndoRect.Width + nPenWidth + 2, oUndoRect.Height + nPenWidth + 2);
                    // make sure it does not exceed the drawing image boundaries
                    if (oTempRectangle.X < 0)
                    {
                        // Padding subtracts half the pen width plus one pixel at the left and top
                        // and adds the full width plus two to the size: area (10,20,30,40) with
                        // width 4 becomes (7,17,36,46).
                        oTempRectangle.X = 0;
                    }
                    // Convert.ToInt32 rounds halves to the even integer, so left 10 with width 3
                    // gives 8.5, rounded to 8, minus 1, which is 7.
                    if (oTempRectangle.Y < 0)
                    {
                        oTempRectangle.Y = 0;
                    }
                    // Clamping X or Y to 0 keeps the width, so the right and bottom checks trim
                    // any overhang. Example: Clear on a 1280-wide image with width 1 gives X = -1,
                    // clamped to 0, and width 1283, trimmed by 3 to 1280.
                    if ((oTempRectangle.X + oTempRectangle.Width) > oOldBitMap.Width)
                    {
                        int nDiff = oTempRectangle.X + oTempRectangle.Width - oOldBitMap.Width;
                        oTempRectangle.Width = oTempRectangle.Width - nDiff;
                    }
                    // Same trim for the bottom edge: Y 700 with height 40 on a 720-high image
                    // loses 20 rows.
                    if ((oTempRectangle.Y + oTempRectangle.Height) > oOldBitMap.Height)
                    {
                        int nDiff = oTempRectangle.Y + oTempRectangle.Height - oOldBitMap.Height;
                        oTempRectangle.Height = oTempRectangle.Height - nDiff;
                    }
                    // get the bitmap from the old bitmap
                    Bitmap oTemp = oOldBitMap.Clone(oTempRectangle, oOldBitMap.PixelFormat);
                    // save it to the undo structure
                    cUndoRedoData oData = new cUndoRedoData();
                    // The pixels come from the snapshot, not the current image, so the entry holds
                    // what the action overwrote.
                    oData.Rect = oTempRectangle;
                    oData.BitmapData = (Bitmap)oTemp.Clone();
                    // add whether drawingcleared was true for next time
                    oData.DrawingCleared = bDrawingCleared;
                    // Any recorded action ends the cleared state and enables Clear again;
                    // btnClear_Click sets the flag again after its own call.
                    bDrawingCleared = false;
                    lstUndoData.Add(oData);
                    oTemp.Dispose();
                    oTemp = null;
                    // now clear the redo list
                    if (lstRedoData != null && lstRedoData.Count > 0)
                    {
                        // After a new action is recorded the redo entries no longer apply to the
                        // image, so each one's bitmap is disposed, ignoring disposal errors,
                        // before the list is emptied.
                        for (int nCounter = 0; nCounter < lstRedoData.Count; nCounter++)
                        {
                            cUndoRedoData oUndoRedoData = lstRedoData[nCounter];
                            if (oUndoRedoData.BitmapData != null)
                            {
                                try
                                {
                                    oUndoRedoData.BitmapData.Dispose();
                                }
                                catch (Exception)
                                {
                                }
                                oUndoRedoData.BitmapData = null;
                                oUndoRedoData = null;
                            }
                        }
                        lstRedoData.Clear();
                    }// if
                }// if oUndoRect != Rectangle.Empty && bCheckRectangle
                // Runs even when nothing was recorded, keeping the button states in step with the
                // lists.
                EnableDisableUndoRedoClear();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("GetUndoData", ex.Message, "frmTools");
                // With debug logging on, the padded rectangle's size and position are logged with
                // the stack trace.
                if (Program.bWriteDebugLog)
                {
                    Program.oErrorLog.Write("GetUndoData stacktrace", ex.StackTrace + "oTempRectangle width=" + oTempRectangle.Width + "oTempRectangle height=" + oTempRectangle.Height + "oTempRectangle left=" + oTempRectangle.Left + "oTempRectangle top=" + oTempRectangle.Top, "frmTools");
                }
            }
        }

        /// <summary>
        /// Mirror of btnUndo_Click: pops the newest redo entry, saves the current pixels under it
        /// as a new undo entry, paints the redo pixels back, restores bDrawingCleared from the
        /// entry and disposes it.
        /// </summary>
        private void btnRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstRedoData.Count > 0)
                {
                    // get the top item
                    cUndoRedoData oLastData = lstRedoData[lstRedoData.Count - 1];
                    // get the current image data for the rect of redo and save to the undo list
                    Rectangle rectTemp = oLastData.Rect;
                    Bitmap oTmpBitmap = Program.oDrawingToolImage.ImageBitmap.Clone(rectTemp, Program.oDrawingToolImage.ImageBitmap.PixelFormat);
                    cUndoRedoData oTmpData = new cUndoRedoData();
                    oTmpData.Rect = rectTemp;
                    oTmpData.BitmapData = (Bitmap)oTmpBitmap.Clone();
                    oTmpData.DrawingCleared = bDrawingCleared;
                    // Adding straight to the undo list bypasses GetUndoData, so the remaining redo
                    // entries survive and can be redone in turn.
                    lstUndoData.Add(oTmpData);
                    oTmpBitmap.Dispose();
                    oTmpBitmap = null;
                    // get the drawing cleared flag
                    bDrawingCleared = oLastData.DrawingCleared;
                    // now set the bitmap to the redo bitmap
                    Graphics oTempGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                    oTempGraphics.DrawImageUnscaledAndClipped(oLastData.BitmapData, rectTemp);
                    oTempGraphics.Dispose();
                    Program.oDrawingToolParams.DrawingPictureBox.Invalidate();

                    // remove this item from the redo list
                    lstRedoData.Remove(oLastData);                    
                    // The popped entry's bitmap is released once its pixels are back in the image;
                    // the new undo entry holds its own clone.
                    oLastData.BitmapData.Dispose();
                    oLastData.BitmapData = null;
                    oLastData = null;
                }
                // Rechecks the lists so Redo disables itself once the last entry is used.
                EnableDisableUndoRedoClear();
                SetCursorForTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRedo_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Derives the button states from the lists: Redo needs a redo entry, Undo needs an undo
        /// entry, and Clear needs an undo entry with bDrawingCleared false. A null list counts as
        /// empty.
        /// </summary>
        private void EnableDisableUndoRedoClear()
        {
            try
            {
                if (lstRedoData != null && lstRedoData.Count > 0)
                {
                    btnRedo.Enabled = true;
                }
                else
                {
                    btnRedo.Enabled = false;
                }
                // checkfor undodata
                if (lstUndoData != null && lstUndoData.Count > 0)
                {
                    btnUndo.Enabled = true;
                    btnClear.Enabled = true;
                    // Right after a clear, Clear stays disabled even though an undo entry exists.
                    if (bDrawingCleared)
                    {
                        btnClear.Enabled = false;
                    }
                }
                else
                {
                    btnUndo.Enabled = false;
                    btnClear.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("EnableDisableUndoRedoClear", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Each width button's extra painting draws a white bar whose height is the fixed number in
        /// the handler's name; the actual preset for the current tool appears only in the tooltip.
        /// </summary>
        private void btnPenWidth2_PaintAdditional(object sender, PaintEventArgs e)
        {
            try
            {
                DrawWidthRectangle(2, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth2_PaintAdditional", ex.Message, "frmTools");
            }
        }

        private void btnPenWidth4_PaintAdditional(object sender, PaintEventArgs e)
        {    
            try
            {
                DrawWidthRectangle(4, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth4_PaintAdditional", ex.Message, "frmTools");
            }
        }

        private void btnPenWidth8_PaintAdditional(object sender, PaintEventArgs e)
        {
            try
            {
                DrawWidthRectangle(8, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth8_PaintAdditional", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Draws an 18-pixel-wide white bar centred in a 28 by 24 button. Example: height 2 gives
        /// top (24 - 2) / 2 = 11 and left (28 - 18) / 2 = 5; height 8 gives top 8.
        /// </summary>
        private void DrawWidthRectangle(int nTempWidth, PaintEventArgs e)
        {  
            try
            {
                int nButtonHeight = 24;
                int nButtonWidth = 28;
                int nRectWidth = 18;
                int nRectHeight = nTempWidth;
                int nTop = Convert.ToInt32((nButtonHeight - nRectHeight) / 2.0);
                int nLeft = Convert.ToInt32((nButtonWidth - nRectWidth) / 2.0);
                Rectangle oTempRect = new Rectangle(nLeft, nTop, nRectWidth, nRectHeight);
                e.Graphics.FillRectangle(Brushes.White, oTempRect);                
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawWidthRectangle", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Passes a press on the header image to Program.DragWindow with the toolbar panel's handle
        /// rather than the form's.
        /// </summary>
        private void picHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FastScreenRecorder.Program.DragWindow(pnlTools.Handle, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("picHeader_MouseDown", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Handles user edits of the width box: the value goes to the current tool's setting and
        /// all three preset buttons lose their selected look, even when the value equals a preset.
        /// Changes made by code are skipped through bIgnoreNUDValueChange.
        /// </summary>
        private void nudPenWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIgnoreNUDValueChange)
                    return;
                int nValue = Convert.ToInt32(nudPenWidth.Value);
                UpdatePenWidth(nValue);
                // deselect the width buttons
                btnPenWidth4.NormalImage = null;
                // Each button is refreshed right away so the deselection shows before the next
                // paint cycle.
                btnPenWidth4.Refresh();
                btnPenWidth2.NormalImage = null;
                btnPenWidth2.Refresh();
                btnPenWidth8.NormalImage = null;
                btnPenWidth8.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("nudPenWidth_ValueChanged", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Picks the first preset for the current tool family: 2 for line, rectangle, ellipse,
        /// pencil and brush, 8 for the arrow, 8 for the eraser and 12 for text.
        /// </summary>
        private void btnPenWidth2_Click(object sender, EventArgs e)
        {
            try
            {
                int nWidth = nPenAllWidth1;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    nWidth = nPenArrowWidth1;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oBrush = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oBrush.oBrushToolType != eBrushToolType.Brush)
                    {
                        nWidth = nPenEraserWidth1;
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    nWidth = nPenTextWidth1;
                }
                // The box is updated under the ignore flag so its ValueChanged handler does not
                // undo the selection, and UpdatePenWidth is then called directly to store and save
                // the width.
                bIgnoreNUDValueChange = true;
                this.nudPenWidth.Value = nWidth;
                System.Windows.Forms.Application.DoEvents();
                bIgnoreNUDValueChange = false;
                
                UpdatePenWidth(nWidth);
                // Marks this preset as selected and clears the other two, keeping exactly one
                // preset marked.
                btnPenWidth2.NormalImage = btnPenWidth2.HoverImage;
                btnPenWidth2.Refresh();
                btnPenWidth4.NormalImage = null;
                btnPenWidth4.Refresh();
                btnPenWidth8.NormalImage = null;
                btnPenWidth8.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth2_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Second preset: 4, with 12 for the arrow, 12 for the eraser and 16 for text; otherwise
        /// the same steps as btnPenWidth2_Click.
        /// </summary>
        private void btnPenWidth4_Click(object sender, EventArgs e)
        {
            try
            {
                int nWidth = nPenAllWidth2;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    nWidth = nPenArrowWidth2;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oBrush = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oBrush.oBrushToolType != eBrushToolType.Brush)
                    {
                        nWidth = nPenEraserWidth2;
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    nWidth = nPenTextWidth2;
                }
                bIgnoreNUDValueChange = true;
                this.nudPenWidth.Value = nWidth;
                System.Windows.Forms.Application.DoEvents();
                bIgnoreNUDValueChange = false;
                UpdatePenWidth(nWidth);
                btnPenWidth4.NormalImage = btnPenWidth4.HoverImage;
                btnPenWidth4.Refresh();
                btnPenWidth2.NormalImage = null;
                btnPenWidth2.Refresh();
                btnPenWidth8.NormalImage = null;
                btnPenWidth8.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth4_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Third preset: 8, with 16 for the arrow, 16 for the eraser and 20 for text; otherwise the
        /// same steps as btnPenWidth2_Click.
        /// </summary>
        private void btnPenWidth8_Click(object sender, EventArgs e)
        {
            try
            {
                int nWidth = nPenAllWidth3;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    nWidth = nPenArrowWidth3;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oBrush = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oBrush.oBrushToolType != eBrushToolType.Brush)
                    {
                        nWidth = nPenEraserWidth3;
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    nWidth = nPenTextWidth3;
                }
                bIgnoreNUDValueChange = true;
                this.nudPenWidth.Value = nWidth;
                System.Windows.Forms.Application.DoEvents();
                bIgnoreNUDValueChange = false;
                UpdatePenWidth(nWidth);
                btnPenWidth8.NormalImage = btnPenWidth8.HoverImage;
                btnPenWidth8.Refresh();
                btnPenWidth4.NormalImage = null;
                btnPenWidth4.Refresh();
                btnPenWidth2.NormalImage = null;
                btnPenWidth2.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenWidth8_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Stores a width in the setting the current tool reads: line, rectangle, ellipse, pencil
        /// and brush share ToolAllPenWidth, while the arrow, eraser and text each have their own;
        /// with other tools nothing changes. Settings are saved on every call and the tool's cursor
        /// is applied again.
        /// </summary>
        private void UpdatePenWidth(int nTempWidth)
        {
            try
            {
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    Program.oDrawingToolProperties.ToolAllPenWidth = nTempWidth;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    Program.oDrawingToolProperties.ToolAllPenWidth = nTempWidth;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    Program.oDrawingToolProperties.ToolAllPenWidth = nTempWidth;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    Program.oDrawingToolProperties.ToolArrowPenWidth = nTempWidth;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    Program.oDrawingToolProperties.ToolAllPenWidth = nTempWidth;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    // Brush and eraser share one class, so the mode decides which of the two
                    // settings receives the width.
                    cDrawingToolBrush oBrush = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oBrush.oBrushToolType == eBrushToolType.Brush)
                    {
                        Program.oDrawingToolProperties.ToolAllPenWidth = nTempWidth;
                    }
                    else
                    {
                        Program.oDrawingToolProperties.ToolEraserPenWidth = nTempWidth;
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    // For text the value is the pixel height used for the next text box's font.
                    Program.oDrawingToolProperties.ToolTextHeight = nTempWidth;
                }
                Program.oDrawingToolProperties.SaveSettings();
                SetCursorForTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UpdatePenWidth", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Fills the whole image with SecondaryColor as one undoable action: snapshot, full-image
        /// undo area, fill, then GetUndoData stores the full pre-clear image. bDrawingCleared is
        /// set only after GetUndoData, because that call resets the flag.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // store old bitmap
                if (oOldBitMap != null)
                {
                    oOldBitMap.Dispose();
                }
                // The snapshot must come before the fill so the undo entry holds the drawing as it
                // was.
                oOldBitMap = (Bitmap)Program.oDrawingToolImage.ImageBitmap.Clone();
                // fill the main image with the background color
                Rectangle rectDrawingImage = new Rectangle(0, 0, oOldBitMap.Width, oOldBitMap.Height);
                // The undo area is the full image; GetUndoData's padding is trimmed back to the
                // image size by its clamping.
                oUndoRect = rectDrawingImage;
                // create a bitmap filled with the background color
                Bitmap oTempBitmap = new Bitmap(rectDrawingImage.Width, rectDrawingImage.Height);
                Graphics oTempGraphics = Graphics.FromImage(oTempBitmap);
                // A separate bitmap cleared to SecondaryColor is drawn over the image, covering
                // every pixel.
                oTempGraphics.Clear(Program.oDrawingToolProperties.SecondaryColor);
                Graphics oGraphics = Graphics.FromImage(Program.oDrawingToolImage.ImageBitmap);
                oGraphics.DrawImageUnscaledAndClipped(oTempBitmap, rectDrawingImage);
                oGraphics.Dispose();
                Program.oDrawingToolParams.DrawingPictureBox.Invalidate();
                oTempBitmap.Dispose();
                oTempBitmap = null;
                oTempGraphics.Dispose();
                oTempGraphics = null;
                // get the undo data
                GetUndoData();
                // this is to make sure that if I press undo, the drawing is restored(the cleared version is only stored, not actual one)
                bDrawingCleared = true;
                // Called again after the flag is set, which disables Clear until the next recorded
                // action or an undo.
                EnableDisableUndoRedoClear();
                SetCursorForTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnClear_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Lays out the options area for the current tool and marks its preset width: the eraser
        /// gets width controls but no colour button, the fill gets only the colour button, and
        /// other tools get both. Undo, redo and clear are then stacked below the second divider,
        /// and the panel height follows.
        /// </summary>
        private void DrawingToolsOptionsShow()
        {
            try
            {
                // Default divider position, below a colour button at 394.
                int nDivider2Top = 422;
                this.picDividerTools.Visible = true;
                Boolean bEraser = false;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oTool.oBrushToolType == eBrushToolType.Eraser)
                    {
                        bEraser = true;
                    }
                }
                // deselect the width buttons
                btnPenWidth4.NormalImage = null;
                btnPenWidth2.NormalImage = null;
                btnPenWidth8.NormalImage = null;
                int nPresetWidth1 = nPenAllWidth1;
                int nPresetWidth2 = nPenAllWidth2;
                int nPresetWidth3 = nPenAllWidth3;
                // Starts as the shared width and is replaced for the eraser, arrow and text so it
                // is compared with the matching row of presets.
                int nCurrentWidth = Program.oDrawingToolProperties.ToolAllPenWidth;
                Boolean bShowWidths = false;
                if (bEraser)
                {
                    this.btnPenWidth2.Visible = true;
                    this.btnPenWidth4.Visible = true;
                    this.btnPenWidth8.Visible = true;
                    this.nudPenWidth.Visible = true;
                    this.btnPenColorChange.Visible = false;
                    nDivider2Top = 394;
                    nPresetWidth1 = nPenEraserWidth1;
                    nPresetWidth2 = nPenEraserWidth2;
                    nPresetWidth3 = nPenEraserWidth3;
                    nCurrentWidth = Program.oDrawingToolProperties.ToolEraserPenWidth;
                    bShowWidths = true;
                }
                else if(Program.oCurrentTool.GetType() != typeof(cDrawingToolFill))
                {
                    this.btnPenWidth2.Visible = true;
                    this.btnPenWidth4.Visible = true;
                    this.btnPenWidth8.Visible = true;
                    this.nudPenWidth.Visible = true;
                    this.btnPenColorChange.Visible = true;
                    // The colour button sits below the width box at 394; the fill moves it up to
                    // 282 because the width controls are hidden.
                    this.btnPenColorChange.Top = 394;
                    if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                    {
                        nPresetWidth1 = nPenArrowWidth1;
                        nPresetWidth2 = nPenArrowWidth2;
                        nPresetWidth3 = nPenArrowWidth3;
                        nCurrentWidth = Program.oDrawingToolProperties.ToolArrowPenWidth;
                    }
                    else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                    {
                        nPresetWidth1 = nPenTextWidth1;
                        nPresetWidth2 = nPenTextWidth2;
                        nPresetWidth3 = nPenTextWidth3;
                        nCurrentWidth = Program.oDrawingToolProperties.ToolTextHeight;
                    }
                    bShowWidths = true;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolFill))
                {
                    this.btnPenWidth2.Visible = false;
                    this.btnPenWidth4.Visible = false;
                    this.btnPenWidth8.Visible = false;
                    this.nudPenWidth.Visible = false;
                    this.btnPenColorChange.Visible = true;
                    // With no width controls the divider moves up to 310, just below the colour
                    // button at 282.
                    nDivider2Top = 310;
                    this.btnPenColorChange.Top = 282;
                }
                // Everything below the divider is stacked from it: undo 6 pixels lower, then redo,
                // clear and the panel bottom each 28 further. Example: 422 gives undo 428, redo
                // 456, clear 484 and height 512; the eraser's 394 gives height 484 and the fill's
                // 310 gives 400.
                picDividerTools2.Top = nDivider2Top;
                btnUndo.Top = picDividerTools2.Top + 6;
                btnRedo.Top = btnUndo.Top + 28;
                btnClear.Top = btnRedo.Top + 28;
                pnlTools.Height = btnClear.Top + 28;
                // select the proper button
                btnPointer.NormalImage = null;
                btnPointer.Refresh();
                // A width matching none of the presets, such as one typed into nudPenWidth, leaves
                // all three buttons unmarked; the tooltips always show the current tool's preset
                // values.
                if (bShowWidths)
                {
                    if (nCurrentWidth == nPresetWidth1)
                    {
                        btnPenWidth2.NormalImage = btnPenWidth2.HoverImage;
                    }
                    else if (nCurrentWidth == nPresetWidth2)
                    {
                        btnPenWidth4.NormalImage = btnPenWidth4.HoverImage;
                    }
                    else if (nCurrentWidth == nPresetWidth3)
                    {
                        btnPenWidth8.NormalImage = btnPenWidth8.HoverImage;
                    }
                    // set tooltip
                    this.toolTip1.SetToolTip(btnPenWidth2, "Width " + nPresetWidth1);
                    this.toolTip1.SetToolTip(btnPenWidth4, "Width " + nPresetWidth2);
                    this.toolTip1.SetToolTip(btnPenWidth8, "Width " + nPresetWidth3);
                    // draw the button
                    this.btnPenWidth2.Refresh();
                    this.btnPenWidth4.Refresh();
                    this.btnPenWidth8.Refresh();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawingToolsOptionsShow", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Collapses to the layout with no tool options, hard-coding the spacing
        /// DrawingToolsOptionsShow computes for a divider at 276: undo 282, redo 310, clear 338 and
        /// height 366.
        /// </summary>
        private void DrawingToolsOptionsHide()
        {
            try
            {
                this.picDividerTools.Visible = false;
                this.btnPenWidth2.Visible = false;
                this.btnPenWidth4.Visible = false;
                this.btnPenWidth8.Visible = false;
                this.nudPenWidth.Visible = false;
                this.btnPenColorChange.Visible = false;
                this.picDividerTools2.Top = 276;
                this.btnUndo.Top = 282;
                this.btnRedo.Top = 310;
                this.btnClear.Top = 338;
                this.pnlTools.Height = 366;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawingToolsOptionsHide", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Sets the NormalImage of the button for the current tool: null shows it unselected, its
        /// hover image shows it selected. The button is chosen from Program.oCurrentTool, so
        /// callers pass null before replacing the tool and the hover image after. A tool type with
        /// no button leaves bTemp null, and the resulting exception is logged.
        /// </summary>
        private void SelectUnSelectToolButton(Image imgTemp)
        {
            try
            {
                // select the proper button
                Button3State bTemp = null;
                if (Program.oCurrentTool.GetType() == typeof(cDrawingToolLine))
                {
                    bTemp = btnLine;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolRectangle))
                {
                    bTemp = btnRectangle;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolEllipse))
                {
                    bTemp = btnEllipse;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolArrow))
                {
                    bTemp = btnArrow;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPencil))
                {
                    bTemp = btnPencil;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolBrush))
                {
                    cDrawingToolBrush oTool = (cDrawingToolBrush)Program.oCurrentTool;
                    if (oTool.oBrushToolType == eBrushToolType.Brush)
                    {
                        bTemp = btnBrush;
                    }
                    else
                    {
                        bTemp = btnErase;
                    }
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolText))
                {
                    bTemp = btnText;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolFill))
                {
                    bTemp = btnFill;
                }
                else if (Program.oCurrentTool.GetType() == typeof(cDrawingToolPointer))
                {
                    bTemp = btnPointer;
                }

                bTemp.NormalImage = imgTemp;
                bTemp.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SelectUnSelectToolButton", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Opens cCustomColorDialog with full custom colour editing allowed; on OK the colour
        /// becomes PrimaryColor for every tool and is saved, while Cancel leaves it unchanged.
        /// </summary>
        private void btnPenColorChange_Click(object sender, EventArgs e)
        {
            try
            {
                cCustomColorDialog oCD = new cCustomColorDialog();
                oCD.AllowFullOpen = true;
                if (oCD.ShowDialog(this) == DialogResult.OK)
                {
                    Program.oDrawingToolProperties.PrimaryColor = oCD.Color;
                    Program.oDrawingToolProperties.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenColorChange_Click", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Paints the current PrimaryColor as a 16-pixel square with a white border, centred in the
        /// 28 by 24 button at left 6 and top 4.
        /// </summary>
        private void btnPenColorChange_PaintAdditional(object sender, PaintEventArgs e)
        {            
            try
            {
                int nButtonHeight = 24;
                int nButtonWidth = 28;
                int nRectWidth = 16;
                int nRectHeight = 16;
                int nTop = Convert.ToInt32((nButtonHeight - nRectHeight) / 2.0);
                int nLeft = Convert.ToInt32((nButtonWidth - nRectWidth) / 2.0);
                Rectangle oTempRect = new Rectangle(nLeft, nTop, nRectWidth, nRectHeight);
                // The brush and pen are made per paint and released by the using statements.
                using (SolidBrush oBrush = new System.Drawing.SolidBrush(Program.oDrawingToolProperties.PrimaryColor))
                    e.Graphics.FillRectangle(oBrush, oTempRect);
                using (Pen oPen = new Pen(Color.White, 1))
                    e.Graphics.DrawRectangle(oPen, oTempRect);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPenColorChange_PaintAdditional", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Toolbar buttons use the arrow cursor, so leaving the panel puts the current tool's
        /// cursor back on the form.
        /// </summary>
        private void pnlTools_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                SetCursorForTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("pnlTools_MouseLeave", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Applies the current tool's cursor, or the arrow when it has none, to both the form and
        /// Cursor.Current, pumps messages and makes sure the cursor is visible. It is called after
        /// actions and width changes so the drawing cursor returns after toolbar use.
        /// </summary>
        private void SetCursorForTools()
        {
            try
            {
                if (Program.oCurrentTool.CurrentCursor != null)
                {
                    this.Cursor = Program.oCurrentTool.CurrentCursor;
                    Cursor.Current = Program.oCurrentTool.CurrentCursor;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                    Cursor.Current = Cursors.Arrow;
                }
                // Pumping messages here lets the cursor change take effect before Cursor.Show
                // runs.
                System.Windows.Forms.Application.DoEvents();
                Cursor.Show();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetCursorForTools", ex.Message, "frmTools");
            }
        }

        /// <summary>
        /// Program.ExcludeFromCapture receives the window handle as soon as it exists, before the
        /// form is loaded or shown.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Program.ExcludeFromCapture(Handle);
        }

        /// <summary>
        /// Standard disposal of the component container, which owns toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates border settings with no borders
        /// </summary>
        private BorderSettings CreateEmptyBorderSettings()
        {
            // A new instance is made on every call, so no two button states share one settings
            // object.
            BorderSettings oSettings = new BorderSettings();
            oSettings.BottomBorderColor = Color.Empty;
            oSettings.BottomBorderWidth = 0;
            oSettings.LeftBorderColor = Color.Empty;
            oSettings.LeftBorderWidth = 0;
            oSettings.RightBorderColor = Color.Empty;
            oSettings.RightBorderWidth = 0;
            oSettings.TopBorderColor = Color.Empty;
            oSettings.TopBorderWidth = 0;
            return oSettings;
        }

        /// <summary>
        /// Sets the properties shared by all the toolbar buttons
        /// </summary>
        private void SetButtonDefaults(Button3State btnTemp)
        {
            // Gives every state of the button an empty border and no extra font, colour or image,
            // leaving only what the caller sets afterwards.
            btnTemp.ControlId = 0;
            btnTemp.DisabledBackColor = Color.Empty;
            btnTemp.DisabledBorderSettings = CreateEmptyBorderSettings();
            btnTemp.DisabledFont = null;
            btnTemp.DisabledForecolor = Color.Empty;
            btnTemp.DisabledImage = null;
            btnTemp.DownBackColor = Color.Empty;
            btnTemp.DownBorderSettings = CreateEmptyBorderSettings();
            btnTemp.DownFont = null;
            btnTemp.DownForecolor = Color.Empty;
            btnTemp.DownImage = null;
            btnTemp.HoverBackColor = Color.Empty;
            btnTemp.HoverBorderSettings = CreateEmptyBorderSettings();
            btnTemp.HoverFont = null;
            btnTemp.HoverForecolor = Color.Empty;
            btnTemp.LeftDisabledImage = null;
            btnTemp.LeftDownImage = null;
            btnTemp.LeftHoverImage = null;
            btnTemp.LeftNormalImage = null;
            btnTemp.NormalBorderSettings = CreateEmptyBorderSettings();
            btnTemp.NormalImage = null;
            btnTemp.ResizableButton = false;
            btnTemp.RightDisabledImage = null;
            btnTemp.RightDownImage = null;
            btnTemp.RightHoverImage = null;
            btnTemp.RightNormalImage = null;
            btnTemp.TextHeight = 0f;
            btnTemp.TextLeft = 0f;
            btnTemp.TextTop = 0f;
            btnTemp.TextWidth = 0f;
            btnTemp.ThreePartImage = false;
            btnTemp.UseColorTransition = false;
            btnTemp.UseCompatibleTextRendering = true;
            btnTemp.UseDefaultAppearance = false;
            btnTemp.UseTextHeight = false;
            btnTemp.UseTextLeft = false;
            btnTemp.UseTextTop = false;
            btnTemp.UseTextWidth = false;
            btnTemp.WrapText = false;
        }

        /// <summary>
        /// Sets up a 28x24 toolbar button at the given top position
        /// </summary>
        private void SetToolbarButton(Button3State btnTemp, string sName, int nTop, int nTabIndex)
        {
            SetButtonDefaults(btnTemp);
            btnTemp.BackColor = Color.FromArgb(37, 44, 52);
            btnTemp.Cursor = Cursors.Arrow;
            // This shared hover image also serves as the selected look when copied into
            // NormalImage.
            btnTemp.HoverImage = FastScreenRecorder.Properties.Resources.dt_hover;
            btnTemp.Location = new Point(3, nTop);
            btnTemp.Name = sName;
            btnTemp.Size = new Size(28, 24);
            btnTemp.TabIndex = nTabIndex;
            btnTemp.UseVisualStyleBackColor = false;
        }

        /// <summary>
        /// Builds the form's controls in code: a 34 by 512 toolbar panel at (15,15) holding the
        /// tool, width, colour and history buttons, and a hidden text panel holding txtInput. The
        /// form is borderless, double-buffered, kept out of the taskbar, and receives the mouse
        /// events that drive drawing. nudPenWidth allows 0 to 50; txtInput is multi-line without
        /// wrapping, and its background matches the drawing tools' transparency key, so the view
        /// shows through behind the typed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlTools = new Panel();
            this.btnClear = new Button3State();
            this.picDividerTools2 = new PictureBox();
            this.picHeader = new PictureBox();
            this.nudPenWidth = new NumericUpDown();
            this.btnPenColorChange = new Button3State();
            this.btnPenWidth8 = new Button3State();
            this.btnPenWidth4 = new Button3State();
            this.btnPenWidth2 = new Button3State();
            this.picDividerTools = new PictureBox();
            this.btnArrow = new Button3State();
            this.btnRedo = new Button3State();
            this.btnUndo = new Button3State();
            this.btnErase = new Button3State();
            this.btnFill = new Button3State();
            this.btnText = new Button3State();
            this.btnBrush = new Button3State();
            this.btnEllipse = new Button3State();
            this.btnRectangle = new Button3State();
            this.btnPencil = new Button3State();
            this.btnLine = new Button3State();
            this.btnPointer = new Button3State();
            this.lblHeader = new Label();
            this.pnlToolsBackColor = new Label();
            this.txtInput = new TextBox();
            this.pnlTextDialog = new Panel();
            this.toolTip1 = new ToolTip(this.components);
            this.pnlTools.SuspendLayout();
            ((ISupportInitialize)this.picDividerTools2).BeginInit();
            ((ISupportInitialize)this.picHeader).BeginInit();
            ((ISupportInitialize)this.nudPenWidth).BeginInit();
            ((ISupportInitialize)this.picDividerTools).BeginInit();
            this.pnlTextDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.BackColor = Color.Transparent;
            this.pnlTools.Controls.Add(this.btnClear);
            this.pnlTools.Controls.Add(this.picDividerTools2);
            this.pnlTools.Controls.Add(this.picHeader);
            this.pnlTools.Controls.Add(this.nudPenWidth);
            this.pnlTools.Controls.Add(this.btnPenColorChange);
            this.pnlTools.Controls.Add(this.btnPenWidth8);
            this.pnlTools.Controls.Add(this.btnPenWidth4);
            this.pnlTools.Controls.Add(this.btnPenWidth2);
            this.pnlTools.Controls.Add(this.picDividerTools);
            this.pnlTools.Controls.Add(this.btnArrow);
            this.pnlTools.Controls.Add(this.btnRedo);
            this.pnlTools.Controls.Add(this.btnUndo);
            this.pnlTools.Controls.Add(this.btnErase);
            this.pnlTools.Controls.Add(this.btnFill);
            this.pnlTools.Controls.Add(this.btnText);
            this.pnlTools.Controls.Add(this.btnBrush);
            this.pnlTools.Controls.Add(this.btnEllipse);
            this.pnlTools.Controls.Add(this.btnRectangle);
            this.pnlTools.Controls.Add(this.btnPencil);
            this.pnlTools.Controls.Add(this.btnLine);
            this.pnlTools.Controls.Add(this.btnPointer);
            this.pnlTools.Controls.Add(this.lblHeader);
            this.pnlTools.Controls.Add(this.pnlToolsBackColor);
            this.pnlTools.Location = new Point(15, 15);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new Size(34, 512);
            this.pnlTools.TabIndex = 75;
            this.pnlTools.MouseLeave += new EventHandler(this.pnlTools_MouseLeave);
            // 
            // btnClear
            // 
            SetToolbarButton(this.btnClear, "btnClear", 484, 20);
            this.btnClear.Enabled = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // picDividerTools2
            // 
            this.picDividerTools2.BackgroundImage = FastScreenRecorder.Properties.Resources.dt_devider;
            this.picDividerTools2.Location = new Point(2, 422);
            this.picDividerTools2.Name = "picDividerTools2";
            this.picDividerTools2.Size = new Size(30, 2);
            this.picDividerTools2.TabIndex = 19;
            this.picDividerTools2.TabStop = false;
            // 
            // picHeader
            // 
            this.picHeader.BackColor = Color.Transparent;
            this.picHeader.Cursor = Cursors.Arrow;
            this.picHeader.Image = FastScreenRecorder.Properties.Resources.move_tool;
            this.picHeader.Location = new Point(0, 0);
            this.picHeader.Name = "picHeader";
            this.picHeader.Size = new Size(34, 22);
            this.picHeader.TabIndex = 18;
            this.picHeader.TabStop = false;
            this.picHeader.MouseDown += new MouseEventHandler(this.picHeader_MouseDown);
            // 
            // nudPenWidth
            // 
            this.nudPenWidth.BackColor = Color.FromArgb(37, 44, 52);
            this.nudPenWidth.BorderStyle = BorderStyle.None;
            this.nudPenWidth.Cursor = Cursors.Arrow;
            this.nudPenWidth.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.nudPenWidth.ForeColor = Color.White;
            this.nudPenWidth.Location = new Point(1, 366);
            this.nudPenWidth.Maximum = 50;
            this.nudPenWidth.Name = "nudPenWidth";
            this.nudPenWidth.Size = new Size(32, 21);
            this.nudPenWidth.TabIndex = 17;
            this.nudPenWidth.TextAlign = HorizontalAlignment.Center;
            this.nudPenWidth.Value = 50;
            this.nudPenWidth.ValueChanged += new EventHandler(this.nudPenWidth_ValueChanged);
            // 
            // btnPenColorChange
            // 
            SetToolbarButton(this.btnPenColorChange, "btnPenColorChange", 394, 16);
            this.btnPenColorChange.NormalImage = FastScreenRecorder.Properties.Resources.dt_hover;
            this.btnPenColorChange.Click += new EventHandler(this.btnPenColorChange_Click);
            this.btnPenColorChange.PaintAdditional += new Button3State.delPaintAdditional(this.btnPenColorChange_PaintAdditional);
            // 
            // btnPenWidth8
            // 
            SetToolbarButton(this.btnPenWidth8, "btnPenWidth8", 338, 15);
            this.btnPenWidth8.Click += new EventHandler(this.btnPenWidth8_Click);
            this.btnPenWidth8.PaintAdditional += new Button3State.delPaintAdditional(this.btnPenWidth8_PaintAdditional);
            // 
            // btnPenWidth4
            // 
            SetToolbarButton(this.btnPenWidth4, "btnPenWidth4", 310, 14);
            this.btnPenWidth4.Click += new EventHandler(this.btnPenWidth4_Click);
            this.btnPenWidth4.PaintAdditional += new Button3State.delPaintAdditional(this.btnPenWidth4_PaintAdditional);
            // 
            // btnPenWidth2
            // 
            SetToolbarButton(this.btnPenWidth2, "btnPenWidth2", 282, 13);
            this.btnPenWidth2.Click += new EventHandler(this.btnPenWidth2_Click);
            this.btnPenWidth2.PaintAdditional += new Button3State.delPaintAdditional(this.btnPenWidth2_PaintAdditional);
            // 
            // picDividerTools
            // 
            this.picDividerTools.BackgroundImage = FastScreenRecorder.Properties.Resources.dt_devider;
            this.picDividerTools.Location = new Point(2, 276);
            this.picDividerTools.Name = "picDividerTools";
            this.picDividerTools.Size = new Size(30, 2);
            this.picDividerTools.TabIndex = 12;
            this.picDividerTools.TabStop = false;
            // 
            // btnArrow
            // 
            SetToolbarButton(this.btnArrow, "btnArrow", 80, 11);
            this.btnArrow.Click += new EventHandler(this.btnArrow_Click);
            // 
            // btnRedo
            // 
            SetToolbarButton(this.btnRedo, "btnRedo", 456, 10);
            this.btnRedo.Enabled = false;
            this.btnRedo.Click += new EventHandler(this.btnRedo_Click);
            // 
            // btnUndo
            // 
            SetToolbarButton(this.btnUndo, "btnUndo", 428, 9);
            this.btnUndo.Enabled = false;
            this.btnUndo.Click += new EventHandler(this.btnUndo_Click);
            // 
            // btnErase
            // 
            SetToolbarButton(this.btnErase, "btnErase", 248, 8);
            this.btnErase.Click += new EventHandler(this.btnErase_Click);
            // 
            // btnFill
            // 
            SetToolbarButton(this.btnFill, "btnFill", 220, 7);
            this.btnFill.Click += new EventHandler(this.btnFill_Click);
            // 
            // btnText
            // 
            SetToolbarButton(this.btnText, "btnText", 192, 6);
            this.btnText.Click += new EventHandler(this.btnText_Click);
            // 
            // btnBrush
            // 
            SetToolbarButton(this.btnBrush, "btnBrush", 108, 5);
            this.btnBrush.Click += new EventHandler(this.btnBrush_Click);
            // 
            // btnEllipse
            // 
            SetToolbarButton(this.btnEllipse, "btnEllipse", 136, 4);
            this.btnEllipse.Click += new EventHandler(this.btnEllipse_Click);
            // 
            // btnRectangle
            // 
            SetToolbarButton(this.btnRectangle, "btnRectangle", 164, 3);
            this.btnRectangle.Click += new EventHandler(this.btnRectangle_Click);
            // 
            // btnPencil
            // 
            SetButtonDefaults(this.btnPencil);
            this.btnPencil.HoverImage = null;
            this.btnPencil.Location = new Point(107, 53);
            this.btnPencil.Name = "btnPencil";
            this.btnPencil.Size = new Size(75, 23);
            this.btnPencil.TabIndex = 2;
            this.btnPencil.Text = "Pencil";
            this.btnPencil.UseVisualStyleBackColor = true;
            this.btnPencil.Click += new EventHandler(this.btnPencil_Click);
            // 
            // btnLine
            // 
            SetToolbarButton(this.btnLine, "btnLine", 52, 1);
            this.btnLine.Click += new EventHandler(this.btnLine_Click);
            // 
            // btnPointer
            // 
            SetToolbarButton(this.btnPointer, "btnPointer", 24, 0);
            this.btnPointer.Click += new EventHandler(this.btnPointer_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = Color.FromArgb(37, 44, 52);
            this.lblHeader.Cursor = Cursors.NoMove2D;
            this.lblHeader.Location = new Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(34, 24);
            this.lblHeader.TabIndex = 21;
            // 
            // pnlToolsBackColor
            // 
            this.pnlToolsBackColor.BackColor = Color.FromArgb(37, 44, 52);
            this.pnlToolsBackColor.Location = new Point(0, 15);
            this.pnlToolsBackColor.Name = "pnlToolsBackColor";
            this.pnlToolsBackColor.Size = new Size(34, 496);
            this.pnlToolsBackColor.TabIndex = 22;
            // 
            // txtInput
            // 
            this.txtInput.AcceptsReturn = true;
            this.txtInput.BackColor = Color.FromArgb(127, 128, 128);
            this.txtInput.BorderStyle = BorderStyle.FixedSingle;
            this.txtInput.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new Point(1, 1);
            this.txtInput.Margin = new Padding(0);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(16, 65);
            this.txtInput.TabIndex = 11;
            this.txtInput.WordWrap = false;
            this.txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
            this.txtInput.Validated += new EventHandler(this.txtInput_Validated);
            // 
            // pnlTextDialog
            // 
            this.pnlTextDialog.BackColor = Color.MistyRose;
            this.pnlTextDialog.Controls.Add(this.txtInput);
            this.pnlTextDialog.Location = new Point(84, 50);
            this.pnlTextDialog.Name = "pnlTextDialog";
            this.pnlTextDialog.Size = new Size(20, 72);
            this.pnlTextDialog.TabIndex = 76;
            this.pnlTextDialog.Visible = false;
            // 
            // frmTools
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1032, 610);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTextDialog);
            this.Controls.Add(this.pnlTools);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmTools";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frmTools";
            this.Load += new EventHandler(this.frmTools_Load);
            this.MouseUp += new MouseEventHandler(this.frmTools_MouseUp);
            this.MouseClick += new MouseEventHandler(this.frmTools_MouseClick);
            this.MouseDown += new MouseEventHandler(this.frmTools_MouseDown);
            this.MouseMove += new MouseEventHandler(this.frmTools_MouseMove);
            this.pnlTools.ResumeLayout(false);
            ((ISupportInitialize)this.picDividerTools2).EndInit();
            ((ISupportInitialize)this.picHeader).EndInit();
            ((ISupportInitialize)this.nudPenWidth).EndInit();
            ((ISupportInitialize)this.picDividerTools).EndInit();
            this.pnlTextDialog.ResumeLayout(false);
            this.pnlTextDialog.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
