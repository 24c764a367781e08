using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start as Program.Main joins it: the error log, the settings, then the main window.
    /// </summary>
    internal static class Recorder
    {
        public static frmMain Start(bool bAnswerReminder = true)
        {
            // A new process starts from these defaults; the tests share one.
            Program.bAudioOnly = false;
            Program.bRecordSpeaker = true;
            Program.bRecordMic = false;
            Program.bFullScreen = true;
            Program.bWithoutTaskBar = false;
            Program.bRecordWebcam = false;
            Program.bDshowVideoDeviceFound = false;
            Program.bDshowAudioDeviceFound = false;
            Program.sDefaultOutputFormat = "mp4";
            Program.nFrameRateOutput = 25;
            Program.bRecordMouse = true;
            Program.nToolsShortcutKey = (uint)Keys.T;
            Program.nToolsShortcutModifier = (uint)frmMain.ModifierKeysenum.Alt;
            Program.nPauseResumeShortcutKey = (uint)Keys.A;
            Program.nPauseResumeShortcutModifier = (uint)(frmMain.ModifierKeysenum.Alt | frmMain.ModifierKeysenum.Control | frmMain.ModifierKeysenum.Shift);
            Program.sLanguageCode = "en";
            Program.oErrorLog = new cErrorLog();
            // No start reaches the maker's host: a server that no test has set is a closed port here.
            using (RegistryKey rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\FastScreenRecorder"))
            {
                foreach (string sServer in new[] { "UpdateServer", "LicenceServer" })
                {
                    if (rkSettings.GetValue(sServer) == null)
                    {
                        rkSettings.SetValue(sServer, "http://127.0.0.1:9/");
                    }
                }
            }
            // Application.Run gives the UI thread this context; background work reports through it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Program.InitializeSettings();
            // Main asks for the running instance (CreateMutex, msgShowMe) before the window is
            // made, which loads the Windows API stand-in before any COM class is created.
            Assert.NotEqual(0, Win32Apis.msgShowMe);
            // ffmpeg.exe (the stand-in) lies beside the tests, as beside the program.
            Program.sFFMPEGPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe");
            frmMain oForm = new frmMain();
            if (bAnswerReminder)
            {
                // The reminder an unregistered copy shows after the start, answered with Continue trial.
                Timer oAnswer = new Timer { Interval = 50 };
                oAnswer.Tick += (s, e) =>
                {
                    frmRegisterNag2 oReminder = Application.OpenForms.OfType<frmRegisterNag2>().FirstOrDefault();
                    if (oReminder != null && oReminder.Visible)
                    {
                        oAnswer.Stop();
                        Call(oReminder, "lnkContinuetrial_LinkClicked", null, null);
                    }
                };
                oAnswer.Start();
            }
            oForm.Show();
            Pump(500);
            return oForm;
        }

        /// <summary>
        /// Every window closed, as when the program ends.
        /// </summary>
        public static void CloseAll()
        {
            foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
            {
                oForm.Close();
            }
        }

        /// <summary>
        /// A port on 127.0.0.1 that nothing listens on, for a server stand-in of a test.
        /// </summary>
        public static int FreePort()
        {
            TcpListener oProbe = new TcpListener(IPAddress.Loopback, 0);
            oProbe.Start();
            int nPort = ((IPEndPoint)oProbe.LocalEndpoint).Port;
            oProbe.Stop();
            return nPort;
        }

        public static void Pump(int nMilliseconds)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(nMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers the next message box, as its user would, with OK or the button named, and
        /// returns its text.
        /// </summary>
        public static Func<string> AnswerMessageBox(string sButton = null)
        {
            string sText = null;
            Timer oAnswer = new Timer { Interval = 100 };
            oAnswer.Tick += (s, e) =>
            {
                Form oBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (oBox != null)
                {
                    oAnswer.Stop();
                    sText = (string)oBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oBox);
                    Button btnAnswer = oBox.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == sButton);
                    if (btnAnswer != null)
                    {
                        btnAnswer.PerformClick();
                    }
                    else
                    {
                        oBox.Close();
                    }
                }
            };
            oAnswer.Start();
            return () => sText;
        }

        public static T Get<T>(object oObject, string sName)
        {
            return (T)oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
        }

        /// <summary>
        /// Acts with the screen's working area as a taskbar of the given height would leave it;
        /// under Xvfb there is none, so the working area is the whole screen again afterwards.
        /// </summary>
        public static void WithTaskbar(int nHeight, Action oAct)
        {
            Rectangle rectBounds = Screen.PrimaryScreen.Bounds;
            FieldInfo oWorkArea = typeof(Screen).GetField("workarea", BindingFlags.NonPublic | BindingFlags.Instance);
            oWorkArea.SetValue(Screen.PrimaryScreen, new Rectangle(rectBounds.X, rectBounds.Y, rectBounds.Width, rectBounds.Height - nHeight));
            try
            {
                oAct();
            }
            finally
            {
                oWorkArea.SetValue(Screen.PrimaryScreen, rectBounds);
            }
        }

        public static object Call(object oObject, string sName, params object[] lstArgs)
        {
            return oObject.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(oObject, lstArgs);
        }
    }

    public class RecorderStartTests
    {
        [Fact]
        public void ASavedSettingComesBackIntoTheMainWindowAtTheNextStart()
        {
            frmMain oFirst = Recorder.Start();
            try
            {
                Program.bAudioOnly = true;
                Assert.True((bool)Recorder.Call(oFirst, "SaveSettings"));
                Recorder.Get<CheckBox>(oFirst, "chkOpenFile").Checked = true;
                oFirst.Close();
                Program.bAudioOnly = false;
                Program.bOpenFileAfterCapture = false;

                frmMain oSecond = Recorder.Start();
                Assert.True(Program.bAudioOnly);
                Assert.True(Recorder.Get<TabButton3State>(oSecond, "tabRecordAudio").Checked);
                Assert.True(Recorder.Get<CheckBox>(oSecond, "chkOpenFile").Checked);
                Assert.StartsWith(Program.sAppTitle, oSecond.Text);
                oSecond.Close();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Program.sRegistrySubLocation, false);
            }
        }

        [Fact]
        public void TheScreenDictionariesHoldTheScreenAndAll()
        {
            Program.oErrorLog = new cErrorLog();
            Program.InitializeSettings();
            Screen oScreen = Screen.PrimaryScreen;
            Assert.Equal(oScreen, Program.dictScreensInfo[oScreen.DeviceName]);
            Assert.Contains(oScreen.DeviceName, Program.dictScreens.Keys);
            Assert.Contains("All", Program.dictScreens.Keys);
            Assert.Equal(oScreen.DeviceName, Program.sSelectedScreen);
            Assert.Equal(oScreen.Bounds, Program.GetSelectedScreenBounds());
        }
    }
}
