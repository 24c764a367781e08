/*
 * Handles the main window's controls for choosing the capture area, switching speaker and
 * microphone recording, the stop-after option, preset and typed sizes, and global hotkeys. Area
 * choices are written into shared static fields on Program: the full-screen flag, the selected
 * size and offsets, and a saved custom size and offsets. SetAreaState and ShowAreaSelection then
 * bring the area overlay and the webcam form in line with those fields. The bSkipCustomArea flag
 * is raised around changes made from code to the custom radio button and the size spinners, so
 * their change handlers do not overwrite values that were just set. Hotkeys are registered on
 * timer1's first tick and arrive through WndProc, which also takes a separate application message
 * that can show the form or kill the recording process and exit.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using FastScreenRecorder.Properties;

namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Lets the header panel act as a drag handle for the form by passing the mouse event to
        /// Program.DragForm; any failure is only logged.
        /// </summary>
        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Program.DragForm(this, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Acts only on the change from custom to full screen. Testing both the checked state and
        /// Program.bFullScreen means the event raised when this radio is unchecked, or a repeat
        /// check while already full screen, does no work.
        /// </summary>
        private void rdFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdFullScreen.Checked && !Program.bFullScreen)
                {
                    Program.bFullScreen = true;
                    this.SetAreaState();
                    this.ShowAreaSelection();
                    // ShowAreaSelection already calls ChangeResolution on the overlay, so this is
                    // a second call made after the overlay and webcam form have been placed.
                    if (this.oAreaSelection != null)
                    {
                        this.oAreaSelection.ChangeResolution();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("rdFullScreen_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same transition as rdFullScreen_CheckedChanged, raised from the tab-style full-screen
        /// control; both controls read and set the one shared Program.bFullScreen flag.
        /// </summary>
        private void tabFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabFullScreen.Checked && !Program.bFullScreen)
                {
                    Program.bFullScreen = true;
                    this.SetAreaState();
                    this.ShowAreaSelection();
                    if (this.oAreaSelection != null)
                    {
                        this.oAreaSelection.ChangeResolution();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabFullScreen_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Acts only on the change from full screen to custom. When bSkipCustomArea is raised, as
        /// mnuPresetResItems_Click does while checking this radio from code, only the mode flag and
        /// SetAreaState change, and the caller sets the size and shows the overlay itself.
        /// </summary>
        private void rdCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdCustom.Checked && Program.bFullScreen)
                {
                    Program.bFullScreen = false;
                    this.SetAreaState();
                    if (!this.bSkipCustomArea)
                    {
                        // A saved custom size is reused only when both dimensions are positive.
                        // Each is passed through cScreenshot.CorrectHeightWidth together with the
                        // selected screen's width or height, and the saved offsets are restored
                        // unchanged.
                        if (Program.nCustomResHeight > 0 && Program.nCustomResWidth > 0)
                        {
                            Program.nSelectedResWidth = cScreenshot.CorrectHeightWidth(Program.nCustomResWidth, Program.GetSelectedScreenBoundsWidth());
                            Program.nSelectedResHeight = cScreenshot.CorrectHeightWidth(Program.nCustomResHeight, Program.GetSelectedScreenBoundsHeight());
                            Program.nOffSetX = Program.nCustomOffSetX;
                            Program.nOffsetY = Program.nCustomOffsetY;
                        }
                        else
                        {
                            // With no saved custom area, the default is 800 by 600, centred on the
                            // selected screen. On a 1920 by 1080 screen the offsets come out as
                            // (1920 - 800) / 2 = 560 and (1080 - 600) / 2 = 240.
                            Program.nSelectedResWidth = 800;
                            Program.nSelectedResHeight = 600;
                            Program.nOffSetX = (Program.GetSelectedScreenBoundsWidth() - 800) / 2;
                            Program.nOffsetY = (Program.GetSelectedScreenBoundsHeight() - 600) / 2;
                        }
                        this.ShowAreaSelection();
                        if (this.oAreaSelection != null)
                        {
                            this.oAreaSelection.ChangeResolution();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("rdCustom_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Makes sure the area overlay and the webcam form exist and are visible, places them for
        /// the current shared area values, and then returns the main form to the front. A live
        /// instance of either form is reused; a disposed reference is dropped and replaced by a new
        /// instance rather than shown again.
        /// </summary>
        public void ShowAreaSelection()
        {
            try
            {
                if (this.oAreaSelection != null && this.oAreaSelection.IsDisposed)
                {
                    this.oAreaSelection = null;
                }

                if (this.oAreaSelection == null)
                {
                    this.oAreaSelection = new frmAreaSelection();
                }

                // The overlay is shown and adjusted before the webcam form, and ChangeResolution
                // runs only after both have been placed.
                this.oAreaSelection.Show();
                this.oAreaSelection.AdjustAreaSelection();

                // The webcam form is kept in Program rather than on this form, so the disposed
                // check and recreation work on that shared reference.
                if (Program.oWebcamForm != null && Program.oWebcamForm.IsDisposed)
                {
                    Program.oWebcamForm = null;
                }
                if (Program.oWebcamForm == null)
                {
                    Program.oWebcamForm = new frmWebcamForm();
                }
                Program.oWebcamForm.Show();
                Program.oWebcamForm.AdjustWebcamPosition();

                this.oAreaSelection.ChangeResolution();

                // Bringing Program.oMainForm to the front last keeps the overlay and webcam
                // windows that were just shown from covering it.
                Program.oMainForm.BringToFront();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowAreaSelection", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Unlike rdCustom_CheckedChanged, this only clears the full-screen flag and refreshes the
        /// overlay. It restores no saved size or offsets and does not call ShowAreaSelection, so
        /// the overlay is resized only when it already exists.
        /// </summary>
        private void tabCustom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabCustom.Checked && Program.bFullScreen)
                {
                    Program.bFullScreen = false;
                    this.SetAreaState();
                    if (this.oAreaSelection != null)
                    {
                        this.oAreaSelection.ChangeResolution();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabCustom_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Toggles speaker recording. Turning it on first calls the WaveIn, Wasapi and Dshow device
        /// loaders; recording is turned on only when that pass leaves Program.bSpeakerDeviceFound
        /// set, and otherwise the not-found message is shown. Turning it off needs no device pass.
        /// SetSpeakerState runs on every path to bring the controls in line with the flag.
        /// </summary>
        private void btnSpeakerIcon_Click(object sender, EventArgs e)
        {
            try
            {
                // An 'on' flag with no device known is cleared first, so the click takes the
                // turn-on path and scans the devices again instead of switching recording off.
                if (!Program.bSpeakerDeviceFound)
                {
                    Program.bRecordSpeaker = false;
                }

                if (!Program.bRecordSpeaker)
                {
                    LoadWaveInDevicesCombo();
                    LoadWasapiDevicesCombo();
                    GetDshowDeviceList();
                    CheckAndPopulateDshowDevices();
                    if (Program.bSpeakerDeviceFound)
                    {
                        Program.bRecordSpeaker = true;
                    }
                    else
                    {
                        Program.bRecordSpeaker = false;
                        System.Windows.Forms.MessageBox.Show(Resources.Main_SpeakerNotFound, Program.sAppTitle);
                    }
                }
                else
                {
                    Program.bRecordSpeaker = false;
                }
                SetSpeakerState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSpeakerIcon_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same toggle logic as btnSpeakerIcon_Click for the second speaker control; a change to
        /// one handler is not picked up by the other.
        /// </summary>
        private void btnSpeakerBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Program.bSpeakerDeviceFound)
                {
                    Program.bRecordSpeaker = false;
                }

                if (!Program.bRecordSpeaker)
                {
                    LoadWaveInDevicesCombo();
                    LoadWasapiDevicesCombo();
                    GetDshowDeviceList();
                    CheckAndPopulateDshowDevices();
                    if (Program.bSpeakerDeviceFound)
                    {
                        Program.bRecordSpeaker = true;
                    }
                    else
                    {
                        Program.bRecordSpeaker = false;
                        System.Windows.Forms.MessageBox.Show(Resources.Main_SpeakerNotFound, Program.sAppTitle);
                    }
                }
                else
                {
                    Program.bRecordSpeaker = false;
                }
                SetSpeakerState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSpeakerBtn_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Toggles microphone recording behind the privacy setting read by GetPrivacySettings. When
        /// that setting leaves Program.bMicAllowedFromPrivacy false, the modal frmPrivacy dialog is
        /// shown and the setting is read again after it closes. If access is still not allowed, the
        /// recording flag is left as it was, but SetMicState still runs.
        /// </summary>
        private void btnMicrophoneIcon_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrivacySettings();
                if (!Program.bMicAllowedFromPrivacy)
                {
                    frmPrivacy oPrivacy = new frmPrivacy();
                    oPrivacy.ShowDialog();
                    GetPrivacySettings();
                }

                if (Program.bMicAllowedFromPrivacy)
                {
                    // As with the speaker, a set flag with no device found is cleared so that the
                    // click scans the devices again rather than switching off.
                    if (!Program.bMicDeviceFound)
                    {
                        Program.bRecordMic = false;
                    }

                    if (!Program.bRecordMic)
                    {
                        LoadWaveInDevicesCombo();
                        LoadWasapiDevicesCombo();
                        GetDshowDeviceList();
                        CheckAndPopulateDshowDevices();
                        // Recording is turned on only when the device pass sets
                        // Program.bMicDeviceFound; otherwise the not-found message is shown and
                        // the flag stays false.
                        if (Program.bMicDeviceFound)
                        {
                            Program.bRecordMic = true;
                        }
                        else
                        {
                            Program.bRecordMic = false;
                            System.Windows.Forms.MessageBox.Show(Resources.Main_MicNotFound, Program.sAppTitle);
                        }
                    }
                    else
                    {
                        Program.bRecordMic = false;
                    }
                }
                SetMicState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnMicrophoneIcon_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same privacy check and toggle as btnMicrophoneIcon_Click for the second microphone
        /// control.
        /// </summary>
        private void btnMicrophoneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrivacySettings();
                if (!Program.bMicAllowedFromPrivacy)
                {
                    frmPrivacy oPrivacy = new frmPrivacy();
                    oPrivacy.ShowDialog();
                    GetPrivacySettings();
                }

                if (Program.bMicAllowedFromPrivacy)
                {
                    if (!Program.bMicDeviceFound)
                    {
                        Program.bRecordMic = false;
                    }

                    if (!Program.bRecordMic)
                    {
                        LoadWaveInDevicesCombo();
                        LoadWasapiDevicesCombo();
                        GetDshowDeviceList();
                        CheckAndPopulateDshowDevices();
                        if (Program.bMicDeviceFound)
                        {
                            Program.bRecordMic = true;
                        }
                        else
                        {
                            Program.bRecordMic = false;
                            System.Windows.Forms.MessageBox.Show(Resources.Main_MicNotFound, Program.sAppTitle);
                        }
                    }
                    else
                    {
                        Program.bRecordMic = false;
                    }
                }

                SetMicState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnMicrophoneBtn_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Copies bTempStopAfter into Program.bStopRecordingAfter and refreshes the stop-after
        /// controls. It reads that field rather than the check box's own state. Events raised
        /// before bLoadComplete is set are ignored, so loading the form shows no message and
        /// changes no setting.
        /// </summary>
        private void chkStop_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bLoadComplete)
                {
                    return;
                }

                // Unregistered copies keep the option off. If bTempStopAfter is on, the
                // registration message is shown and bTempStopAfter is reset, and in both cases
                // Program.bStopRecordingAfter is left untouched.
                if (!Program.bRegistered)
                {
                    if (bTempStopAfter)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.Main_FeatureInRegistered, Program.sAppTitle);
                        bTempStopAfter = false;
                    }
                    return;
                }

                if (bTempStopAfter)
                {
                    Program.bStopRecordingAfter = true;
                }
                else
                {
                    Program.bStopRecordingAfter = false;
                }
                this.SetStopRecState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("chkStop_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Toggles stop-after-recording and keeps bTempStopAfter in step with
        /// Program.bStopRecordingAfter, so a later chkStop_CheckedChanged copies the same value
        /// back. In an unregistered copy the toggle is refused, and the message is shown only when
        /// the option is off, that is, when the click would turn it on.
        /// </summary>
        private void btnStopRecIcon_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Program.bRegistered)
                {
                    if (!Program.bStopRecordingAfter)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.Main_FeatureInRegistered, Program.sAppTitle);
                    }
                    return;
                }

                if (Program.bStopRecordingAfter)
                {
                    Program.bStopRecordingAfter = false;
                    bTempStopAfter = false;
                }
                else
                {
                    Program.bStopRecordingAfter = true;
                    bTempStopAfter = true;
                }

                this.SetStopRecState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnStopRecIcon_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Starts a recording through StartRecording; btnRecordBtn_Click does the same for the
        /// other record control.
        /// </summary>
        private void btnRecordIcon_Click(object sender, EventArgs e)
        {
            try
            {
                this.StartRecording();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRecordIcon_Click", ex.Message, "frmMain");
            }
        }

        private void btnRecordBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.StartRecording();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRecordBtn_Click", ex.Message, "frmMain");
            }
        }

        #region Area Selection Form
        /// <summary>
        /// Receives a width, height and left and top offset, and writes them into the spinners, the
        /// selected fields and the saved custom fields, so a later switch back to custom mode
        /// restores this area. Setting a spinner raises its ValueChanged handler when the value
        /// differs, and a value outside the spinner's Minimum or Maximum throws. Such a throw is
        /// logged before any Program field is changed.
        /// </summary>
        public void UpdateCustomResolution(int nWidth, int nHeight, int nLeft, int nTop)
        {
            try
            {
                this.nTxtWidth.Value = nWidth;
                this.nTxtHeight.Value = nHeight;

                Program.nSelectedResWidth = nWidth;
                Program.nSelectedResHeight = nHeight;
                Program.nOffSetX = nLeft;
                Program.nOffsetY = nTop;

                Program.nCustomOffSetX = Program.nOffSetX;
                Program.nCustomOffsetY = Program.nOffsetY;
                Program.nCustomResWidth = Program.nSelectedResWidth;
                Program.nCustomResHeight = Program.nSelectedResHeight;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UpdateCustomResolution", ex.Message, "frmMain");
            }
        }
        #endregion

        /// <summary>
        /// Each value change of either spinner, whether typed or set from code, goes through
        /// UpdateCustomArea.
        /// </summary>
        private void nTxtWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateCustomArea();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("nTxtWidth_ValueChanged", ex.Message, "frmMain");
            }
        }

        private void nTxtHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateCustomArea();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("nTxtHeight_ValueChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Does nothing while bSkipCustomArea is raised, so code can set the spinners without a
        /// change being sent back. The saved custom size is updated only outside full-screen mode,
        /// which keeps spinner changes made while full screen from overwriting it. The overlay, if
        /// it exists, gets the new size in either mode.
        /// </summary>
        private void UpdateCustomArea()
        {
            try
            {
                if (!this.bSkipCustomArea)
                {
                    if (!Program.bFullScreen)
                    {
                        Program.nCustomResWidth = (int)this.nTxtWidth.Value;
                        Program.nCustomResHeight = (int)this.nTxtHeight.Value;
                    }

                    if (this.oAreaSelection != null)
                    {
                        this.oAreaSelection.ChangeResolution((int)this.nTxtWidth.Value, (int)this.nTxtHeight.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UpdateCustomArea", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Marks the current speaker choice before opening the menu under its button. Only items
        /// whose runtime type is named ToolStripMenuItem are touched, so separators and other strip
        /// items are skipped. Each item's Tag is compared as a string with
        /// Program.sSelectedSpeakerDevice.
        /// </summary>
        private void btnSpeakerOptions_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.mnuSpeaker.Items.Count; i++)
                {
                    if (this.mnuSpeaker.Items[i].GetType().Name == "ToolStripMenuItem")
                    {
                        ToolStripMenuItem oItem = (ToolStripMenuItem)this.mnuSpeaker.Items[i];

                        if (Program.sSelectedSpeakerDevice == Convert.ToString(oItem.Tag))
                        {
                            oItem.BackColor = Color.BurlyWood;
                        }
                        else if (Program.bUseDshowDevice && Convert.ToString(oItem.Tag) == "Speaker")
                        {
                            oItem.BackColor = Color.BurlyWood;
                        }
                        else
                        {
                            oItem.BackColor = Color.White;
                        }
                    }
                }
                // The point is relative to the button, so the menu opens at its left edge, two
                // pixels below its bottom.
                this.mnuSpeaker.Show(this.btnSpeakerOptions, new Point(0, this.btnSpeakerOptions.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSpeakerOptions_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same marking as the speaker menu, but only by matching each Tag with
        /// Program.sSelectedMicDevice; there is no Dshow case here.
        /// </summary>
        private void btnMicOptions_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.mnuMic.Items.Count; i++)
                {
                    if (this.mnuMic.Items[i].GetType().Name == "ToolStripMenuItem")
                    {
                        ToolStripMenuItem oItem = (ToolStripMenuItem)this.mnuMic.Items[i];
                        if (Program.sSelectedMicDevice == Convert.ToString(oItem.Tag))
                        {
                            oItem.BackColor = Color.BurlyWood;
                        }
                        else
                        {
                            oItem.BackColor = Color.White;
                        }
                    }
                }
                this.mnuMic.Show(this.btnMicOptions, new Point(0, this.btnMicOptions.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnMicOptions_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// After the width spinner is left, CorrectWidth first makes the width even, and the
        /// overlay then works out its left position again from the corrected value.
        /// </summary>
        private void nTxtWidth_Validated(object sender, EventArgs e)
        {
            try
            {
                this.CorrectWidth();
                if (this.oAreaSelection != null)
                {
                    this.oAreaSelection.ReCalculateLeftPos((int)nTxtWidth.Value);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("nTxtWidth_Validated", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Forces an even custom width by rounding an odd value up, unless that goes past the
        /// selected screen's width. For example, 801 becomes 802 on a 1920-wide screen; on a
        /// 1365-wide screen 1365 becomes 1366, is capped to 1365, then drops to 1364. Even values,
        /// and any value in full-screen mode, are left as they are.
        /// </summary>
        private void CorrectWidth()
        {
            try
            {
                if (!Program.bFullScreen)
                {
                    int nTxtValue = Convert.ToInt32(this.nTxtWidth.Value);
                    if (nTxtValue % 2 != 0)
                    {
                        nTxtValue = nTxtValue + 1;
                        if (nTxtValue > Program.GetSelectedScreenBoundsWidth())
                        {
                            nTxtValue = Program.GetSelectedScreenBoundsWidth();
                        }

                        if (nTxtValue % 2 != 0)
                        {
                            nTxtValue = nTxtValue - 1;
                        }

                        // Writing the corrected value raises nTxtWidth_ValueChanged, which passes
                        // the new width on through UpdateCustomArea.
                        this.nTxtWidth.Value = nTxtValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CorrectWidth", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// After the height spinner is left, CorrectHeight makes the height even, and the overlay
        /// then works out its top position again from the corrected value.
        /// </summary>
        private void nTxtHeight_Validated(object sender, EventArgs e)
        {
            try
            {
                this.CorrectHeight();
                if (this.oAreaSelection != null)
                {
                    this.oAreaSelection.ReCalculateTopPos((int)nTxtHeight.Value);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("nTxtHeight_Validated", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same rule as CorrectWidth against the selected screen's height: 599 becomes 600, and an
        /// odd value equal to an odd screen height is capped and then lowered by one.
        /// </summary>
        private void CorrectHeight()
        {
            try
            {
                if (!Program.bFullScreen)
                {
                    int nTxtValue = Convert.ToInt32(this.nTxtHeight.Value);
                    if (nTxtValue % 2 != 0)
                    {
                        nTxtValue = nTxtValue + 1;
                        if (nTxtValue > Program.GetSelectedScreenBoundsHeight())
                        {
                            nTxtValue = Program.GetSelectedScreenBoundsHeight();
                        }
                        if (nTxtValue % 2 != 0)
                        {
                            nTxtValue = nTxtValue - 1;
                        }
                        this.nTxtHeight.Value = nTxtValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CorrectHeight", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Applies a preset size taken from the clicked item's text, split on the letter x, so an
        /// item reading 1280x720 gives width 1280 and height 720. Text without an x, or with parts
        /// that are not numbers, throws and is only logged. The area is centred on the selected
        /// screen, saved as the custom area too, and shown.
        /// </summary>
        private void mnuPresetResItems_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
                string sResolution = mnuItem.Text;

                if (!string.IsNullOrEmpty(sResolution))
                {
                    string[] sSplit = sResolution.Split(new string[] { "x" }, StringSplitOptions.None);
                    int nWidth = Convert.ToInt32(sSplit[0]);
                    int nHeight = Convert.ToInt32(sSplit[1]);

                    // Checking rdCustom from code runs rdCustom_CheckedChanged. Raising
                    // bSkipCustomArea around it keeps that handler from restoring the old custom
                    // size and showing the overlay, since this method does both itself.
                    if (rdCustom.Checked == false)
                    {
                        this.bSkipCustomArea = true;
                        this.rdCustom.Checked = true;
                        this.bSkipCustomArea = false;
                    }

                    Program.nSelectedResWidth = nWidth;
                    Program.nSelectedResHeight = nHeight;
                    // For example, a 1280 by 720 preset on a 1920 by 1080 screen gives offsets
                    // (1920 - 1280) / 2 = 320 and (1080 - 720) / 2 = 180.
                    Program.nOffSetX = (Program.GetSelectedScreenBoundsWidth() - nWidth) / 2;
                    Program.nOffsetY = (Program.GetSelectedScreenBoundsHeight() - nHeight) / 2;

                    // Saving the preset as the custom area means a later switch from full screen
                    // back to custom restores this size and position.
                    Program.nCustomOffSetX = Program.nOffSetX;
                    Program.nCustomOffsetY = Program.nOffsetY;
                    Program.nCustomResWidth = Program.nSelectedResWidth;
                    Program.nCustomResHeight = Program.nSelectedResHeight;

                    this.ShowAreaSelection();

                    // The spinners are updated with bSkipCustomArea raised, so their handlers do
                    // not call ChangeResolution with the size alone. The call below then passes
                    // the size and the centred offsets together.
                    this.bSkipCustomArea = true;
                    this.nTxtWidth.Value = nWidth;
                    this.nTxtHeight.Value = nHeight;
                    this.bSkipCustomArea = false;

                    if (this.oAreaSelection != null)
                    {
                        this.oAreaSelection.ChangeResolution(nWidth, nHeight, Program.nOffSetX, Program.nOffsetY);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuPresetResItems_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Opens the preset size menu just below its button.
        /// </summary>
        private void btnPresetResolution_Click(object sender, EventArgs e)
        {
            try
            {
                this.mnuSizes.Show(this.btnPresetResolution, new Point(0, this.btnPresetResolution.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPresetResolution_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Toggles the settings section open or closed, swapping the arrow image and its top offset
        /// to match the new state.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The expanded and collapsed heights (322 and 252) must match the border labels,
                // whose bottom label sits one pixel above the form's bottom edge. The MainFormSizeChanged handler
                // is told about each size change.
                if (!bExpanded)
                {
                    bExpanded = true;
                    this.btnSettings.AdvancedImageSettings[0].ImageNormal = Resources.up_arrow_active;
                    this.btnSettings.AdvancedImageSettings[0].ImageTop = 6;
                    this.Height = 322;
                    this.lblBottom.Top = 321;
                    this.lblLeft.Height = 322;
                    this.lblRight.Height = 322;
                }
                else
                {
                    bExpanded = false;
                    this.btnSettings.AdvancedImageSettings[0].ImageNormal = Resources.drop_arrow;
                    this.btnSettings.AdvancedImageSettings[0].ImageTop = 4;
                    this.Height = 252;
                    this.lblBottom.Top = 251;
                    this.lblLeft.Height = 252;
                    this.lblRight.Height = 252;
                }
                // Refresh repaints the button at once so that the swapped arrow image shows.
                this.btnSettings.Refresh();

                if (this.oMainFormSizeChanged != null)
                {
                    this.oMainFormSizeChanged(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSettings_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The base class handles every message first. Then only two kinds are acted on: WM_HOTKEY
        /// for the shortcuts registered in timer1_Tick, and Win32Apis.msgShowMe, whose WParam
        /// carries an action code for TakeAction.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);

                // For WM_HOTKEY, Windows puts the virtual key in the high word of LParam and the
                // modifier flags in the low word. The pair is matched against each configured
                // shortcut in turn rather than by the hotkey id, so the first matching branch
                // wins.
                if (m.Msg == WM_HOTKEY)
                {
                    Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);   // The key of the hotkey that was pressed. 
                    ModifierKeysenum modifier = (ModifierKeysenum)((int)m.LParam & 0xFFFF);       // The modifier of the hotkey that was pressed.
                    // Hotkeys are dropped while any start, stop, pause or resume step is still
                    // running, so a second press during one of those steps does nothing.
                    if (Program.bStartProcessRunning == false && Program.bStopProcessRunning == false && Program.bPauseProcessRunning == false && Program.bResumeProcessRunning == false)
                    {
                        //start/stop recording
                        if (((uint)modifier == Program.nStartStopShortcutModifier) && ((uint)key == Program.nStartStopShortcutKey))
                        {
                            // One key both starts and stops a recording. When no recording is
                            // running it starts one here, otherwise the stop is passed to the StartStopShortcutKeyPressed
                            // handler.
                            if (Program.bRecordingStarted == false)
                            {
                                this.StartRecording();
                            }
                            else
                            {
                                if (this.oStartStopShortcutKeyPressed != null)
                                {
                                    this.oStartStopShortcutKeyPressed(this);
                                }
                            }
                        }
                        //pause/resume recording
                        else if (((uint)modifier == Program.nPauseResumeShortcutModifier) && ((uint)key == Program.nPauseResumeShortcutKey))
                        {
                            // Pause and resume act only during a recording; the handler is passed
                            // the current bRecordingPaused value along with this form.
                            if (Program.bRecordingStarted == true)
                            {
                                if (this.oPauseResumeShortcutKeyPressed != null)
                                {
                                    this.oPauseResumeShortcutKeyPressed(this, this.bRecordingPaused);
                                }
                            }
                        }
                        //tools
                        else if (((uint)modifier == Program.nToolsShortcutModifier) && ((uint)key == Program.nToolsShortcutKey))
                        {
                            // The tools shortcut is likewise forwarded only while a recording
                            // runs, and only when a handler is attached.
                            if (Program.bRecordingStarted == true)
                            {
                                if (this.oToolsShortcutKeyPressed != null)
                                {
                                    this.oToolsShortcutKeyPressed(this);
                                }
                            }
                        }
                        //screenshot fullscreen
                        else if (((uint)modifier == Program.nModifierFullscreen) && ((uint)key == Program.nShortcutKeyFullscreen))
                        {
                            // The screenshot shortcuts in this and the following branches run
                            // whether or not a recording is running.
                            this.TakeScreenshotFullscreen();
                        }
                        //screenshot fullscreen (without taskbar)
                        else if (((uint)modifier == Program.nModifierFullscreenNoTaskbar) && ((uint)key == Program.nShortcutKeyFullscreenNoTaskbar))
                        {
                            this.TakeScreenshotWorkingArea();
                        }
                        //screenshot window
                        else if (((uint)modifier == Program.nModifierWindow) && ((uint)key == Program.nShortcutKeyWindow))
                        {
                            // Clearing Program.bCaptureScrollingWindow before StartCapture keeps a
                            // flag left set by an earlier capture from carrying into this one.
                            Program.bCaptureScrollingWindow = false;
                            this.StartCapture();
                        }
                        //screenshot active window
                        else if (((uint)modifier == Program.nModifierActiveWindow) && ((uint)key == Program.nShortcutKeyActiveWindow))
                        {
                            this.TakeScreenshotActiveWindow();
                        }
                        //screenshot custom rect
                        else if (((uint)modifier == Program.nModifierCustomRect) && ((uint)key == Program.nShortcutKeyCustomRect))
                        {
                            this.TakeScreenshotCustomRect();
                        }
                    }
                }
                else if (m.Msg == (long)Win32Apis.msgShowMe)
                {
                    // A zero WParam gives action 0; any other value is narrowed to int and passed
                    // to TakeAction, which ignores codes it does not know.
                    int wParam = 0;
                    if (m.WParam != IntPtr.Zero)
                    {
                        wParam = (int)m.WParam;
                    }
                    this.TakeAction(wParam);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("WndProc", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Restores and activates the main form unless a recording is running or an undisposed
        /// frmFinish window exists. Calls from another thread are sent again to the UI thread
        /// through Invoke, which repeats the recording check there. Clearing bAutostartminimized
        /// and setting Visible, Normal state, activation, foreground and topmost brings the window
        /// up even when it was hidden or minimized.
        /// </summary>
        public void ShowMe()
        {
            try
            {
                if (Program.bRecordingStarted)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.ShowMe));
                }
                else
                {
                    if (Program.ofrmFinish != null && !Program.ofrmFinish.IsDisposed)
                    {
                        return;
                    }

                    this.bAutostartminimized = false;
                    this.Visible = true;
                    this.WindowState = FormWindowState.Normal;
                    this.Activate();
                    Program.SetForegroundWindow(this.Handle);
                    Program.ShowWindowsTopMost(this.Handle);
                    // SetAudioVideoTabState then selects the audio or the video tab again from
                    // Program.bAudioOnly.
                    this.SetAudioVideoTabState();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowMe", ex.Message);
            }
        }

        /// <summary>
        /// Maps the code sent with msgShowMe: 0 and 1 show the form, 2 shuts the application down,
        /// and any other code is ignored.
        /// </summary>
        private void TakeAction(int nAction)
        {
            try
            {
                switch (nAction)
                {
                    case 0:
                    case 1:
                        this.ShowMe();
                        break;
                    case 2:
                        try
                        {
                            // A recording process that is still running is killed before exit. Its
                            // Exited handler is detached first, so that handler does not run for
                            // this kill, and failures in either step are swallowed so the exit
                            // below still runs.
                            if (this.oVideoRecordProcess != null && !this.oVideoRecordProcess.HasExited)
                            {
                                try
                                {
                                    if (this.oVideoRecordProcessExited != null)
                                    {
                                        this.oVideoRecordProcess.Exited -= this.oVideoRecordProcessExited;
                                        this.oVideoRecordProcessExited = null;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                this.oVideoRecordProcess.Kill();
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Environment.Exit ends the process at once with code 0 rather than
                        // closing the forms through the message loop.
                        System.Environment.Exit(0);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeAction", ex.Message);
            }
        }
        /// <summary>
        /// Startup step that runs once: the timer turns itself off on its first tick. The audio or
        /// video tab is then set, and all eight global hotkeys are registered against this window's
        /// handle, so their WM_HOTKEY messages reach WndProc. The ids 1, 2, 10 and 5 to 9 are not
        /// read by WndProc, which matches on key and modifier instead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Enabled = false;

                this.SetAudioVideoTabState();

                RegisterHotKey(this.Handle, 1, Program.nStartStopShortcutModifier, Program.nStartStopShortcutKey);
                RegisterHotKey(this.Handle, 2, Program.nPauseResumeShortcutModifier, Program.nPauseResumeShortcutKey);
                RegisterHotKey(this.Handle, 10, Program.nToolsShortcutModifier, Program.nToolsShortcutKey);
                RegisterHotKey(this.Handle, 5, Program.nModifierFullscreen, Program.nShortcutKeyFullscreen);
                RegisterHotKey(this.Handle, 6, Program.nModifierFullscreenNoTaskbar, Program.nShortcutKeyFullscreenNoTaskbar);
                RegisterHotKey(this.Handle, 7, Program.nModifierWindow, Program.nShortcutKeyWindow);
                RegisterHotKey(this.Handle, 8, Program.nModifierActiveWindow, Program.nShortcutKeyActiveWindow);
                RegisterHotKey(this.Handle, 9, Program.nModifierCustomRect, Program.nShortcutKeyCustomRect);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("timer1_Tick", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Checks the audio or video tab from Program.bAudioOnly and then calls the matching click
        /// routine itself, so the rest of the form follows the chosen mode.
        /// </summary>
        private void SetAudioVideoTabState()
        {
            try
            {
                if (Program.bAudioOnly)
                {
                    this.tabRecordAudio.Checked = true;
                    this.tabRecordAudioClick();
                }
                else
                {
                    this.tabRecordVideo.Checked = true;
                    this.tabRecordVideoClick();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetAudioVideoTabState", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Resets both full-screen menu items to white and marks the one that matches
        /// Program.bWithoutTaskBar before opening the menu under its button.
        /// </summary>
        private void btnFullScrOption_Click(object sender, EventArgs e)
        {
            try
            {
                this.mnuFullscreenWithoutTaskBar.BackColor = Color.White;
                this.mnuFullscreenWithTaskBar.BackColor = Color.White;
                if (Program.bWithoutTaskBar)
                {
                    this.mnuFullscreenWithoutTaskBar.BackColor = Color.BurlyWood;
                }
                else
                {
                    this.mnuFullscreenWithTaskBar.BackColor = Color.BurlyWood;
                }

                this.mnuFullScreen.Show(this.btnFullScrOption, new Point(0, this.btnFullScrOption.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFullScrOption_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Unlike the full-screen radio handlers, these menu items apply full-screen mode on each
        /// click, even when already full screen, so switching between with and without the taskbar
        /// rebuilds the overlay.
        /// </summary>
        private void mnuFullscreenWithoutTaskBar_Click(object sender, EventArgs e)
        {
            try
            {
                Program.bFullScreen = true;
                Program.bWithoutTaskBar = true;
                this.SetAreaState();
                this.ShowAreaSelection();
                if (this.oAreaSelection != null)
                {
                    this.oAreaSelection.ChangeResolution();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuFullscreenWithoutTaskBar_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Same as mnuFullscreenWithoutTaskBar_Click, but with Program.bWithoutTaskBar cleared so
        /// that the taskbar area is included.
        /// </summary>
        private void mnuFullscreenWithTaskBar_Click(object sender, EventArgs e)
        {
            try
            {
                Program.bFullScreen = true;
                Program.bWithoutTaskBar = false;
                this.SetAreaState();
                this.ShowAreaSelection();
                if (this.oAreaSelection != null)
                {
                    this.oAreaSelection.ChangeResolution();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuFullscreenWithTaskBar_Click", ex.Message, "frmMain");
            }
        }

        private void txtStartStop_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs the video tab routine only when the tab is checked. A click is ignored while the
        /// video panel is visible and the area heading panel is enabled.
        /// </summary>
        private void tabRecordVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tabRecordVideo.Checked)
                {
                    if (this.pnlVideo.Visible == true && this.pnlSelectAreaHeading.Enabled == true)
                    {
                        //this is disabled state, so should not toggle
                        return;
                    }
                    tabRecordVideoClick();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRecordVideo_Click", ex.Message, "frmMain");
            }
        }
    }
}
