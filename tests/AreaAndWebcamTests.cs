/*
 * Drives the main window's area and webcam controls through their private handlers and fields,
 * reached by reflection through Recorder, and checks the static Program state and the frame window
 * that follow. Each test gets a main window freshly started in the constructor. Dispose closes
 * every open form and deletes the settings registry key, so no saved value carries into the next
 * test. The webcam test saves, closes and starts again within one test, because saved settings are
 * read back only by a new Start. The last test checks shape clipping on a bare
 * PictureBoxMultiShape with no window around it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class AreaAndWebcamTests : IDisposable
    {
        /// <summary>
        /// Reassigned when the webcam test starts the program a second time.
        /// </summary>
        private frmMain oMain;

        public AreaAndWebcamTests()
        {
            oMain = Recorder.Start();
        }

        public void Dispose()
        {
            Recorder.CloseAll();
            // The false argument keeps this from throwing when a test never wrote the key.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
        }

        /// <summary>
        /// Rebuilds the inside of the area frame from its two edge labels. Left and right are
        /// lblTop's sides moved 3 pixels inwards, top is lblTop's bottom, and bottom is lblBottom's
        /// top. For example, lblTop at Left 97, Right 743, Bottom 120 and lblBottom at Top 600
        /// gives (100, 120) to (740, 600), a 640 x 480 area.
        /// </summary>
        private static Rectangle Frame(frmAreaSelection oFrame)
        {
            Label lblTop = Recorder.Get<Label>(oFrame, "lblTop");
            Label lblBottom = Recorder.Get<Label>(oFrame, "lblBottom");
            return Rectangle.FromLTRB(lblTop.Left + 3, lblTop.Bottom, lblTop.Right - 3, lblBottom.Top);
        }

        [Fact]
        public void ACustomAreaTypedAs640x480ShowsTheFrameAtThatSizeAndPosition()
        {
            // Switches from full screen to a custom area, so the two size boxes below drive the
            // selection.
            Recorder.Call(oMain, "lblCustom_Click", null, EventArgs.Empty);
            Assert.False(Program.bFullScreen);
            Recorder.Get<NumericUpDown>(oMain, "nTxtWidth").Value = 640;
            Recorder.Get<NumericUpDown>(oMain, "nTxtHeight").Value = 480;
            // Lets the size boxes' change handlers and any pending timer messages run before the
            // state is read.
            Recorder.Pump(200);

            Assert.Equal(640, Program.nSelectedResWidth);
            Assert.Equal(480, Program.nSelectedResHeight);
            Assert.Equal(640, Program.nCustomResWidth);
            // The frame's inside sits at the selected offset with the typed size, in the frame
            // window's coordinates.
            Assert.Equal(new Rectangle(Program.nOffSetX, Program.nOffsetY, 640, 480), Frame(oMain.oAreaSelection));
            Assert.True(oMain.oAreaSelection.Visible);
            // The frame window itself spans the whole selected screen; only its labels mark the
            // area.
            Assert.Equal(Program.GetSelectedScreenBounds(), oMain.oAreaSelection.Bounds);
        }

        [Fact]
        public void APresetCentresItsAreaOnTheScreen()
        {
            ContextMenuStrip mnuSizes = Recorder.Get<ContextMenuStrip>(oMain, "mnuSizes");
            // Clicking the preset item runs the same menu handler a user would; Single fails the
            // test if the item is missing or doubled.
            mnuSizes.Items.Cast<ToolStripItem>().Single(i => i.Text == "400x300").PerformClick();
            Rectangle rectScreen = Program.GetSelectedScreenBounds();

            Assert.True(Recorder.Get<RadioButton>(oMain, "rdCustom").Checked);
            // The offset halves the room left on the screen, using integer division. On a 1024 x
            // 768 screen, (1024 - 400) / 2 = 312 and (768 - 300) / 2 = 234.
            Assert.Equal(new Rectangle((rectScreen.Width - 400) / 2, (rectScreen.Height - 300) / 2, 400, 300),
                new Rectangle(Program.nOffSetX, Program.nOffsetY, Program.nSelectedResWidth, Program.nSelectedResHeight));
            Assert.Equal(400, Program.nCustomResWidth);
            Assert.Equal(new Rectangle(Program.nOffSetX, Program.nOffsetY, 400, 300), Frame(oMain.oAreaSelection));
        }

        [Fact]
        public void FullScreenWithoutTaskbarTakesTheWorkingArea()
        {
            Recorder.Call(oMain, "lblCustom_Click", null, EventArgs.Empty);
            // The working area is 40 pixels shorter only while the handler runs, so the handler
            // has to read it during the call.
            Recorder.WithTaskbar(40, () => Recorder.Call(oMain, "mnuFullscreenWithoutTaskBar_Click", null, EventArgs.Empty));
            Rectangle rectScreen = Program.GetSelectedScreenBounds();
            // Rebuilt from the bounds, because the working area is back to the whole screen by
            // now.
            Rectangle rectWorking = new Rectangle(rectScreen.X, rectScreen.Y, rectScreen.Width, rectScreen.Height - 40);

            Assert.True(Program.bFullScreen);
            Assert.True(Program.bWithoutTaskBar);
            Assert.True(Recorder.Get<RadioButton>(oMain, "rdFullScreen").Checked);
            Assert.Equal(rectWorking.Height, (int)Recorder.Get<NumericUpDown>(oMain, "nTxtHeight").Value);
            // In full screen the width comes from the screen and its box is disabled; only the
            // height differs from the bounds.
            Assert.False(Recorder.Get<NumericUpDown>(oMain, "nTxtWidth").Enabled);
            Assert.Equal(rectWorking.Size, Frame(oMain.oAreaSelection).Size);
        }

        [Fact]
        public void AnUnregisteredCopyRefusesAnotherMonitorAndAnotherWebcamShape()
        {
            Assert.False(Program.bRegistered);
            ComboBox cmbScreens = Recorder.Get<ComboBox>(oMain, "cmbScreens");
            // Set up before the change, because the refusal is a modal message box that holds the
            // assignment until the timer closes it. The returned function gives the box's text
            // afterwards.
            Func<string> sMessage = Recorder.AnswerMessageBox();
            cmbScreens.SelectedValue = "All";
            Assert.Equal(FastScreenRecorder.Properties.Resources.Main_FeatureInRegistered, sMessage());
            // The refusal puts the list back on the primary screen and leaves the program's
            // selected screen unchanged.
            Assert.Equal(Screen.PrimaryScreen.DeviceName, cmbScreens.SelectedValue);
            Assert.Equal(Screen.PrimaryScreen.DeviceName, Program.sSelectedScreen);

            ComboBox cmbShapes = Recorder.Get<ComboBox>(oMain, "cmbWebCamShapes");
            sMessage = Recorder.AnswerMessageBox();
            cmbShapes.SelectedValue = PictureBoxMultiShape.WebcamShapes.Ellipse;
            Assert.Equal(FastScreenRecorder.Properties.Resources.Main_FeatureInRegistered, sMessage());
            // As with the screens, both the shape list and the program fall back to Rectangle1.
            Assert.Equal(PictureBoxMultiShape.WebcamShapes.Rectangle1, cmbShapes.SelectedValue);
            Assert.Equal(PictureBoxMultiShape.WebcamShapes.Rectangle1, Program.sSelectedWebcamShape);
        }

        [Fact]
        public void TheWebcamOverlayOpensMovesAndKeepsItsPlaceAtTheNextStart()
        {
            // Turning the webcam on opens the overlay form and starts the device; the checks below
            // read the state that start left behind.
            Recorder.Call(oMain, "btnWebcamIcon_Click", null, EventArgs.Empty);
            Assert.True(Program.bRecordWebcam);
            Assert.Equal("Stand-in Camera", Program.sWebcamSelectedDevice);
            Assert.Equal(cWebcam.PlayState.Running, Program.oWebcam.currentState);
            Assert.False(Program.bWebcamConnectError);
            Assert.True(Program.nWebcamWidth > 0);

            // The overlay dragged by its centre handle, 40 pixels right and 30 down.
            frmWebcamForm oWebcamForm = Program.oWebcamForm;
            Panel pWebcam = Recorder.Get<Panel>(oWebcamForm, "pWebcam");
            Point ptBefore = pWebcam.Location;
            // Down at (4, 4) and up at (44, 34) on the centre handle is a move of 40 right and 30
            // down, which must land in Program.nWebcamX and nWebcamY.
            Recorder.Call(oWebcamForm, "lblWebcamCenter_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0));
            Recorder.Call(oWebcamForm, "lblWebcamCenter_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 44, 34, 0));
            Recorder.Call(oWebcamForm, "lblWebcamCenter_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 44, 34, 0));
            Assert.Equal(new Point(ptBefore.X + 40, ptBefore.Y + 30), new Point(Program.nWebcamX, Program.nWebcamY));
            // Kept to compare with the width read back after the restart.
            int nWidth = Program.nWebcamWidth;

            Assert.True((bool)Recorder.Call(oMain, "SaveSettings"));
            // The next start is a new process: none of these windows is left.
            Recorder.CloseAll();
            // Set to -1 so the values checked after Start can only come from the saved settings.
            Program.nWebcamX = Program.nWebcamY = Program.nWebcamWidth = -1;
            oMain = Recorder.Start();
            Assert.True(Program.bRecordWebcam);
            // The overlay panel comes back at the moved place with the saved width.
            Assert.Equal(new Rectangle(ptBefore.X + 40, ptBefore.Y + 30, nWidth, Program.nWebcamHeight),
                Recorder.Get<Panel>(Program.oWebcamForm, "pWebcam").Bounds);
        }

        [Fact]
        public void EachShapeClipsTheWebcamPicture()
        {
            // A bare 200 x 100 control with no form; UpdateShape sets or clears its Region
            // according to SelectedShape.
            PictureBoxMultiShape oPicture = new PictureBoxMultiShape { Size = new Size(200, 100) };
            oPicture.SelectedShape = PictureBoxMultiShape.WebcamShapes.Rectangle1;
            oPicture.UpdateShape();
            // Rectangle1 leaves the picture unclipped.
            Assert.Null(oPicture.Region);

            oPicture.SelectedShape = PictureBoxMultiShape.WebcamShapes.Ellipse;
            oPicture.UpdateShape();
            // The ellipse fills the 200 x 100 box: its centre (100, 50) is kept, while points near
            // two opposite corners fall outside.
            Assert.True(oPicture.Region.IsVisible(100, 50));
            Assert.False(oPicture.Region.IsVisible(5, 5));
            Assert.False(oPicture.Region.IsVisible(195, 95));

            oPicture.SelectedShape = PictureBoxMultiShape.WebcamShapes.Rectangle2;
            oPicture.UpdateShape();
            // Rectangle2 cuts the corner at (1, 1) but keeps the middle of the top edge and of the
            // left edge.
            Assert.False(oPicture.Region.IsVisible(1, 1));
            Assert.True(oPicture.Region.IsVisible(100, 1));
            Assert.True(oPicture.Region.IsVisible(1, 50));
        }
    }
}
