/*
 * Checks registration against a licence server run in the test process on a free loopback port.
 * StartServer points both the registry setting and Program.sLicenceServerUrl at it and makes it
 * answer with a chosen refusal code. The register dialog and the reminder are driven by timers,
 * because those windows block the call that opens them. The other tests call
 * Program.RegisterVerify directly and compare its return code and message text. Dispose stops the
 * server if one was started, closes all windows and deletes the settings key.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;
using Resources = FastScreenRecorder.Properties.Resources;

namespace Tests
{
    public class LicenceTests : IDisposable
    {
        private HttpListener oServer;

        /// <summary>
        /// The licence server stand-in on this machine, with the setting pointing at it.
        /// </summary>
        private void StartServer(int nRefusal)
        {
            // The port is chosen first so the same number goes into both settings below.
            int nPort = Recorder.FreePort();
            oServer = LicenceServer.Server.Start(nPort, nRefusal);
            using (RegistryKey rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\FastScreenRecorder"))
            {
                // Written to the registry for a later Start to read; the field is also set for the
                // direct RegisterVerify calls.
                rkSettings.SetValue("LicenceServer", "http://127.0.0.1:" + nPort + "/");
            }
            Program.sLicenceServerUrl = "http://127.0.0.1:" + nPort + "/";
        }

        public void Dispose()
        {
            if (oServer != null)
            {
                oServer.Stop();
            }
            Recorder.CloseAll();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FastScreenRecorder", false);
        }

        [Fact]
        public void AKeyRefusedByTheServerLeavesTheCopyUnregistered()
        {
            StartServer(1);
            frmMain oMain = Recorder.Start();
            string sMessage = null;
            // Started before the click below, so it can act on the register form while the click's
            // handler is still running. The assertions after the call rely on the timer having run
            // by then.
            Timer oEnter = new Timer { Interval = 100 };
            oEnter.Tick += (s, e) =>
            {
                frmRegister oRegister = Application.OpenForms.OfType<frmRegister>().FirstOrDefault();
                if (oRegister != null && oRegister.Visible)
                {
                    // Stopped first so a later tick cannot act on the same form again.
                    oEnter.Stop();
                    RegControl oControl = Recorder.Get<RegControl>(oRegister, "regCont");
                    oControl.SEnteredKey = "ABCD-EFGH-1234";
                    // Armed before the click, because the refusal is shown as a message box.
                    Func<string> sAnswer = Recorder.AnswerMessageBox();
                    Recorder.Call(oControl, "btnRegister_Click", null, EventArgs.Empty);
                    sMessage = sAnswer();
                    // A refused key must leave the register form open for another try.
                    Assert.False(oRegister.IsDisposed);
                    oRegister.Close();
                }
            };
            oEnter.Start();
            Recorder.Call(oMain, "tabRegisterNow_Click", null, EventArgs.Empty);

            Assert.Equal(Resources.Main_InvalidKey, sMessage);
            Assert.False(Program.bRegistered);
            Assert.Equal(Resources.Main_UnRegistered, Recorder.Get<Label>(oMain, "lblRegStatus").Text);
            Assert.True(Recorder.Get<Button3State>(oMain, "tabRegisterNow").Visible);
            using (RegistryKey rkSettings = Registry.CurrentUser.OpenSubKey(@"Software\FastScreenRecorder"))
            {
                // A refused key is not stored in the settings.
                Assert.Null(rkSettings.GetValue("RegistrationKey"));
            }
        }

        [Fact]
        public void AnEmptyKeyIsRefusedBeforeAskingAndAStoppedServerAsksForTheConnection()
        {
            Program.oErrorLog = new cErrorLog();
            Program.sLicenceServerUrl = "http://127.0.0.1:" + Recorder.FreePort() + "/";
            string sMessage;
            // A key of blanks returns 1, with the text asking for a proper key, before any request
            // is made.
            Assert.Equal(1, Program.RegisterVerify("  ", out sMessage));
            Assert.Equal(Resources.Register_EnterKeyProper, sMessage);

            // FreePort gives a port nothing listens on, so the request fails and RegisterVerify
            // returns -1 with the connection message.
            Assert.Equal(-1, Program.RegisterVerify("ABCD-EFGH-1234", out sMessage));
            Assert.Equal(Resources.Main_CheckInternetConnection, sMessage);
            Assert.False(Program.bRegistered);
        }

        [Fact]
        public void EachRefusalOfTheServerHasItsText()
        {
            Program.oErrorLog = new cErrorLog();
            string[] lstTexts = { Resources.Main_InvalidKey, Resources.Main_KeyAlreadyUsed, Resources.Main_KeyBlocked,
                Resources.Main_KeyExpired, Resources.Main_InvalidactivationDate, Resources.Main_UnauthorizedUser };
            // Each refusal code from 1 to 6 comes back as the return value, with the text at index
            // code - 1; for example, code 3 maps to Main_KeyBlocked.
            for (int nCode = 1; nCode <= 6; nCode++)
            {
                StartServer(nCode);
                string sMessage;
                Assert.Equal(nCode, Program.RegisterVerify("ABCD-EFGH-1234", out sMessage));
                Assert.Equal(lstTexts[nCode - 1], sMessage);
                // Stopped at the end of each pass, so the next StartServer runs a new server on a
                // new port.
                oServer.Stop();
            }
            Assert.False(Program.bRegistered);
        }

        [Fact]
        public void TheReminderOpensRegisterWhenAskedTo()
        {
            bool bRegisterShown = false;
            Timer oAnswer = new Timer { Interval = 50 };
            oAnswer.Tick += (s, e) =>
            {
                frmRegisterNag2 oReminder = Application.OpenForms.OfType<frmRegisterNag2>().FirstOrDefault();
                frmRegister oRegister = Application.OpenForms.OfType<frmRegister>().FirstOrDefault();
                if (oReminder != null && oReminder.Visible)
                {
                    Recorder.Call(oReminder, "btnRegister_Click", null, EventArgs.Empty);
                }
                else if (oRegister != null && oRegister.Visible)
                {
                    oAnswer.Stop();
                    bRegisterShown = true;
                    oRegister.Close();
                }
            };
            oAnswer.Start();
            // false leaves the reminder to this test's timer, which presses Register on it and
            // then records and closes the register form that follows.
            Recorder.Start(false);
            Recorder.Pump(500);
            Assert.True(bRegisterShown);
        }
    }
}
