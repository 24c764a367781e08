/*
 * Runs whole recordings through the main window by calling its private click handlers by name and
 * pumping messages so the recorder's timers and windows can act. The constructor points the static
 * recording folder at a new temporary folder. Dispose closes every window, clears the static
 * recording flags and deletes the program's registry key, so each test starts from the same state.
 * A recording is started by StartThroughSummary and stopped through the actions bar.
 * WaitForSavedFile then waits on frmFinish, and the saved file is checked with ffprobe.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class RecordingTests : IDisposable
    {
        /// <summary>
        /// Each test gets a new instance, so this is the window the constructor opened;
        /// WithoutOwnDevices closes it and replaces it with another.
        /// </summary>
        private readonly frmMain oMain;

        public RecordingTests()
        {
            oMain = Recorder.Start();
            // A GUID-named folder per test keeps checks such as the single-file count in the pause
            // test limited to this test's output.
            Program.sRecordingLocation = Path.Combine(Path.GetTempPath(), "RecordingTests" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            Recorder.CloseAll();
            // These flags live in static fields and outlive the windows just closed, so they are
            // cleared here for the next test's new window.
            Program.bRecordingStarted = false;
            Program.bStopProcessRunning = false;
            // With false as the second argument, DeleteSubKeyTree does not throw when the key was
            // never written.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
        }

        /// <summary>
        /// Starts a recording as the record button does, answering frmSummary with Start.
        /// </summary>
        private void StartThroughSummary()
        {
            // Uses this test's window; the static overload also serves a window restarted by
            // WithoutOwnDevices.
            StartThroughSummary(oMain);
        }

        private static void StartThroughSummary(frmMain oWindow)
        {
            // The timer is armed before the record click so it is already running when frmSummary
            // opens. It polls every 200 ms on the UI thread and stops on the first tick that finds
            // the window, so Start is clicked once.
            Timer oAnswer = new Timer { Interval = 200 };
            oAnswer.Tick += (s, e) =>
            {
                frmSummary oSummary = Application.OpenForms.OfType<frmSummary>().FirstOrDefault();
                if (oSummary != null)
                {
                    oAnswer.Stop();
                    Recorder.Call(oSummary, "btnStart_Click", oSummary, EventArgs.Empty);
                }
            };
            oAnswer.Start();
            Recorder.Call(oWindow, "btnRecordIcon_Click", oWindow, EventArgs.Empty);
        }

        private static frmActions Bar()
        {
            // Single throws unless exactly one actions bar is open, so each use also asserts that
            // a recording bar is up.
            return Application.OpenForms.OfType<frmActions>().Single();
        }

        /// <summary>
        /// Pumps messages until frmFinish reports the saved (or converted) file.
        /// </summary>
        private static string WaitForSavedFile()
        {
            // The wait is capped at 60 seconds; after that the current file name is returned as it
            // is, and the assertions that follow fail on it.
            DateTime dtEnd = DateTime.Now.AddSeconds(60);
            // An enabled btnRecordMore on frmFinish is taken as the sign that saving or converting
            // has ended; the null check covers the time before frmFinish exists.
            while (DateTime.Now < dtEnd && !(Program.ofrmFinish != null && Recorder.Get<Button>(Program.ofrmFinish, "btnRecordMore").Enabled))
            {
                Recorder.Pump(100);
            }
            return Program.sCurrentVideoFileName;
        }

        /// <summary>
        /// What ffprobe, with the options given, prints of the file.
        /// </summary>
        private static string Probe(string sOptions, string sFile)
        {
            // UseShellExecute must be false for standard output to be redirected; "-v error"
            // limits ffprobe's own messages to errors.
            Process oProbe = Process.Start(new ProcessStartInfo("ffprobe", "-v error " + sOptions + " \"" + sFile + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read to the end before WaitForExit, so a full output pipe cannot stall
            // ffprobe while this waits.
            string sOutput = oProbe.StandardOutput.ReadToEnd();
            oProbe.WaitForExit();
            return sOutput;
        }

        private static double Duration(string sFile, out string sStreams)
        {
            // With nw=1, ffprobe prints bare key=value lines such as "codec_type=video",
            // "codec_type=audio" and "duration=3.040000"; the whole text is also handed back for
            // stream checks.
            string sOutput = Probe("-show_entries format=duration:stream=codec_type -of default=nw=1", sFile);
            sStreams = sOutput;
            // Substring(9) drops the nine characters of "duration=", so "duration=3.040000" yields
            // "3.040000"; First throws if no duration line was printed.
            string sDuration = sOutput.Split('\n').First(l => l.StartsWith("duration=")).Substring(9);
            // InvariantCulture because ffprobe writes a dot as the decimal separator whatever the
            // machine's culture.
            return double.Parse(sDuration, System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void AFullScreenRecordingIsSavedAsMp4WithVideoAndSound()
        {
            // This test needs the capture path chosen when the device listing at start finds the
            // program's own devices.
            Assert.True(Program.bUseDshowDevice);
            StartThroughSummary();
            Recorder.Pump(3000);
            Assert.True(Program.bRecordingStarted);
            // While recording, the main window is hidden.
            Assert.False(oMain.Visible);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);

            string sFile = WaitForSavedFile();
            Assert.True(File.Exists(sFile), sFile);
            Assert.Equal(Program.sRecordingLocation, Path.GetDirectoryName(sFile));
            Assert.EndsWith(".mp4", sFile);
            string sStreams;
            Assert.InRange(Duration(sFile, out sStreams), 1.0, 10.0);
            Assert.Contains("codec_type=video", sStreams);
            Assert.Contains("codec_type=audio", sStreams);
            // VideoSize yields "width,height", for example "1920,1080", so the expected screen
            // size is joined the same way.
            Assert.Equal(Program.GetSelectedScreenBounds().Width + "," + Program.GetSelectedScreenBounds().Height, VideoSize(sFile));
            // Recording is also expected to leave watermark.png in the working directory.
            Assert.True(File.Exists(Path.Combine(Program.sCurrentWorkingDirectory, "watermark.png")));
        }
        [Fact]
        public void TheDeviceListingFillsTheSpeakerAndMicrophoneMenus()
        {
            Assert.True(Program.bDshowVideoDeviceFound);
            Assert.True(Program.bDshowAudioDeviceFound);
            // The mic dictionary maps a device id to its display name, and exactly one microphone
            // is listed.
            Assert.Equal("Microphone (Stand-in Audio)", Program.dictDshowMicDevice["{5e1b6b4a-7c2d-4f3e-9a8b-1c2d3e4f5a6b}"]);
            Assert.Single(Program.dictDshowMicDevice);
            Assert.True(Program.bSpeakerDeviceFound);
            Assert.True(Program.bMicDeviceFound);
            ContextMenuStrip mnuMic = Recorder.Get<ContextMenuStrip>(oMain, "mnuMic");
            // Menu items carry the device id in Tag; the speaker item carries the fixed tag
            // "Speaker".
            Assert.Equal("{5e1b6b4a-7c2d-4f3e-9a8b-1c2d3e4f5a6b}", mnuMic.Items[0].Tag);
            Assert.Equal("Speaker", Recorder.Get<ContextMenuStrip>(oMain, "mnuSpeaker").Items[0].Tag);
            // Cleared first, so the value checked afterwards can only come from the menu click.
            Program.sSelectedMicDevice = string.Empty;
            mnuMic.Items[0].PerformClick();
            Assert.Equal("{5e1b6b4a-7c2d-4f3e-9a8b-1c2d3e4f5a6b}", Program.sSelectedMicDevice);
        }

        [Fact]
        public void AnAudioOnlyRecordingIsSavedAsMp3()
        {
            // Switches to audio-only recording, with the microphone on alongside the speaker.
            Recorder.Call(oMain, "tabRecordAudioClick");
            Program.bRecordMic = true;
            StartThroughSummary();
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);

            string sFile = WaitForSavedFile();
            Assert.EndsWith(".mp3", sFile);
            string sStreams;
            Assert.InRange(Duration(sFile, out sStreams), 1.0, 10.0);
            Assert.DoesNotContain("codec_type=video", sStreams);

            // The microphone alone, and the one chosen no longer among the devices: still an mp3.
            Recorder.Call(Program.ofrmFinish, "btnRecordMore_Click", null, EventArgs.Empty);
            Program.bRecordSpeaker = false;
            Program.sSelectedMicDevice = "{00000000-0000-0000-0000-000000000000}";
            StartThroughSummary();
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);
            string sMicFile = WaitForSavedFile();
            // The second recording must not reuse the first one's file name.
            Assert.NotEqual(sFile, sMicFile);
            Assert.InRange(Duration(sMicFile, out sStreams), 1.0, 10.0);
        }

        [Fact]
        public void PauseThenResumeIsSavedAsOneFileHoldingBothParts()
        {
            StartThroughSummary();
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnPauseResume_Click", null, EventArgs.Empty);
            // The first click pauses and the second resumes; the main window's flag shows the
            // pause took effect.
            Assert.True(oMain.bRecordingPaused);
            Recorder.Pump(2000);
            Recorder.Call(Bar(), "btnPauseResume_Click", null, EventArgs.Empty);
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);

            string sFile = WaitForSavedFile();
            string sStreams;
            // Both parts, about two seconds each, without the two seconds of the pause.
            Assert.InRange(Duration(sFile, out sStreams), 3.0, 5.5);
            // Exactly one file remains in the folder, so the parts end up in the saved file rather
            // than beside it.
            Assert.Single(Directory.GetFiles(Program.sRecordingLocation));
        }

        [Fact]
        public void AnUnregisteredRecordingStopsByItselfAtTheUnregisteredLength()
        {
            // The test depends on the program being unregistered, which is the case that has a
            // length limit.
            Assert.False(Program.bRegistered);
            StartThroughSummary();
            Recorder.Pump(1500);
            frmActions oBar = Bar();
            // As if the recording had run for almost two minutes already.
            typeof(frmActions).GetField("nPreviousSeconds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(oBar, 119.0);
            Recorder.Pump(1500);
            // The bar has been disposed without any stop click, which shows that the recording
            // ended by itself.
            Assert.True(oBar.IsDisposed);
            Assert.True(File.Exists(WaitForSavedFile()));
        }

        [Fact]
        public void AudioOnlyWithNoDeviceChosenStopsWithItsMessage()
        {
            Recorder.Call(oMain, "tabRecordAudioClick");
            Program.bRecordSpeaker = false;
            Program.bRecordMic = false;
            // Arms an answer to the next message box; the returned function gives that box's text
            // once it has been shown.
            Func<string> sMessage = Recorder.AnswerMessageBox();
            Recorder.Call(oMain, "btnRecordIcon_Click", oMain, EventArgs.Empty);
            Assert.Equal(FastScreenRecorder.Properties.Resources.Main_SelectSpeakerOrMic, sMessage());
            Assert.False(Program.bRecordingStarted);
            // No recording started and no actions bar was opened.
            Assert.Empty(Application.OpenForms.OfType<frmActions>());
        }

        [Fact]
        public void TheSavedRecordingIsConvertedToAvi()
        {
            StartThroughSummary();
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);
            string sFile = WaitForSavedFile();

            frmFinish oFinish = Program.ofrmFinish;
            // Setting SelectedValue to "avi" picks the output format before the convert click.
            Recorder.Get<ComboBox>(oFinish, "cmbFormat").SelectedValue = "avi";
            Recorder.Call(oFinish, "btnConvert_Click", null, EventArgs.Empty);
            // The same frmFinish signal is used as after saving; the file name is read from the
            // static fields instead.
            WaitForSavedFile();
            // ChangeExtension keeps folder and name, so "x.mp4" becomes "x.avi" beside the
            // recording.
            string sAvi = Path.ChangeExtension(sFile, ".avi");
            Assert.Equal(sAvi, Program.sCurrentConvertFileName);
            string sStreams;
            Assert.InRange(Duration(sAvi, out sStreams), 1.0, 10.0);
            // Play Video and Open Folder now act on the converted file.
            Assert.Equal(sAvi, Program.sCurrentVideoFileName);
            // After a successful conversion, frmFinish shows the converted message.
            Assert.Equal(FastScreenRecorder.Properties.Resources.Finish_Converted, Recorder.Get<Label>(oFinish, "lblSaved").Text);

            // The avi converted to avi again is the same file, which ffmpeg refuses.
            Recorder.Call(oFinish, "btnConvert_Click", null, EventArgs.Empty);
            WaitForSavedFile();
            // A failed conversion shows the generic error text, and the current video stays the
            // avi made before.
            Assert.Equal(FastScreenRecorder.Properties.Resources.Main_UnKnownError, Recorder.Get<Label>(oFinish, "lblSaved").Text);
            Assert.Equal(sAvi, Program.sCurrentVideoFileName);
        }
        /// <summary>
        /// The ffmpeg stand-in set to list no capture devices of the program's own, as on a
        /// machine without them; the main window started again to find that out.
        /// </summary>
        private frmMain WithoutOwnDevices()
        {
            // The variable is set before Recorder.Start because the device listing runs at start.
            // Child processes inherit the environment, and the variable is cleared afterwards so
            // later starts list devices again.
            Environment.SetEnvironmentVariable("FFMPEG_STANDIN_NO_OWN_DEVICES", "1");
            // Only the old window is closed here; Dispose's CloseAll also covers the new one.
            oMain.Close();
            frmMain oWithout = Recorder.Start();
            // Set after Start, in the same order as in the constructor.
            Program.sRecordingLocation = Path.Combine(Path.GetTempPath(), "RecordingTests" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("FFMPEG_STANDIN_NO_OWN_DEVICES", null);
            // Without the program's own devices, the device capture path is off.
            Assert.False(Program.bUseDshowDevice);
            return oWithout;
        }

        /// <summary>
        /// Records the 640x480 preset area for a moment and returns the saved video's size.
        /// </summary>
        private static string RecordedCustomAreaSize(frmMain oWindow)
        {
            // Single throws unless exactly one size item reads "640x480".
            Recorder.Get<ContextMenuStrip>(oWindow, "mnuSizes").Items.Cast<ToolStripItem>().Single(i => i.Text == "640x480").PerformClick();
            StartThroughSummary(oWindow);
            Recorder.Pump(3000);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);
            return VideoSize(WaitForSavedFile());
        }

        private static string VideoSize(string sFile)
        {
            // csv with p=0 prints "640,480" followed by a newline; Trim removes the newline.
            return Probe("-select_streams v -show_entries stream=width,height -of csv=p=0", sFile).Trim();
        }

        [Fact]
        public void ACustomAreaIsRecordedAtItsSize()
        {
            Assert.True(Program.bUseDshowDevice);
            // The same area size is expected here as through the other capture path in the next
            // test.
            Assert.Equal("640,480", RecordedCustomAreaSize(oMain));
        }

        [Fact]
        public void WithoutOwnDevicesACustomAreaIsRecordedWithGdigrab()
        {
            Assert.Equal("640,480", RecordedCustomAreaSize(WithoutOwnDevices()));
        }

        [Fact]
        public void TheSavedRecordingShowsTheDrawing()
        {
            StartThroughSummary();
            Recorder.Pump(1000);
            Recorder.Call(Bar(), "btnTools_Click", null, EventArgs.Empty);
            frmTools oTools = Application.OpenForms.OfType<frmTools>().Single();
            // A filled red rectangle is drawn from 600,100 to 800,300; the pixel sampled later,
            // 700,200, is its centre.
            Program.oDrawingToolProperties.PrimaryColor = System.Drawing.Color.Red;
            Program.oDrawingToolProperties.Drawingmode = eDrawingMode.Filled;
            Recorder.Call(oTools, "btnRectangle_Click", null, EventArgs.Empty);
            Recorder.Call(oTools, "frmTools_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 600, 100, 0));
            Recorder.Call(oTools, "frmTools_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 800, 300, 0));
            Recorder.Call(oTools, "frmTools_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 800, 300, 0));
            // The drawing properties are static, so the mode is set back to Outline, leaving them
            // as later tests expect.
            Program.oDrawingToolProperties.Drawingmode = eDrawingMode.Outline;
            Recorder.Pump(2500);
            Recorder.Call(Bar(), "btnStopSave_Click", null, EventArgs.Empty);
            // Stopping the recording also closes the drawing tools.
            Assert.True(oTools.IsDisposed);

            string sFile = WaitForSavedFile();
            string sFrame = Path.Combine(Program.sRecordingLocation, "frame.png");
            // ffmpeg writes the frame at 2.5 seconds, after the drawing made about one second in,
            // to frame.png in the recording folder; -y lets it overwrite.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -ss 2.5 -i \"" + sFile + "\" -frames:v 1 -y \"" + sFrame + "\"") { UseShellExecute = false }).WaitForExit();
            using (System.Drawing.Bitmap oFrame = new System.Drawing.Bitmap(sFrame))
            {
                System.Drawing.Color oPixel = oFrame.GetPixel(700, 200);
                // The bounds allow for compression: strong red, weak green and blue.
                Assert.True(oPixel.R > 180 && oPixel.G < 90 && oPixel.B < 90, oPixel.ToString());
            }
        }
    }
}
