using System;
using System.Windows.Forms;
using NAudio.Wave;

namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs once after the load: starts the hotkey registration (timer1), the reminder, update,
        /// helper-file and message timers, and with /astart the timer that minimises the window.
        /// </summary>
        private void tmrinitprocess_Tick(object sender, EventArgs e)
        {
            try
            {
                tmrinitprocess.Enabled = false;
                timer1.Enabled = true;
                tmrRegister.Enabled = true;
                tmrFfmpeg.Enabled = true;
                tmrUpdate.Enabled = true;
                tmrMessage.Enabled = true;
                tmrHide.Enabled = bAutostartminimized;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrinitprocess_Tick", ex.Message, "frmMain");
            }
        }

        private void tmrHide_Tick(object sender, EventArgs e)
        {
            try
            {
                tmrHide.Enabled = false;
                if (bAutostartminimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrHide_Tick", ex.Message, "frmMain");
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnMinimize_Click", ex.Message, "frmMain");
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                bMinimized = (this.WindowState == FormWindowState.Minimized);
                if (this.cf != null)
                {
                    this.cf(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmMain_Resize", ex.Message, "frmMain");
            }
        }

        private void btnActiveWindow_Click(object sender, EventArgs e)
        {
        }

        private void btnFlag_Click(object sender, EventArgs e)
        {
        }

        private void btnFullscreen_Click(object sender, EventArgs e)
        {
        }

        private void btnFullScreenNoTaskbar_Click(object sender, EventArgs e)
        {
        }

        private void btnSettingsIcon_Click(object sender, EventArgs e)
        {
        }

        private void btnWebcamBtn_Click(object sender, EventArgs e)
        {
        }

        private void btnWebcamIcon_Click(object sender, EventArgs e)
        {
        }

        private void btnWebcamOptions_Click(object sender, EventArgs e)
        {
        }

        private void btnWindow_Click(object sender, EventArgs e)
        {
        }

        private void lblCustom_Click(object sender, EventArgs e)
        {
        }

        private void lblFullscreen_Click(object sender, EventArgs e)
        {
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
        }

        private void mnuCheckForUpdate_Click(object sender, EventArgs e)
        {
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
        }

        private void mnuRegister_Click(object sender, EventArgs e)
        {
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
        }

        private void mnuWebsite_Click(object sender, EventArgs e)
        {
        }

        private void tabRecommended_Click(object sender, EventArgs e)
        {
        }

        private void tabRecordAudio_Click(object sender, EventArgs e)
        {
        }

        private void tabRegisterNow_Click(object sender, EventArgs e)
        {
        }

        private void tabSettings_Click(object sender, EventArgs e)
        {
        }

        private void tmrFfmpeg_Tick(object sender, EventArgs e)
        {
        }

        private void tmrMessage_Tick(object sender, EventArgs e)
        {
        }

        private void tmrRegister_Tick(object sender, EventArgs e)
        {
        }

        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
        }

        private void mnuLanguageItem_Click(object sender, EventArgs e)
        {
        }

        private void webcam_Click(object sender, EventArgs e)
        {
        }

        private void CheckAndPopulateDshowDevices()
        {
        }

        private void LoadWaveInDevicesCombo()
        {
        }

        private void LoadWasapiDevicesCombo()
        {
        }

        private void Cleanup()
        {
        }

        private void RecordVideo()
        {
        }

        private void StopRecording()
        {
        }

        private void SetAreaState()
        {
        }

        private void SetStopRecState()
        {
        }

        private void SetWebcamState()
        {
        }

        private void tabRecordAudioClick()
        {
        }

        private void tabRecordVideoClick()
        {
        }

        private void StartCapture()
        {
        }

        private void TakeScreenshotFullscreen()
        {
        }

        private void TakeScreenshotWorkingArea()
        {
        }

        private void TakeScreenshotActiveWindow()
        {
        }

        public void StartRecording()
        {
        }

        public void SetRegistrationState()
        {
        }

        public void RefreshAudioDevices()
        {
        }

        public void ShowHideWebcam()
        {
        }

        public void StopSaveRecording()
        {
        }

        private void SetControlStates(bool bRecording)
        {
        }

        private void oInputAudio_RecordingStopped(object sender)
        {
        }

        private void TakeScreenshotOfWindow(cScreenshot oTempScreenshot, IntPtr ptrWindow)
        {
        }

        public void UpdateWebcamSize(int nWidth, int nHeight, int nLeft, int nTop)
        {
        }

        private IWaveIn CreateWaveInDevice()
        {
            return null;
        }
    }
}
