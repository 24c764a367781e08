/*
 * Checks the options dialog, the hotkeys, the language menu, the about box, the prenable command
 * line, the screenshot hotkey and a second start of the program. Each test starts the main window
 * in the constructor. Dialogs that block the call opening them are driven by timers: InOptions for
 * the settings dialog and Recorder.AnswerMessageBox for message boxes. Values meant to survive a
 * restart are checked by closing every window, resetting the in-memory fields and calling
 * Recorder.Start again. Dispose closes the windows, deletes the settings key and resets the UI
 * culture, which the language test changes for the whole thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;
using Resources = FastScreenRecorder.Properties.Resources;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// Reassigned when a test starts the program again.
        /// </summary>
        private frmMain oMain;

        public OptionsTests()
        {
            oMain = Recorder.Start();
        }

        public void Dispose()
        {
            Recorder.CloseAll();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
            // Put back because the language test leaves German as the thread's UI culture, which
            // later tests on the same thread would otherwise see.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Opens the options from the menu and acts on the dialog as its user would.
        /// </summary>
        private void InOptions(Action<frmSettings> oAct)
        {
            // Started before the menu click so it can act on the dialog while the click's handler
            // is still running.
            Timer oWatch = new Timer { Interval = 100 };
            oWatch.Tick += (s, e) =>
            {
                frmSettings oSettings = Application.OpenForms.OfType<frmSettings>().FirstOrDefault();
                if (oSettings != null && oSettings.Visible)
                {
                    oWatch.Stop();
                    oAct(oSettings);
                    // Closed here only when the action left it open, so an action is free to close
                    // it itself.
                    if (oSettings.Visible)
                    {
                        oSettings.Close();
                    }
                }
            };
            oWatch.Start();
            Recorder.Call(oMain, "mnuSettings_Click", null, EventArgs.Empty);
        }

        private static void PressKeys(frmSettings oSettings, string sBox, Keys oKeys)
        {
            Recorder.Call(oSettings, "txtShortcut_KeyDown", Recorder.Get<TextBox>(oSettings, sBox), new KeyEventArgs(oKeys));
        }

        [Fact]
        public void SavedOptionsAreFoundAgainAtTheNextStart()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "OptionsTests");
            string sSaved = null;
            // Read before the dialog opens; the quality is not changed, so it must come back as it
            // was.
            int nQuality = Program.nCRF;
            object oShownRate = null;
            object oShownQuality = null;
            InOptions(oSettings =>
            {
                // Read before any change, to check that the dialog opened on the values in force.
                oShownRate = Recorder.Get<ComboBox>(oSettings, "cmbFrameRate").SelectedValue;
                oShownQuality = Recorder.Get<ComboBox>(oSettings, "cmbQuality").SelectedValue;
                Recorder.Get<TextBox>(oSettings, "txtSaveTo").Text = sFolder;
                Recorder.Get<ComboBox>(oSettings, "cmbFrameRate").SelectedValue = 15;
                Recorder.Get<ComboBox>(oSettings, "cmbFormat").SelectedValue = "avi";
                Recorder.Get<CheckBox>(oSettings, "chkShowMouse").Checked = false;
                // Ctrl + D for the tools shortcut, expected back below as key D, modifier Control
                // and the text "Ctrl + D".
                PressKeys(oSettings, "txtTools", Keys.D | Keys.Control);
                // Armed before saving, because the confirmation is a message box.
                Func<string> sMessage = Recorder.AnswerMessageBox();
                Recorder.Call(oSettings, "btnSave_Click", null, EventArgs.Empty);
                sSaved = sMessage();
            });
            Assert.Equal(Resources.Main_Saved, sSaved);
            // The dialog showed the values in force, not the first of each list.
            Assert.Equal(25, oShownRate);
            Assert.Equal(nQuality, oShownQuality);

            Recorder.CloseAll();
            // The defaults again, so the values read after Start can only come from the saved
            // settings.
            Program.nFrameRateOutput = 25;
            Program.bRecordMouse = true;
            Program.nToolsShortcutKey = (uint)Keys.T;
            oMain = Recorder.Start();
            Assert.Equal(sFolder, Program.sRecordingLocation);
            Assert.Equal(15, Program.nFrameRateOutput);
            Assert.Equal(nQuality, Program.nCRF);
            Assert.Equal("avi", Program.sDefaultOutputFormat);
            Assert.False(Program.bRecordMouse);
            Assert.Equal((uint)Keys.D, Program.nToolsShortcutKey);
            Assert.Equal((uint)frmMain.ModifierKeysenum.Control, Program.nToolsShortcutModifier);
            Assert.Equal("Ctrl + D", Program.sToolsShortcutDisplay);
        }

        [Fact]
        public void AHotkeyTakenTwiceIsRefused()
        {
            string sSameAsStartStop = null;
            string sToolsSameAsPause = null;
            InOptions(oSettings =>
            {
                // Ctrl + Alt + Shift + S is refused as the same as the start and stop shortcut,
                // with its own message, and the dialog stays open.
                PressKeys(oSettings, "txtPauseResume", Keys.S | Keys.Control | Keys.Alt | Keys.Shift);
                Func<string> sMessage = Recorder.AnswerMessageBox();
                Recorder.Call(oSettings, "btnSave_Click", null, EventArgs.Empty);
                sSameAsStartStop = sMessage();
                Assert.True(oSettings.Visible);

                // Setting pause and tools both to Ctrl + P gives the second refusal, whose message
                // is about those two shortcuts being the same.
                PressKeys(oSettings, "txtPauseResume", Keys.P | Keys.Control);
                PressKeys(oSettings, "txtTools", Keys.P | Keys.Control);
                sMessage = Recorder.AnswerMessageBox();
                Recorder.Call(oSettings, "btnSave_Click", null, EventArgs.Empty);
                sToolsSameAsPause = sMessage();
            });
            Assert.Equal(Resources.Main_ShorcutKeysSame, sSameAsStartStop);
            Assert.Equal(Resources.Main_ShortcutKeysSameDTPR, sToolsSameAsPause);
            // Neither attempt was saved, so pause and resume keeps its default key A.
            Assert.Equal((uint)Keys.A, Program.nPauseResumeShortcutKey);
        }

        [Fact]
        public void TheLanguageChosenIsKeptAndAppliedAtTheNextStart()
        {
            ToolStripItem mnuGerman = Recorder.Get<ContextMenuStrip>(oMain, "mnuLanguage").Items.Cast<ToolStripItem>().Single(i => i.Name == "mnuGerman");
            Func<string> sMessage = Recorder.AnswerMessageBox();
            // Choosing a language asks for a restart; the language takes effect only at the next
            // Start.
            mnuGerman.PerformClick();
            Assert.Equal(Resources.Settings_RestartForLanguageChange, sMessage());

            Recorder.CloseAll();
            oMain = Recorder.Start();
            Assert.Equal("de", Program.sLanguageCode);
            Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
            // No German texts are shipped: they fall back to English.
            Assert.Equal("Full Screen", Recorder.Get<Label>(oMain, "lblFullscreen").Text);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            Func<string> sMessage = Recorder.AnswerMessageBox();
            Recorder.Call(oMain, "mnuAbout_Click", null, EventArgs.Empty);
            // The version text is the assembly's informational version after the About_Version
            // label and a space. The returned function gives the same text on both calls.
            Assert.Contains(Resources.About_Version + " " + typeof(Program).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, sMessage());
            Assert.StartsWith(Resources.About_MainHeading, sMessage());
        }

        [Fact]
        public void PrenableAllowsTheMicrophoneAndTheWebcam()
        {
            // Main is non-public, so it is called by reflection with the arguments prenable and 3.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "prenable", "3" } });
            try
            {
                using (RegistryKey rkMic = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone\NonPackaged"))
                {
                    Assert.Equal("Allow", rkMic.GetValue("Value"));
                }
                // GetPrivacySettings reads the consent values back into the two flags.
                Recorder.Call(oMain, "GetPrivacySettings");
                Assert.True(Program.bMicAllowedFromPrivacy);
                Assert.True(Program.bCameraAllowedFromPrivacy);
            }
            finally
            {
                // Only the values that prenable wrote go.
                foreach (RegistryKey rkRoot in new[] { Registry.LocalMachine, Registry.CurrentUser })
                {
                    foreach (string sKey in new[] { "webcam", "webcam\\NonPackaged", "microphone", "microphone\\NonPackaged" })
                    {
                        using (RegistryKey rkConsent = rkRoot.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\" + sKey, true))
                        {
                            rkConsent.DeleteValue("Value", false);
                        }
                    }
                }
            }
        }

        [Fact]
        public void TheFullScreenHotkeyTakesAScreenshot()
        {
            // A new folder name for each run, so the single screenshot file found can only come
            // from this call.
            Program.sRecordingLocation = Path.Combine(Path.GetTempPath(), "OptionsTests" + Guid.NewGuid().ToString("N"));
            Program.bOpenFileAfterCapture = false;
            // The message carries 5 in wParam, and Keys.PrintScreen shifted into the high 16 bits
            // of lParam with 0, meaning no modifier, in the low 16 bits.
            Message oHotkey = Message.Create(oMain.Handle, 0x0312, new IntPtr(5), new IntPtr(((int)Keys.PrintScreen << 16) | 0));
            object[] lstArgs = { oHotkey };
            // WndProc is protected, so it is invoked by reflection with the message built on the
            // window's own handle.
            typeof(frmMain).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oMain, lstArgs);
            Assert.Single(Directory.GetFiles(Program.sRecordingLocation, "Screenshot_*.png"));
        }

        [Fact]
        public void ASecondStartEndsAndLeavesTheFirst()
        {
            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FastScreenRecorder.exe");
            Process oFirst = Process.Start(new ProcessStartInfo("mono", "\"" + sExe + "\"") { UseShellExecute = false });
            try
            {
                // Gives the first process six seconds to be running before the second one starts.
                Thread.Sleep(6000);
                Process oSecond = Process.Start(new ProcessStartInfo("mono", "\"" + sExe + "\"") { UseShellExecute = false });
                // The second start must end by itself within 15 seconds with exit code 0, while
                // the first keeps running.
                Assert.True(oSecond.WaitForExit(15000));
                Assert.Equal(0, oSecond.ExitCode);
                Assert.False(oFirst.HasExited);
            }
            finally
            {
                // Killed whatever the outcome, so the first process does not outlive the test.
                oFirst.Kill();
            }
        }
    }
}
