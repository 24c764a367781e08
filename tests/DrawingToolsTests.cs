/*
 * Checks the drawing tools used during a recording. Each test opens the recording bar and its
 * tools form, feeds the form's private mouse handlers by reflection, and reads the result from the
 * canvas bitmap in Program.oDrawingToolImage. The canvas starts mid grey (nBackground), so any
 * drawn pixel differs from it. Drag selects a tool and replays a whole stroke in the order a
 * user's mouse would produce it. Dispose closes all forms and removes the settings key, so the pen
 * width test leaves nothing saved.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class DrawingToolsTests : IDisposable
    {
        /// <summary>
        /// ARGB of the grey canvas: 128 on each channel with full alpha.
        /// </summary>
        private static readonly int nBackground = Color.FromArgb(128, 128, 128).ToArgb();
        private readonly frmTools oTools;

        /// <summary>
        /// The main window, the recording bar and its tools button, as during a recording.
        /// </summary>
        public DrawingToolsTests()
        {
            Recorder.Start();
            frmActions oBar = new frmActions();
            oBar.Show();
            Recorder.Call(oBar, "btnTools_Click", null, EventArgs.Empty);
            Recorder.Pump(200);
            // Single fails the set-up if the tools button opened no tools form or more than one.
            oTools = Application.OpenForms.OfType<frmTools>().Single();
        }

        public void Dispose()
        {
            Recorder.CloseAll();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
        }

        /// <summary>
        /// Selects the tool, then presses, moves through the midpoint to the end, releases and
        /// clicks; the midpoint gives freehand tools a point between the ends. For (100, 300) to
        /// (200, 360), the moves go to (150, 330) and then to (200, 360).
        /// </summary>
        private void Drag(string sTool, Point ptFrom, Point ptTo)
        {
            Recorder.Call(oTools, sTool, null, EventArgs.Empty);
            Recorder.Call(oTools, "frmTools_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, ptFrom.X, ptFrom.Y, 0));
            Recorder.Call(oTools, "frmTools_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, (ptFrom.X + ptTo.X) / 2, (ptFrom.Y + ptTo.Y) / 2, 0));
            Recorder.Call(oTools, "frmTools_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, ptTo.X, ptTo.Y, 0));
            Recorder.Call(oTools, "frmTools_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, ptTo.X, ptTo.Y, 0));
            Recorder.Call(oTools, "frmTools_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, ptTo.X, ptTo.Y, 0));
        }

        private static int Pixel(int x, int y)
        {
            return Program.oDrawingToolImage.ImageBitmap.GetPixel(x, y).ToArgb();
        }

        [Theory]
        [InlineData("btnLine_Click", 150, 300)]
        [InlineData("btnArrow_Click", 150, 300)]
        [InlineData("btnBrush_Click", 150, 300)]
        [InlineData("btnPencil_Click", 150, 300)]
        [InlineData("btnRectangle_Click", 100, 330)]
        [InlineData("btnEllipse_Click", 100, 330)]
        public void EachShapeToolDrawsOnTheCanvas(string sTool, int x, int y)
        {
            // The canvas has the size of the selected screen, so the coordinates here are
            // screen-relative.
            Assert.Equal(Program.GetSelectedScreenBounds().Size, Program.oDrawingToolImage.ImageBitmap.Size);
            Assert.Equal(nBackground, Pixel(x, y));
            Drag(sTool, new Point(100, 300), new Point(200, 360));
            // Rectangle and ellipse draw outlines of the box from (100, 300) to (200, 360): (100,
            // 330) lies on the left edge of both, while the centre (150, 330) stays grey.
            if (sTool == "btnRectangle_Click" || sTool == "btnEllipse_Click")
            {
                Assert.NotEqual(nBackground, Pixel(x, y));
                Assert.Equal(nBackground, Pixel(150, 330));
            }
            else
            {
                // The stroke from (100, 300) to (200, 360) passes (150, 330).
                Assert.NotEqual(nBackground, Pixel(150, 330));
            }
            // A point far from the stroke stays grey, so the tool drew only near its path.
            Assert.Equal(nBackground, Pixel(400, 500));
        }

        [Fact]
        public void TheTextToolWritesTheTypedText()
        {
            Recorder.Call(oTools, "btnText_Click", null, EventArgs.Empty);
            // Releasing the mouse with the text tool opens the text input at that point.
            Recorder.Call(oTools, "frmTools_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Assert.True(Program.bTextDialogShowing);
            Recorder.Get<TextBox>(oTools, "txtInput").Text = "Hello";
            Recorder.Call(oTools, "txtInput_Validated", null, EventArgs.Empty);
            Assert.False(Program.bTextDialogShowing);
            bool bInk = false;
            // Looks for any non-grey pixel in a 40 x 15 box starting at the click point, where the
            // typed text begins.
            for (int x = 100; x < 140 && !bInk; x++)
                for (int y = 100; y < 115 && !bInk; y++)
                    bInk = Pixel(x, y) != nBackground;
            Assert.True(bInk);
        }

        [Fact]
        public void FillStopsAtTheEdgesOfTheShape()
        {
            Drag("btnRectangle_Click", new Point(100, 300), new Point(200, 360));
            // Sampled on the rectangle's left edge, to check later that the fill did not repaint
            // the outline.
            int nOutline = Pixel(100, 330);
            Recorder.Call(oTools, "btnFill_Click", null, EventArgs.Empty);
            Recorder.Call(oTools, "frmTools_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 150, 330, 0));

            // ORing with 0xFF000000 forces full alpha, because pixels read from the bitmap are
            // opaque while the primary colour's alpha may not be.
            int nFill = Program.oDrawingToolProperties.PrimaryColor.ToArgb() | unchecked((int)0xFF000000);
            Assert.Equal(nFill, Pixel(150, 330));
            // Points just inside two opposite corners are filled, so the fill reached the whole
            // inside.
            Assert.Equal(nFill, Pixel(101, 301));
            Assert.Equal(nFill, Pixel(199, 359));
            Assert.Equal(nOutline, Pixel(100, 330));
            // The three points just outside the outline stay grey, so the fill did not leak past
            // the edge.
            Assert.Equal(nBackground, Pixel(99, 330));
            Assert.Equal(nBackground, Pixel(201, 330));
            Assert.Equal(nBackground, Pixel(150, 361));
        }

        [Fact]
        public void TheEraserPaintsTheBackgroundBack()
        {
            Drag("btnLine_Click", new Point(100, 330), new Point(200, 330));
            Assert.NotEqual(nBackground, Pixel(150, 330));
            // Erasing across the middle of the horizontal line puts the grey back at (150, 330).
            Drag("btnErase_Click", new Point(140, 330), new Point(160, 330));
            Assert.Equal(nBackground, Pixel(150, 330));
        }

        [Fact]
        public void UndoRedoAndUndoAgain()
        {
            Drag("btnLine_Click", new Point(100, 330), new Point(200, 330));
            int nInk = Pixel(150, 330);
            Recorder.Call(oTools, "btnUndo_Click", null, EventArgs.Empty);
            Assert.Equal(nBackground, Pixel(150, 330));
            Recorder.Call(oTools, "btnRedo_Click", null, EventArgs.Empty);
            Assert.Equal(nInk, Pixel(150, 330));
            // The second undo after a redo shows that the redone stroke went back onto the undo
            // history.
            Recorder.Call(oTools, "btnUndo_Click", null, EventArgs.Empty);
            Assert.Equal(nBackground, Pixel(150, 330));
        }
        [Fact]
        public void PenWidthIsKeptForTheNextStart()
        {
            Recorder.Call(oTools, "btnLine_Click", null, EventArgs.Empty);
            Recorder.Call(oTools, "UpdatePenWidth", 8);
            Recorder.CloseAll();
            // Reset so that the 8 read after Start can only come from the stored settings.
            Program.oDrawingToolProperties.ToolAllPenWidth = 1;
            Recorder.Start();
            Assert.Equal(8, Program.oDrawingToolProperties.ToolAllPenWidth);
        }
    }
}
