/*
 * Checks the main window's screenshot commands and cScreenshot's helpers. Each test starts the
 * main window, points the static recording folder at a new temporary folder, and turns off opening
 * the file after capture. Capture handlers are called by name. Rectangle selection and window
 * picking are driven by timers and mouse event arguments. SavedScreenshot then requires exactly
 * one timestamped png in the folder and returns its size. Dispose closes the windows and deletes
 * the program's registry key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ScreenshotTests : IDisposable
    {
        private readonly frmMain oMain;

        public ScreenshotTests()
        {
            oMain = Recorder.Start();
            Program.sRecordingLocation = Path.Combine(Path.GetTempPath(), "ScreenshotTests" + Guid.NewGuid().ToString("N"));
            // Turned off so that a capture only saves its file and opens nothing.
            Program.bOpenFileAfterCapture = false;
        }

        public void Dispose()
        {
            Recorder.CloseAll();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
        }

        private static Size SavedScreenshot()
        {
            // Single also asserts that exactly one file was saved.
            string sFile = Directory.GetFiles(Program.sRecordingLocation).Single();
            // The name must be "Screenshot_", six to eight digits, "_", six digits and ".png" at
            // the end.
            Assert.Matches(@"Screenshot_\d{6,8}_\d{6}\.png$", sFile);
            // Image.FromFile keeps the file open until the image is disposed, so the using block
            // releases it before cleanup.
            using (Image oImage = Image.FromFile(sFile))
            {
                return oImage.Size;
            }
        }

        [Fact]
        public void FullScreenIsSavedAsAPngOfTheScreen()
        {
            Recorder.Call(oMain, "btnFullscreen_Click", null, EventArgs.Empty);
            Assert.Equal(Program.GetSelectedScreenBounds().Size, SavedScreenshot());
            Assert.True(oMain.Visible);
        }

        [Fact]
        public void WithoutTaskbarIsSavedAsAPngOfTheWorkingArea()
        {
            Recorder.WithTaskbar(40, () => Recorder.Call(oMain, "btnFullScreenNoTaskbar_Click", null, EventArgs.Empty));
            // The expected height is the screen height less the 40 passed to WithTaskbar; 1080,
            // for example, becomes 1040.
            Assert.Equal(new Size(Program.GetSelectedScreenBounds().Width, Program.GetSelectedScreenBounds().Height - 40), SavedScreenshot());
        }

        /// <summary>
        /// Selects a rectangle as its user does, pressing at 100,120 and releasing at the point
        /// given, with a drag between when the point differs.
        /// </summary>
        private void SelectRectangle(int nX, int nY)
        {
            // Polls every 100 ms until the selection window is visible, then sends press, optional
            // move and release; it stops on that first hit, so one rectangle is made.
            Timer oDrag = new Timer { Interval = 100 };
            oDrag.Tick += (s, e) =>
            {
                frmCustomAreaSelection oSelection = Application.OpenForms.OfType<frmCustomAreaSelection>().FirstOrDefault();
                if (oSelection != null && oSelection.Visible)
                {
                    oDrag.Stop();
                    Recorder.Call(oSelection, "frmCustomAreaSelection_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 120, 0));
                    // A move is sent only when the release point differs from the press point.
                    if (nX != 100 || nY != 120)
                    {
                        Recorder.Call(oSelection, "frmCustomAreaSelection_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, nX, nY, 0));
                    }
                    Recorder.Call(oSelection, "frmCustomAreaSelection_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, nX, nY, 0));
                }
            };
            oDrag.Start();
            // The handler is called after the timer starts, so the timer can act while the
            // selection is shown.
            Recorder.Call(oMain, "btnSelectRect_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void ARectangleDraggedOnTheScreenIsSavedAtItsSize()
        {
            // A press and release without a drag selects nothing.
            SelectRectangle(100, 120);
            // The folder may not exist when nothing was saved, so the && keeps GetFiles from being
            // called on a missing folder.
            Assert.False(Directory.Exists(Program.sRecordingLocation) && Directory.GetFiles(Program.sRecordingLocation).Any());
            Assert.True(oMain.Visible);

            SelectRectangle(300, 270);
            // 300 - 100 = 200 wide and 270 - 120 = 150 high.
            Assert.Equal(new Size(200, 150), SavedScreenshot());
        }

        [Fact]
        public void APickedWindowIsSavedAtItsSize()
        {
            Recorder.Call(oMain, "ShowScreenshotsTab");
            // A borderless window at 40,60 of 220 by 130 spans 40 to 260 across and 60 to 190
            // down, so the point 100,100 used below falls inside it.
            using (Form oWindow = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 60, 220, 130) })
            {
                oWindow.Show();
                Recorder.Pump(300);
                Recorder.Call(oMain, "btnWindow_Click", null, EventArgs.Empty);
                Recorder.Pump(100);
                Cursor.Position = new Point(100, 100);
                // The event carries 0,0, so the window is picked by the cursor position set above.
                Recorder.Call(oMain, "oMouseclickHandler_MouseClick", oMain, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
            Assert.Equal(new Size(220, 130), SavedScreenshot());
        }

        [Fact]
        public void AnActiveWindowThatCannotBeFoundEndsInTheErrorLog()
        {
            // The error log sits under the local application data folder in the product's folder;
            // it is deleted first, so only this test's entries are read.
            string sLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace, "ErrorLog.txt");
            File.Delete(sLog);
            // The screenshot tab leaves the desktop bare; the focus follows the pointer to no window.
            Recorder.Call(oMain, "ShowScreenshotsTab");
            // The pointer is put 5 pixels inside the bottom-left corner of the primary screen.
            Cursor.Position = new Point(5, Screen.PrimaryScreen.Bounds.Bottom - 5);
            Recorder.Call(oMain, "btnActiveWindow_Click", null, EventArgs.Empty);
            Assert.False(Directory.Exists(Program.sRecordingLocation) && Directory.GetFiles(Program.sRecordingLocation).Any());
            Assert.Contains("frmMain.TakeScreenshotOfWindow: The window was not found.", File.ReadAllText(sLog));
            Assert.True(oMain.Visible);
        }

        [Fact]
        public void ScaleRectangleAndCorrectHeightWidth()
        {
            Rectangle rectPrimary = Screen.PrimaryScreen.Bounds;
            // The actual sizes are set to 1.5 times the primary screen, and every field scales by
            // 1.5: 10, 20, 100 and 200 become 15, 30, 150 and 300.
            Program.nActualWidthWithoutScale = rectPrimary.Width * 3 / 2;
            Program.nActualHeightWithoutScale = rectPrimary.Height * 3 / 2;
            Rectangle rect = new Rectangle(10, 20, 100, 200);
            cScreenshot.ScaleRectangle(ref rect);
            Assert.Equal(new Rectangle(15, 30, 150, 300), rect);
            // The values are static, so they are reset to 0 for the tests that follow.
            Program.nActualWidthWithoutScale = Program.nActualHeightWithoutScale = 0;

            // In each case shown, the result is even and not above the second argument: 641 gives
            // 640, 2000 is held to 1280, and against 1023 it gives 1022.
            Assert.Equal(640, cScreenshot.CorrectHeightWidth(640, 1280));
            Assert.Equal(640, cScreenshot.CorrectHeightWidth(641, 1280));
            Assert.Equal(1280, cScreenshot.CorrectHeightWidth(2000, 1280));
            Assert.Equal(1022, cScreenshot.CorrectHeightWidth(2000, 1023));
        }

        [Fact]
        public void ScrolledShotsAreStitchedWithoutTheirOverlap()
        {
            // A tall page, shown 60 rows at a time and scrolled 25 rows, then 20 at the bottom.
            Random oRandom = new Random(7);
            Bitmap bmpPage = new Bitmap(40, 105);
            for (int y = 0; y < bmpPage.Height; y++)
                for (int x = 0; x < bmpPage.Width; x++)
                    bmpPage.SetPixel(x, y, Color.FromArgb(oRandom.Next(256), oRandom.Next(256), oRandom.Next(256)));
            Directory.CreateDirectory(Program.sRecordingLocation);
            cScreenshot oScreenshot = new cScreenshot { lstImagesToCombine = new List<cImageData>() };
            // The tops 0, 25, 45 and 45 give shots of rows 0–59, 25–84, 45–104, and 45–104 again;
            // the last one adds nothing new, and together they cover all 105 rows.
            foreach (int nTop in new[] { 0, 25, 45, 45 })
            {
                string sShot = Path.Combine(Program.sRecordingLocation, "shot" + oScreenshot.lstImagesToCombine.Count + ".png");
                bmpPage.Clone(new Rectangle(0, nTop, 40, 60), bmpPage.PixelFormat).Save(sShot);
                oScreenshot.lstImagesToCombine.Add(new cImageData(sShot, 60, 40));
            }

            Assert.True(oScreenshot.CombineImagesFromScroll());
            // The stitched page is read from the first image of the first group.
            cImageData oCombined = oScreenshot.lstImageGroupsToCombine[0].lstCombinedImages[0];
            using (Bitmap bmpCombined = new Bitmap(oCombined.sImagePath))
            {
                Assert.Equal(new Size(40, 105), bmpCombined.Size);
                // Checks every 13th row at column y % 40; for example, y = 52 compares pixel
                // 12,52.
                for (int y = 0; y < 105; y += 13)
                    Assert.Equal(bmpPage.GetPixel(y % 40, y).ToArgb(), bmpCombined.GetPixel(y % 40, y).ToArgb());
            }
        }
    }
}
