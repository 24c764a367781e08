/*
 * Runs the main form's event handlers and helpers: startup timers, screenshots, picking a window
 * with the mouse, the audio and webcam device menus, and segmented recording with ffmpeg and
 * NAudio. A recording starts in StartRecording. Each StopRecording ends a segment and adds its
 * video, speaker and microphone files to lstRecordGroup as a cRecordGroup. StopSaveRecording mixes
 * each group through CombineGroup, measures it, and concatenates the results with ffmpeg into one
 * output file. Shared fields carry state between the methods: the running ffmpeg process, the
 * loopback capture and its mp3 writer, and the screen bitmap and cScreenshot used for shots. Most
 * handlers catch every exception and write it to Program.oErrorLog instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NAudio.CoreAudioApi;
using NAudio.Lame;
using NAudio.Wave;
using System.Runtime.InteropServices;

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
                // The timer is disabled first, so this one-shot tick cannot repeat, even if a
                // later line throws and the rest is skipped.
                tmrinitprocess.Enabled = false;
                // timer1 is the same timer that ShowSettings enables again after releasing the
                // hotkeys.
                timer1.Enabled = true;
                tmrRegister.Enabled = true;
                tmrFfmpeg.Enabled = true;
                tmrUpdate.Enabled = true;
                tmrMessage.Enabled = true;
                // This is an assignment rather than setting it to true, so a normal start leaves
                // tmrHide off. tmrHide_Tick still checks the same flag before minimizing.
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
                // tmrHide is one-shot. It disables itself on its first tick, so the window is
                // minimized once per start and the user can restore it afterwards.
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
                // frmMain_Resize then sees the new state, records it in bMinimized and raises
                // oMainFormSizeChanged.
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
                // bMinimized is recomputed on every resize, so restoring the window sets it back
                // to false.
                bMinimized = (this.WindowState == FormWindowState.Minimized);
                // The event is raised only when something has subscribed. The form itself is
                // passed as the argument.
                if (this.oMainFormSizeChanged != null)
                {
                    this.oMainFormSizeChanged(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmMain_Resize", ex.Message, "frmMain");
            }
        }

        private void btnActiveWindow_Click(object sender, EventArgs e)
        {
            try
            {
                // TakeScreenshotActiveWindow reads the foreground window before it hides this
                // program's windows.
                TakeScreenshotActiveWindow();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnActiveWindow_Click", ex.Message, "frmMain");
            }
        }

        private void btnFlag_Click(object sender, EventArgs e)
        {
            try
            {
                // The point is relative to btnFlag: x 0 and y at its height plus 2 pixels. The
                // menu therefore opens just below the button's left edge.
                this.mnuLanguage.Show(this.btnFlag, new Point(0, this.btnFlag.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFlag_Click", ex.Message, "frmMain");
            }
        }

        private void btnFullscreen_Click(object sender, EventArgs e)
        {
            try
            {
                // These are the full bounds of the selected screen, so the taskbar is included
                // when it lies on that screen.
                TakeScreenshotFullscreen();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFullscreen_Click", ex.Message, "frmMain");
            }
        }

        private void btnFullScreenNoTaskbar_Click(object sender, EventArgs e)
        {
            try
            {
                // The working area of the selected screen leaves out the taskbar.
                TakeScreenshotWorkingArea();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnFullScreenNoTaskbar_Click", ex.Message, "frmMain");
            }
        }

        private void btnSettingsIcon_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu is placed just under the button, in the same way as the language menu.
                this.mnuOptionsContextMenu.Show(this.btnSettingsIcon, new Point(0, this.btnSettingsIcon.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSettingsIcon_Click", ex.Message, "frmMain");
            }
        }

        private void btnWebcamBtn_Click(object sender, EventArgs e)
        {
            // The text button and the icon share one handler, so both always toggle the same
            // state.
            btnWebcamIcon_Click(sender, e);
        }

        private void btnWebcamIcon_Click(object sender, EventArgs e)
        {
            try
            {
                // As for the microphone: the privacy setting first, then the camera is turned on
                // only when one is found.
                GetPrivacySettings();
                // If the privacy setting denies the camera, frmPrivacy is shown modally and the
                // setting is read again. A user who allows access there can turn the camera on
                // with this same click.
                if (!Program.bCameraAllowedFromPrivacy)
                {
                    frmPrivacy oPrivacy = new frmPrivacy();
                    oPrivacy.ShowDialog();
                    GetPrivacySettings();
                }

                // If access is still denied, the toggle is not touched. Only SetWebcamState runs,
                // and it shows the camera as off because it also requires
                // bCameraAllowedFromPrivacy.
                if (Program.bCameraAllowedFromPrivacy)
                {
                    // A camera that is gone since the last scan forces the flag off. The branch
                    // below then treats this click as switching on and scans the devices again.
                    if (!Program.bWebcamDeviceFound)
                    {
                        Program.bRecordWebcam = false;
                    }

                    // The click toggles. When off, devices are scanned and the camera is switched
                    // on only if one is found. When on, it is switched off without a scan.
                    if (!Program.bRecordWebcam)
                    {
                        LoadWebcamDevices();
                        if (Program.bWebcamDeviceFound)
                        {
                            Program.bRecordWebcam = true;
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.Main_WebcamNotFound, Program.sAppTitle);
                        }
                    }
                    else
                    {
                        Program.bRecordWebcam = false;
                    }
                }
                // This runs on every path, including a denied permission, so the buttons and the
                // overlay always match the final flags.
                SetWebcamState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnWebcamIcon_Click", ex.Message, "frmMain");
            }
        }

        private void btnWebcamOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected camera is marked: menu items whose Tag equals sWebcamSelectedDevice
                // get a BurlyWood background, and all others get white. Separators and other items
                // that are not menu items are left alone.
                foreach (ToolStripItem oItem in this.mnuWebcam.Items)
                {
                    if (oItem is ToolStripMenuItem)
                    {
                        // Convert.ToString turns a null Tag into an empty string, so an item
                        // without a Tag matches only an empty selection.
                        oItem.BackColor = Program.sWebcamSelectedDevice == Convert.ToString(oItem.Tag) ? Color.BurlyWood : Color.White;
                    }
                }
                this.mnuWebcam.Show(this.btnWebcamOptions, new Point(0, this.btnWebcamOptions.Height + 2));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnWebcamOptions_Click", ex.Message, "frmMain");
            }
        }

        private void btnWindow_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is cleared, so the click that ends the capture saves a single window
                // shot instead of starting the scrolling capture in oMouseclickHandler_MouseClick.
                Program.bCaptureScrollingWindow = false;
                StartCapture();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnWindow_Click", ex.Message, "frmMain");
            }
        }

        private void lblCustom_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking the label checks its radio button, so the text works as part of the
                // button's click target.
                rdCustom.Checked = true;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblCustom_Click", ex.Message, "frmMain");
            }
        }

        private void lblFullscreen_Click(object sender, EventArgs e)
        {
            try
            {
                // This works the same way as lblCustom_Click, but for the full screen choice.
                rdFullScreen.Checked = true;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblFullscreen_Click", ex.Message, "frmMain");
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // Who made it, the copyright and the contact are not known here, so those lines are left out.
                string sAbout = Properties.Resources.About_MainHeading + Environment.NewLine
                    + Properties.Resources.About_Version + " " + Application.ProductVersion + Environment.NewLine
                    + string.Format(Properties.Resources.About_Website, sWebsiteUrl);
                // The version line uses Application.ProductVersion, which is taken from the
                // assembly's metadata.
                MessageBox.Show(sAbout, Program.sAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuAbout_Click", ex.Message, "frmMain");
            }
        }

        private void mnuCheckForUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a manual check. None of the flags that tmrFfmpeg_Tick or OfferUpdate set
                // are used, and the dialog is modal over this form.
                frmDownload oDownload = new frmDownload();
                oDownload.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuCheckForUpdate_Click", ex.Message, "frmMain");
            }
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // OpenWebPage appends the page to the site address and adds the setup tracking
                // query.
                OpenWebPage("help.html");
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuHelp_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// A page of the maker's site, on the host of the purchase link, in the browser.
        /// </summary>
        private const string sWebsiteUrl = "https://gardatec.com/fast-screen-recorder/";

        private void OpenWebPage(string sPage)
        {
            // The address is built as base + page + "?utm_source=" + setup source +
            // "&utm_campaign=" + setup campaign. For example, "help.html" gives base +
            // "help.html?utm_source=…&utm_campaign=…". Process.Start with an address opens it in
            // the default browser.
            Process.Start(sWebsiteUrl + sPage + "?utm_source=" + Program.sSetupSource + "&utm_campaign=" + Program.sSetupCampaign);
        }

        private void mnuRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same dialog as the Register Now tab and the reminder.
                ShowRegister();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuRegister_Click", ex.Message, "frmMain");
            }
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSettings();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuSettings_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The options dialog; saved hotkeys are registered again.
        /// </summary>
        private void ShowSettings()
        {
            // folderBrowserDialog1 is passed in, so the settings form uses this form's folder
            // dialog.
            frmSettings oSettings = new frmSettings(folderBrowserDialog1);
            // Only OK re-registers the hotkeys. Cancel keeps the current ones in place.
            if (oSettings.ShowDialog(this) == DialogResult.OK)
            {
                // Every known id is released first, then timer1 registers the saved hotkeys again.
                // Registering an id this window still holds would fail, because Win32
                // RegisterHotKey rejects an id that is already registered on that window.
                UnregisterHotKeys();
                timer1.Enabled = true;
            }
        }

        private void UnregisterHotKeys()
        {
            // These are the ids released from this window's handle; 3 and 4 are not in the list.
            // For an id that is not registered, UnregisterHotKey just returns false, and the
            // result is ignored.
            foreach (int nId in new[] { 1, 2, 5, 6, 7, 8, 9, 10 })
            {
                UnregisterHotKey(this.Handle, nId);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                // The hotkeys are released while the window handle still exists, before the base
                // class raises FormClosed.
                UnregisterHotKeys();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("OnFormClosed", ex.Message, "frmMain");
            }
            // The base call is outside the try, so the FormClosed event is still raised if
            // releasing the hotkeys throws.
            base.OnFormClosed(e);
        }

        private void mnuWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty page makes OpenWebPage open the site's root address with the tracking
                // query.
                OpenWebPage(string.Empty);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuWebsite_Click", ex.Message, "frmMain");
            }
        }

        private void tabRecommended_Click(object sender, EventArgs e)
        {
            try
            {
                // This goes through OpenWebPage like the other pages, so it carries the same
                // tracking query.
                OpenWebPage("recommended.html");
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRecommended_Click", ex.Message, "frmMain");
            }
        }

        private void tabRecordAudio_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a click that leaves the tab checked does anything. A click that unchecks it
                // is ignored.
                if (this.tabRecordAudio.Checked)
                {
                    // A visible video panel with a disabled heading means audio mode is already
                    // active, so a second click does not toggle it.
                    if (this.pnlVideo.Visible == true && this.pnlSelectAreaHeading.Enabled == false)
                    {
                        return;
                    }
                    // Switches to audio-only mode. See tabRecordAudioClick for what it disables
                    // and hides.
                    tabRecordAudioClick();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRecordAudio_Click", ex.Message, "frmMain");
            }
        }

        private void tabRegisterNow_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRegister();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRegisterNow_Click", ex.Message, "frmMain");
            }
        }

        private void ShowRegister()
        {
            // A new dialog is made on each call.
            frmRegister oRegister = new frmRegister();
            oRegister.oCallingForm = this;
            // The dialog is modal with this form as owner, so the main form stays blocked until
            // the dialog closes.
            oRegister.ShowDialog(this);
        }

        private void tabSettings_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSettings();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabSettings_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Once after the start: ffmpeg.exe or vcredist_x86.exe missing beside the program is
        /// downloaded.
        /// </summary>
        private void tmrFfmpeg_Tick(object sender, EventArgs e)
        {
            try
            {
                // This is a one-shot check, made once per start.
                tmrFfmpeg.Enabled = false;
                // vcredist_x86.exe is looked for in the same folder as ffmpeg: the folder of
                // Program.sFFMPEGPath.
                string sVcRedist = Path.Combine(Path.GetDirectoryName(Program.sFFMPEGPath), "vcredist_x86.exe");
                // The dialog opens if either file is missing. Each flag tells frmDownload which
                // file is missing. For example, with ffmpeg present and the redistributable
                // missing, m_DownloadFFMpeg is false and m_DownloadHelperFile2 is true.
                if (!File.Exists(Program.sFFMPEGPath) || !File.Exists(sVcRedist))
                {
                    frmDownload oDownload = new frmDownload();
                    oDownload.CheckFFmpeg = true;
                    oDownload.m_DownloadFFMpeg = !File.Exists(Program.sFFMPEGPath);
                    oDownload.m_DownloadHelperFile2 = !File.Exists(sVcRedist);
                    // The dialog is modal, so this tick waits here until the download dialog
                    // closes.
                    oDownload.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrFfmpeg_Tick", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Every minute: from the tenth minute on, one message of the update list (action
        /// "message": its title, and its address opened on Yes) that has not been shown yet,
        /// never during a recording.
        /// </summary>
        private void tmrMessage_Tick(object sender, EventArgs e)
        {
            try
            {
                // The count grows on every tick. Once it reaches 10, every later tick may show one
                // message that has not been shown yet.
                nMessageTickCount++;
                // Ticks skipped during a recording, or before dtUpdates is loaded, still count
                // toward the 10.
                if (nMessageTickCount < 10 || Program.bRecordingStarted || Program.dtUpdates == null)
                {
                    return;
                }
                // The list is created on first use. It holds the address of every message already
                // shown.
                if (oRecommendUrlListMessage == null)
                {
                    oRecommendUrlListMessage = new List<string>();
                }
                // DataTable.Select keeps only rows whose action column is "message". They are
                // walked in table order, so the first unseen row is the one chosen.
                foreach (DataRow oRow in Program.dtUpdates.Select("action='message'"))
                {
                    string sUrl = Convert.ToString(oRow["url"]);
                    // Messages are told apart by address. Two rows with the same url count as one
                    // message, and each address is shown at most once while this list is kept.
                    if (!oRecommendUrlListMessage.Contains(sUrl))
                    {
                        // The address is recorded before the box is shown. A tick that fires while
                        // the box is still open therefore does not pick the same row again.
                        oRecommendUrlListMessage.Add(sUrl);
                        // BeginInvoke posts the box to the message loop, so the tick returns at
                        // once instead of blocking inside the timer handler.
                        this.BeginInvoke(new delShowMessage(ShowMessage), oRow);
                        // Only one new message is shown per tick.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrMessage_Tick", ex.Message, "frmMain");
            }
        }

        private void ShowMessage(DataRow oRow)
        {
            try
            {
                // Yes opens the row's url with Process.Start. No just closes the box, and the
                // address stays marked as shown.
                if (MessageBox.Show(Convert.ToString(oRow["title"]), Program.sAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Process.Start(Convert.ToString(oRow["url"]));
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowMessage", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Once after the start, an unregistered copy shows the reminder, then frmRegister when
        /// the reminder asks for it.
        /// </summary>
        private void tmrRegister_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is disabled first, so the reminder shows at most once per start.
                tmrRegister.Enabled = false;
                // An autostart-minimized launch skips the reminder too, so no dialog appears over
                // a start that is meant to stay out of the way.
                if (!Program.bRegistered && !bAutostartminimized)
                {
                    frmRegisterNag2 oReminder = new frmRegisterNag2();
                    oReminder.ShowDialog(this);
                    // bShowRegisterDialog is read after the reminder closes. Only then does the
                    // registration dialog follow.
                    if (oReminder.bShowRegisterDialog)
                    {
                        ShowRegister();
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrRegister_Tick", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The automatic check, once after the start: the list is read on a worker thread, and a
        /// newer version is offered as frmDownload does it.
        /// </summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is disabled first, so the check is made once per start.
                tmrUpdate.Enabled = false;
                // bUpdateChecked stops a second check on this form, even if the timer is enabled
                // again.
                if (bUpdateChecked)
                {
                    return;
                }
                bUpdateChecked = true;
                // Reading the update list runs on a worker thread, so the form stays responsive
                // while the network is slow.
                Thread oThread = new Thread(() =>
                {
                    string sError;
                    DataRow oRow;
                    // The version comparison runs only after the list has been read. If either
                    // step fails, nothing is offered.
                    if (Program.CheckForUpdate(out sError) && Program.CheckUpdateVersion(out oRow))
                    {
                        // The offer is sent back to the UI thread with BeginInvoke, because the
                        // message box and the dialog must run on the form's own thread.
                        this.BeginInvoke(new MethodInvoker(() => OfferUpdate(oRow)));
                    }
                });
                // As a background thread, it does not keep the process alive if the program closes
                // during the check.
                oThread.IsBackground = true;
                oThread.Start();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrUpdate_Tick", ex.Message, "frmMain");
            }
        }

        private void OfferUpdate(DataRow oRow)
        {
            try
            {
                // While a recording runs, the offer is dropped. bUpdateChecked is already set, so
                // it is not offered again this run.
                if (!Program.bRecordingStarted && MessageBox.Show(string.Format(Properties.Resources.Download_UpdateAvailable, Program.sApplicationName),
                    Program.sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    frmDownload oDownload = new frmDownload();
                    // bAutoUpdate and oUpdateItemRow tell frmDownload which update to fetch and
                    // install.
                    oDownload.bAutoUpdate = true;
                    oDownload.oUpdateItemRow = oRow;
                    oDownload.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("OfferUpdate", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The language chosen from mnuLanguage is kept; the next start applies it.
        /// </summary>
        private void mnuLanguageItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked item's Name, not its text, is mapped to a culture code. An item
                // whose name is not in the map throws KeyNotFoundException, which is logged, and
                // nothing is saved.
                Dictionary<string, string> dictCodes = new Dictionary<string, string>
                {
                    { "mnuEnglish", "en" }, { "mnuDanish", "da" }, { "mnuDutch", "nl" }, { "mnuHindi", "hi" }, { "mnuFinish", "fi" },
                    { "mnuFrench", "fr" }, { "mnuGerman", "de" }, { "mnuItalian", "it" }, { "mnuNorwegian", "no" }, { "mnuPortuguese", "pt" },
                    { "mnuSpanish", "es" }, { "mnuSwedish", "sv" }, { "mnuRussian", "ru" }, { "mnuJapanese", "ja" },
                    { "mnuChineseSimplified", "zh-CHS" }, { "mnuChineseTraditional", "zh-CHT" }, { "mnuTurkish", "tr" }, { "mnuPolish", "pl" }
                };
                string sCode = dictCodes[((ToolStripItem)sender).Name];
                // Choosing the language already in use writes nothing and shows no restart notice.
                if (sCode != Program.sLanguageCode)
                {
                    // CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it, so the
                    // choice is stored per user. The using block closes the key.
                    using (RegistryKey rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\" + Program.sRegistrySubLocation))
                    {
                        rkSettings.SetValue("Language", sCode);
                    }
                    // The form is not translated again here. The new language is applied only
                    // after a restart.
                    MessageBox.Show(Properties.Resources.Settings_RestartForLanguageChange, Program.sAppTitle);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuLanguageItem_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// A camera chosen from mnuWebcam; the item's Tag is the device name.
        /// </summary>
        private void webcam_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is the device name. A null Tag becomes an empty string.
                Program.sWebcamSelectedDevice = Convert.ToString(((ToolStripMenuItem)sender).Tag);
                // SetWebcamState refreshes the buttons and calls ShowHideWebcam, so the overlay is
                // updated for the new device.
                SetWebcamState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("webcam_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// With the program's own capture devices, the speaker and microphone menus list the
        /// devices ffmpeg reported: the speaker device (Tag "Speaker") and each microphone (Tag its
        /// key in dictDshowMicDevice). A saved choice that is no longer listed falls back to the
        /// default microphone, else the first.
        /// </summary>
        private void CheckAndPopulateDshowDevices()
        {
            try
            {
                // With the WASAPI path, LoadWasapiDevicesCombo has already filled the menus, and
                // this method leaves them as they are.
                if (!Program.bUseDshowDevice)
                {
                    return;
                }

                mnuSpeaker.Items.Clear();
                // The speaker counts as found only when ffmpeg reported its audio device.
                Program.bSpeakerDeviceFound = Program.bDshowAudioDeviceFound;
                if (Program.bDshowAudioDeviceFound)
                {
                    // There is a single speaker entry. Its caption is the name ffmpeg reported,
                    // and its Tag is the fixed "Speaker". The selection is forced to that Tag,
                    // replacing any saved WASAPI name.
                    ToolStripMenuItem oSpeaker = new ToolStripMenuItem(Program.sDshowAudioDeviceName, null, mnuAudioDeviceItem_Click, "mnuSpeaker0");
                    oSpeaker.Tag = "Speaker";
                    mnuSpeaker.Items.Add(oSpeaker);
                    Program.sSelectedSpeakerDevice = "Speaker";
                }

                mnuMic.Items.Clear();
                // With no microphones, the mic menu stays empty and the saved selection is left as
                // it was.
                Program.bMicDeviceFound = Program.dictDshowMicDevice.Count > 0;
                int nIndex = 0;
                foreach (KeyValuePair<string, string> oMic in Program.dictDshowMicDevice)
                {
                    // Items are named mnuMic0, mnuMic1, and so on, by position. The Tag, the
                    // dictionary key, is what gets stored as the selection. The Value is only the
                    // caption.
                    ToolStripMenuItem oItem = new ToolStripMenuItem(oMic.Value, null, mnuAudioDeviceItem_Click, "mnuMic" + nIndex);
                    oItem.Tag = oMic.Key;
                    mnuMic.Items.Add(oItem);
                    nIndex++;
                }
                // A saved key that is missing from the new list is replaced: sDefaultMicId if it
                // is listed, otherwise the first key in the dictionary's enumeration order. For
                // example, if the saved key is gone and the keys are {a, default}, "default" is
                // selected.
                if (Program.bMicDeviceFound && !Program.dictDshowMicDevice.ContainsKey(Program.sSelectedMicDevice))
                {
                    Program.sSelectedMicDevice = Program.dictDshowMicDevice.ContainsKey(sDefaultMicId) ? sDefaultMicId : Program.dictDshowMicDevice.Keys.First();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CheckAndPopulateDshowDevices", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// A speaker or microphone chosen from its menu; the item's Tag is the device kept.
        /// </summary>
        private void mnuAudioDeviceItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem oItem = (ToolStripMenuItem)sender;
                // Both menus share this handler, and Owner tells them apart. Any item not owned by
                // mnuSpeaker is treated as a microphone.
                if (oItem.Owner == mnuSpeaker)
                {
                    Program.sSelectedSpeakerDevice = Convert.ToString(oItem.Tag);
                }
                else
                {
                    Program.sSelectedMicDevice = Convert.ToString(oItem.Tag);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("mnuAudioDeviceItem_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The WaveIn number of each microphone by its name (oDictNameWiseNumber).
        /// </summary>
        private void LoadWaveInDevicesCombo()
        {
            try
            {
                // The map is rebuilt from scratch, so unplugged devices drop out.
                oDictNameWiseNumber.Clear();
                int nDevices = WaveIn.DeviceCount;
                // WaveIn devices are numbered 0 to DeviceCount − 1. That index is what WaveIn uses
                // to pick a device.
                for (int i = 0; i < nDevices; i++)
                {
                    WAVEINCAPS oCaps = new WAVEINCAPS();
                    // The struct's size is passed so waveInGetDevCaps can fill a structure with
                    // the expected layout.
                    waveInGetDevCaps((uint)i, ref oCaps, (uint)Marshal.SizeOf(typeof(WAVEINCAPS)));
                    // szPname holds at most 31 characters plus the terminator. Devices with the
                    // same name share one key, and the later number replaces the earlier one.
                    oDictNameWiseNumber[oCaps.szPname] = i;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("LoadWaveInDevicesCombo", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The speakers (oDictSpeaker) and microphones (lstWasapiDevices) through WASAPI, and the
        /// speaker and microphone menus; a microphone's Tag is its WaveIn name (31 characters at
        /// most), under which LoadWaveInDevicesCombo numbers it.
        /// </summary>
        private void LoadWasapiDevicesCombo()
        {
            try
            {
                lstWasapiDevices = new List<MMDevice>();
                oDictSpeaker.Clear();
                mnuSpeaker.Items.Clear();
                mnuMic.Items.Clear();
                MMDeviceEnumerator oEnumerator = new MMDeviceEnumerator();
                // Only active endpoints are listed. Disabled, unplugged and not-present devices
                // are left out.
                foreach (MMDevice oDevice in oEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active))
                {
                    // Devices are keyed by FriendlyName. When two speakers share a name, the
                    // dictionary keeps the later one, while both still get menu items.
                    oDictSpeaker[oDevice.FriendlyName] = oDevice;
                    // The item name uses the count after insertion: mnuSpeaker1, mnuSpeaker2, and
                    // so on.
                    ToolStripMenuItem oItem = new ToolStripMenuItem(oDevice.FriendlyName, null, mnuAudioDeviceItem_Click, "mnuSpeaker" + oDictSpeaker.Count);
                    oItem.Tag = oDevice.FriendlyName;
                    mnuSpeaker.Items.Add(oItem);
                }
                foreach (MMDevice oDevice in oEnumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active))
                {
                    lstWasapiDevices.Add(oDevice);
                    // The name is cut to 31 characters to match the WaveIn name from
                    // waveInGetDevCaps, so the Tag can be looked up in oDictNameWiseNumber. For
                    // example, a 40-character name keeps its first 31 characters.
                    string sName = oDevice.FriendlyName.Length > 31 ? oDevice.FriendlyName.Substring(0, 31) : oDevice.FriendlyName;
                    ToolStripMenuItem oItem = new ToolStripMenuItem(oDevice.FriendlyName, null, mnuAudioDeviceItem_Click, "mnuMic" + lstWasapiDevices.Count);
                    oItem.Tag = sName;
                    mnuMic.Items.Add(oItem);
                }
                // The found flags come from what this enumeration saw. With dshow devices,
                // CheckAndPopulateDshowDevices sets them again afterwards.
                Program.bSpeakerDeviceFound = oDictSpeaker.Count > 0;
                Program.bMicDeviceFound = lstWasapiDevices.Count > 0;
                // A saved speaker that is no longer present falls back to the Windows default
                // multimedia playback device.
                if (Program.bSpeakerDeviceFound && !oDictSpeaker.ContainsKey(Program.sSelectedSpeakerDevice))
                {
                    Program.sSelectedSpeakerDevice = oEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia).FriendlyName;
                }
                // Microphones are matched by Tag, the shortened name, because that is what
                // mnuAudioDeviceItem_Click stores. A missing one falls back to the first item in
                // the menu.
                if (Program.bMicDeviceFound && !mnuMic.Items.Cast<ToolStripItem>().Any(i => Convert.ToString(i.Tag) == Program.sSelectedMicDevice))
                {
                    Program.sSelectedMicDevice = Convert.ToString(mnuMic.Items[0].Tag);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("LoadWasapiDevicesCombo", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The speaker capture is released; the next segment makes a new one.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // The capture object is released and the field set to null, so the next segment
                // creates a fresh capture.
                if (captureDevice != null)
                {
                    captureDevice.Dispose();
                    captureDevice = null;
                }
                if (writer != null)
                {
                    // Disposing the LameMP3FileWriter completes the mp3 file. Setting the field to
                    // null makes captureDevice_DataAvailable open a new file on the next buffer.
                    writer.Dispose();
                    writer = null;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("Cleanup", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Without the program's own capture devices: ffmpeg records the chosen area of the screen
        /// (gdigrab) at Program.nFrameRateOutput, with the mouse pointer as Program.bRecordMouse
        /// says and the moving watermark for an unregistered copy; the sound is recorded apart.
        /// </summary>
        private void RecordVideo()
        {
            try
            {
                // The start time's ticks name the segment file, so each segment gets its own name
                // in the working folder.
                oDt = DateTime.Now;
                sVideoFileName = Path.Combine(Program.sCurrentWorkingDirectory, oDt.Ticks.ToString() + "." + Program.sDefaultOutputFormat);
                Rectangle rectScreen = Program.GetSelectedScreenBounds();
                // The custom offsets are relative to the selected screen, so the screen's position
                // is added to get the desktop coordinates gdigrab uses. For example, a screen at
                // (1920,0) with offset (100,50) and 800×600 gives (2020,50,800,600).
                Rectangle rectArea = new Rectangle(rectScreen.X + Program.nOffSetX, rectScreen.Y + Program.nOffsetY, Program.nSelectedResWidth, Program.nSelectedResHeight);
                if (Program.bFullScreen)
                {
                    // Full screen ignores the offsets. It takes either the working area or the
                    // whole selected screen.
                    rectArea = Program.bWithoutTaskBar ? Program.GetSelectedScreenWorkingArea() : rectScreen;
                }

                string sWatermark = string.Empty;
                if (!Program.bRegistered)
                {
                    string sWatermarkFilePath = Path.Combine(Program.sCurrentWorkingDirectory, "watermark.png");
                    // The watermark image is written to disk each time, because ffmpeg reads it as
                    // a second input file.
                    FastScreenRecorder.Properties.Resources.watermark2.Save(sWatermarkFilePath);
                    // The overlay's x is -w + mod(n,(W+w)/2)*2, where n is the frame number. The
                    // mark moves 2 pixels per frame from just off the left edge to the right and
                    // wraps; y centres it. For example, W=1280 and w=200 give a 740-frame cycle
                    // with x running from −200 to 1278.
                    sWatermark = " -i \"" + sWatermarkFilePath + "\" -filter_complex \"[0:v][1:v]overlay=x='-w+(mod(n,(W+w)/2)*2)':y='(H-h)/2'\"";
                }
                // Width and height are rounded down to even numbers by /2*2, which yuv420p output
                // needs. For example, 1365×767 becomes 1364×766. -y overwrites any file with the
                // same name.
                string sParams = " -hide_banner -loglevel info -f gdigrab -framerate " + Program.nFrameRateOutput + " -draw_mouse " + (Program.bRecordMouse ? 1 : 0)
                    + " -offset_x " + rectArea.X + " -offset_y " + rectArea.Y + " -video_size " + (rectArea.Width / 2 * 2) + "x" + (rectArea.Height / 2 * 2) + " -i desktop"
                    + sWatermark + " -vcodec libx264 -crf " + Program.nCRF + " -pix_fmt yuv420p -preset " + Program.sDshowPreset + " -movflags +faststart -y \"" + sVideoFileName + "\"";
                // CombineFile starts ffmpeg in the working folder, and the capture runs until
                // StopRecording writes "q" to oVideoRecordProcess.
                CombineFile(sParams, Program.sFFMPEGPath, Program.sCurrentWorkingDirectory);
                // oDt is taken again after ffmpeg has been launched, so the segment time that
                // StopRecording adds starts from the launch, not from building the command.
                oDt = DateTime.Now;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("RecordVideo", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Ends the running segment: ffmpeg is asked to finish with "q", and the segment's files
        /// are kept in lstRecordGroup for StopSaveRecording to join.
        /// </summary>
        private void StopRecording()
        {
            try
            {
                // A local copy is used, so the field can be cleared while this method still works
                // with the process.
                Process oProcess = oVideoRecordProcess;
                if (oProcess != null)
                {
                    // The Exited handler is removed first, so oVideoRecordProcessExited does not
                    // run for this planned stop.
                    if (oVideoRecordProcessExited != null)
                    {
                        oProcess.Exited -= oVideoRecordProcessExited;
                        oVideoRecordProcessExited = null;
                    }
                    // ffmpeg finishes the file and exits when it reads "q" on standard input.
                    // WaitForExit then blocks until the video file is complete.
                    oProcess.StandardInput.Write("q");
                    oProcess.StandardInput.Close();
                    oProcess.WaitForExit();
                    oVideoRecordProcess = null;
                    // −1 marks that no recording process is running.
                    nVideoRecordProcessId = -1;
                }
                if (!Program.bUseDshowDevice)
                {
                    // The sound recorded beside ffmpeg ends with the segment.
                    if (captureDevice != null && !bSpeakerRecordingNotStarted)
                    {
                        captureDevice.StopRecording();
                    }
                    if (oInputAudio != null)
                    {
                        oInputAudio.StopRecording();
                    }
                }
                // Wall-clock seconds add up across segments, counted from the segment start kept
                // in oDt. For example, segments of 30 s and 45 s give 75.
                Program.nPreviousElapsedTime += (DateTime.Now - oDt).TotalSeconds;

                // Each segment's files are kept together so CombineGroup can mix them later.
                // AddRange copies the current audio file names into the group's own list.
                cRecordGroup oGroup = new cRecordGroup();
                oGroup.VideoFileName = sVideoFileName;
                oGroup.MicAudioFileName = sAudioMicFileName;
                oGroup.RecordSpeaker = Program.bRecordSpeaker;
                oGroup.RecordMic = Program.bRecordMic;
                oGroup.AudioFiles.AddRange(lstAudioFiles);
                oGroup.DateTimeForAudioOnly = oDtForAudioOnly;
                lstRecordGroup.Add(oGroup);

                // false enables the record buttons again, so a new segment can be started.
                SetControlStates(false);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopRecording", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Shows the full screen or custom choice in the radio buttons, tabs and size boxes; the
        /// size boxes take the screen's size in full screen and are editable only in custom.
        /// </summary>
        private void SetAreaState()
        {
            // The caller's value of bSkipCustomArea is saved and restored after the try/catch, so
            // it is put back even when a step throws. It stays true while the controls below are
            // changed.
            bool bSkip = bSkipCustomArea;
            try
            {
                bSkipCustomArea = true;
                if (Program.bFullScreen)
                {
                    rdFullScreen.Checked = true;
                    tabFullScreen.Checked = true;
                    Rectangle rectFull = Program.bWithoutTaskBar ? Program.GetSelectedScreenWorkingArea() : Program.GetSelectedScreenBounds();
                    // NumericUpDown throws if Value goes above Maximum, so the screen size is
                    // clamped. For example, with Maximum 3840 and a screen 5120 wide, the width
                    // becomes 3840.
                    nTxtWidth.Value = Math.Min(rectFull.Width, nTxtWidth.Maximum);
                    nTxtHeight.Value = Math.Min(rectFull.Height, nTxtHeight.Maximum);
                }
                else
                {
                    rdCustom.Checked = true;
                    tabCustom.Checked = true;
                }
                nTxtWidth.Enabled = !Program.bFullScreen;
                nTxtHeight.Enabled = !Program.bFullScreen;
                // In full screen exactly one of the two full-screen menu items is checked. In
                // custom mode neither is.
                mnuFullscreenWithTaskBar.Checked = Program.bFullScreen && !Program.bWithoutTaskBar;
                mnuFullscreenWithoutTaskBar.Checked = Program.bFullScreen && Program.bWithoutTaskBar;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetAreaState", ex.Message, "frmMain");
            }
            bSkipCustomArea = bSkip;
        }

        private void SetStopRecState()
        {
            try
            {
                // The stop-after timer needs both the setting and a registered copy. An
                // unregistered copy always shows it as off, with the time boxes disabled.
                bool bStopAfter = Program.bStopRecordingAfter && Program.bRegistered;
                btnStopRecIcon.NormalImage = bStopAfter ? Properties.Resources.icon_bg_enable : Properties.Resources.icon_bg_disable;
                btnStopRecIcon.AdvancedImageSettings[0].ImageNormal = bStopAfter ? Properties.Resources.timer_on : Properties.Resources.timer_off;
                nTxtHr.Enabled = bStopAfter;
                nTxtMin.Enabled = bStopAfter;
                nTxtSec.Enabled = bStopAfter;
                // Refresh repaints the button now, so the new images show at once.
                btnStopRecIcon.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetStopRecState", ex.Message, "frmMain");
            }
        }

        private void SetWebcamState()
        {
            try
            {
                // The camera counts as on only when it is requested, found and allowed. Any false
                // value shows it as off and disables its options.
                bool bWebcam = Program.bRecordWebcam && Program.bWebcamDeviceFound && Program.bCameraAllowedFromPrivacy;
                btnWebcamIcon.NormalImage = bWebcam ? Properties.Resources.icon_bg_enable : Properties.Resources.icon_bg_disable;
                btnWebcamIcon.AdvancedImageSettings[0].ImageNormal = bWebcam ? Properties.Resources.camera_on : Properties.Resources.camera_off;
                btnWebcamBtn.NormalImage = bWebcam ? Properties.Resources.on_btn_n : Properties.Resources.off_btn_n;
                btnWebcamBtn.HoverImage = bWebcam ? Properties.Resources.on_btn_h : Properties.Resources.off_btn_h;
                // DownImage matches the current normal image, so pressing the button does not show
                // a different state.
                btnWebcamBtn.DownImage = btnWebcamBtn.NormalImage;
                btnWebcamOptions.Enabled = bWebcam;
                cmbWebCamShapes.Enabled = bWebcam;
                btnWebcamIcon.Refresh();
                btnWebcamBtn.Refresh();
                ShowHideWebcam();
                // The connection error is shown only while the camera is shown as on. It appears
                // on every call as long as bWebcamConnectError stays set.
                if (bWebcam && Program.bWebcamConnectError)
                {
                    MessageBox.Show(Properties.Resources.Main_WebcamConnectError, Program.sAppTitle);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetWebcamState", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Audio only: the area, screen and webcam choices are disabled and their windows hidden.
        /// </summary>
        private void tabRecordAudioClick()
        {
            try
            {
                // Setting bAudioOnly also makes StopSaveRecording save an .mp3 and makes
                // CombineGroup mix every input as audio.
                Program.bAudioOnly = true;
                pnlScreenshots.Visible = false;
                pnlVideo.Visible = true;
                // The area and screen controls are disabled. pnlSelectAreaHeading being disabled
                // is also how tabRecordAudio_Click tells that audio mode is already on.
                SetVideoAreaEnabled(false);
                // Forms that were closed are skipped, since calling Hide on a disposed form
                // throws.
                if (oAreaSelection != null && !oAreaSelection.IsDisposed)
                {
                    oAreaSelection.Hide();
                }
                if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                {
                    Program.oWebcamForm.Hide();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRecordAudioClick", ex.Message, "frmMain");
            }
        }

        private void tabRecordVideoClick()
        {
            try
            {
                Program.bAudioOnly = false;
                pnlScreenshots.Visible = false;
                pnlVideo.Visible = true;
                // This undoes tabRecordAudioClick: the controls are enabled again, the area
                // selection is shown, and the webcam overlay follows the settings again.
                SetVideoAreaEnabled(true);
                ShowAreaSelection();
                ShowHideWebcam();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabRecordVideoClick", ex.Message, "frmMain");
            }
        }

        private void SetVideoAreaEnabled(bool bEnabled)
        {
            // Both modes use this one list, so audio mode and video mode toggle exactly the same
            // controls.
            Control[] lstVideoControls = { pnlSelectAreaHeading, cmbScreens, rdFullScreen, rdCustom, lblFullscreen, lblCustom, btnFullScrOption,
                btnPresetResolution, panel3, pnlRes, lblVideosize, panel2 };
            foreach (Control oControl in lstVideoControls)
            {
                oControl.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Picking a window: the mouse is captured, each move highlights the window under it
        /// (ProcessMouseMoveEvent), and the click takes that window, or starts the scrolling
        /// capture of it.
        /// </summary>
        private void StartCapture()
        {
            try
            {
                // This is reset so that a window found in an earlier pick is not reused.
                ptrPrevious = IntPtr.Zero;
                // The handlers are kept in fields, so the click handler can remove these same
                // instances.
                oMousemoveHandler = new MouseEventHandler((s, e) => ProcessMouseMoveEvent());
                oMouseclickHandler = new MouseEventHandler(oMouseclickHandler_MouseClick);
                this.MouseMove += oMousemoveHandler;
                this.MouseClick += oMouseclickHandler;
                // Taken once the button's click has ended: under mono the button lets go of the
                // pointer grab after its Click, which would end this capture at once.
                this.BeginInvoke(new MethodInvoker(() => this.Capture = true));
                // bCaptured stays true until the click that picks the window.
                Program.bCaptured = true;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StartCapture", ex.Message, "frmMain");
            }
        }

        private void oMouseclickHandler_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The window under the click, also where no move reached the form before it.
                ProcessMouseMoveEvent();
                // The handlers are removed at once, so a second click cannot run this again.
                this.MouseMove -= oMousemoveHandler;
                this.MouseClick -= oMouseclickHandler;
                StopCapture();
                Program.bCaptured = false;
                // Releasing the mouse capture gives input back to the other windows.
                this.Capture = false;

                // This form and the other program windows are hidden and the whole screen is
                // copied before the window's part is cut out, so they do not appear in the shot.
                CaptureSelectedScreen();
                // A scrolling capture keeps this form hidden and hands over to tmrscrollingwindow
                // with an empty image list. The form is not shown again here.
                if (Program.bCaptureScrollingWindow)
                {
                    oScreenshot.lstImagesToCombine = new List<cImageData>();
                    bForegroundWindowSet = false;
                    tmrscrollingwindow.Enabled = true;
                    return;
                }
                // ptrPrevious is the window ProcessMouseMoveEvent last found under the pointer,
                // including the check done at the start of this click.
                TakeScreenshotOfWindow(oScreenshot, ptrPrevious);
                this.Show();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMouseclickHandler_MouseClick", ex.Message, "frmMain");
            }
        }

        private void TakeScreenshotFullscreen()
        {
            try
            {
                // The rectangle is in desktop coordinates. TakeScreenshotOfScreen converts it to
                // coordinates within the screen's bitmap.
                TakeScreenshotOfScreen(Program.GetSelectedScreenBounds());
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotFullscreen", ex.Message, "frmMain");
            }
        }

        private void TakeScreenshotWorkingArea()
        {
            try
            {
                TakeScreenshotOfScreen(Program.GetSelectedScreenWorkingArea());
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotWorkingArea", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// With the program's windows out of the way, the selected screen is copied into
        /// oBitmapForWindow, then the part in oRectangle (screen coordinates) is saved.
        /// </summary>
        private void TakeScreenshotOfScreen(Rectangle oRectangle)
        {
            try
            {
                // These are the bounds of the screen that CaptureSelectedScreen copies. They are
                // needed to shift oRectangle to coordinates within that screen.
                Rectangle oRectScreen = Program.GetSelectedScreenBounds();
                CaptureSelectedScreen();
                // Desktop coordinates become screen-relative, then ScaleRectangle converts them to
                // bitmap pixels. For example, with the screen at (1920,0), a working area of
                // (1920,0,1920,1040) becomes (0,0,1920,1040) before scaling.
                oRectangle.Offset(-oRectScreen.X, -oRectScreen.Y);
                cScreenshot.ScaleRectangle(ref oRectangle);
                // The intersection keeps the area inside the bitmap, so a rectangle larger than
                // the captured screen is clipped to it.
                TakeScreenshotOfArea(Rectangle.Intersect(oRectangle, new Rectangle(Point.Empty, oBitmapForWindow.Size)));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotOfScreen", ex.Message, "frmMain");
            }
            // This runs after the try, so the form comes back and is activated even if the capture
            // failed.
            this.Show();
            Activate();
        }

        /// <summary>
        /// Hides the program's windows and copies the selected screen into oBitmapForWindow, as
        /// TakeScreenshotCustomRect does.
        /// </summary>
        private void CaptureSelectedScreen()
        {
            if (oAreaSelection != null && !oAreaSelection.IsDisposed)
            {
                oAreaSelection.Hide();
            }
            if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
            {
                Program.oWebcamForm.Hide();
            }
            // This form is hidden too. Each caller shows it again when done, except the scrolling
            // capture.
            this.Hide();
            // DoEvents handles the pending hide messages. The 200 ms sleep gives the desktop time
            // to redraw the places the windows covered before it is copied.
            Application.DoEvents();
            Thread.Sleep(200);

            // A new cScreenshot is made for each capture, so image lists from an earlier scrolling
            // capture are not reused.
            oScreenshot = new cScreenshot();
            Rectangle oRectScreen = Program.GetSelectedScreenBounds();
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr desktop = g.GetHdc();
                // DESKTOPHORZRES and DESKTOPVERTRES give the desktop's real pixel size, not the
                // scaled size. They are stored on Program before ScaleRectangle runs below.
                Program.nActualWidthWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPHORZRES);
                Program.nActualHeightWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
                // The device context from GetHdc has to be released before the Graphics is
                // disposed.
                g.ReleaseHdc(desktop);
            }
            cScreenshot.ScaleRectangle(ref oRectScreen);
            // The desktop window is captured over the selected screen's scaled rectangle. Later
            // cuts of this bitmap use coordinates relative to it.
            oBitmapForWindow = oScreenshot.TakeScreenshot(oRectScreen, cScreenshot.GetDesktopWindow());
        }

        private void TakeScreenshotActiveWindow()
        {
            try
            {
                // The foreground window is read before CaptureSelectedScreen hides this program's
                // windows.
                IntPtr ptrWindow = cScreenshot.GetForegroundWindow();
                CaptureSelectedScreen();
                TakeScreenshotOfWindow(oScreenshot, ptrWindow);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotActiveWindow", ex.Message, "frmMain");
            }
            // The form is shown again after the try, even if the shot failed.
            this.Show();
        }

        /// <summary>
        /// The record button and the start/stop hotkey: the device checks, frmSummary, then the
        /// recording bar, and the first segment starts with the main window hidden.
        /// </summary>
        public void StartRecording()
        {
            try
            {
                // Audio only needs at least one source that is both chosen and present. For
                // example, speaker chosen but none found and microphone off is refused.
                if (Program.bAudioOnly && !(Program.bRecordSpeaker && Program.bSpeakerDeviceFound) && !(Program.bRecordMic && Program.bMicDeviceFound))
                {
                    MessageBox.Show(Properties.Resources.Main_SelectSpeakerOrMic, Program.sAppTitle);
                    return;
                }
                // A chosen microphone with permission but no device is refused. A microphone
                // denied by the privacy setting is not checked here.
                if (Program.bRecordMic && Program.bMicAllowedFromPrivacy && !Program.bMicDeviceFound)
                {
                    MessageBox.Show(Properties.Resources.Main_MicNotConnected, Program.sAppTitle);
                    return;
                }

                if (Program.bStopRecordingAfter && Program.bRegistered)
                {
                    // The limit is hours × 3600 + minutes × 60 + seconds. For example, 1 h 2 min 3
                    // s gives 3723 seconds.
                    Program.nStopRecordingAfterSeconds = (double)(nTxtHr.Value * 3600 + nTxtMin.Value * 60 + nTxtSec.Value);
                }

                frmSummary oSummary = new frmSummary();
                oSummary.ShowDialog(this);
                // If the summary is cancelled, nothing is reset and nothing starts.
                if (!oSummary.bStartRecording)
                {
                    return;
                }

                // The session counters start from zero. The current area is copied into the nToUse
                // and nToUseTemp fields for this recording.
                Program.bRecordingStarted = true;
                Program.bStartProcessRunning = true;
                Program.nPreviousSegmentsTime = 0;
                Program.nPreviousElapsedTime = 0;
                Program.nCurrentSegmentTime = 0;
                Program.nToUseOffSetX = Program.nToUseTempOffSetX = Program.nOffSetX;
                Program.nToUseOffsetY = Program.nToUseTempOffsetY = Program.nOffsetY;
                Program.nToUseSelectedResWidth = Program.nToUseTempSelectedResWidth = Program.nSelectedResWidth;
                Program.nToUseSelectedResHeight = Program.nToUseTempSelectedResHeight = Program.nSelectedResHeight;
                // Groups left from an earlier session are dropped, so the final join contains only
                // this session's segments.
                lstRecordGroup.Clear();

                oActions = new frmActions();
                oActions.Show();
                // The main form hides once the recording bar is up. Settings are saved before the
                // first segment begins.
                this.Hide();
                SaveSettings();
                ResumeRecording();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StartRecording", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The title and lblRegStatus show whether this copy is registered (with the days
        /// remaining); Register Now shows only for an unregistered copy.
        /// </summary>
        public void SetRegistrationState()
        {
            try
            {
                // The same text is used in the label and in the window title.
                string sState = Program.bRegistered ? Properties.Resources.Main_Registered : Properties.Resources.Main_UnRegistered;
                if (Program.bRegistered)
                {
                    // A registered copy also shows its remaining days, in green. An unregistered
                    // copy shows orange text without the days.
                    lblRegStatus.Text = sState + " " + string.Format(Properties.Resources.Main_RemainingDays, Program.nDaysRemaining);
                    lblRegStatus.ForeColor = Color.FromArgb(49, 203, 41);
                }
                else
                {
                    lblRegStatus.Text = sState;
                    lblRegStatus.ForeColor = Color.FromArgb(252, 153, 37);
                }
                this.Text = Program.sAppTitle + " (" + sState + ")";
                // Register Now is shown only while the copy is unregistered.
                tabRegisterNow.Visible = !Program.bRegistered;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetRegistrationState", ex.Message, "frmMain");
            }
        }

        public void RefreshAudioDevices()
        {
            try
            {
                // Order matters: WaveIn numbers first, then the WASAPI menus. Then the dshow list
                // is read, and with dshow devices CheckAndPopulateDshowDevices replaces the menus.
                // Last, the speaker and microphone buttons are updated from the final flags.
                LoadWaveInDevicesCombo();
                LoadWasapiDevicesCombo();
                GetDshowDeviceList();
                CheckAndPopulateDshowDevices();
                SetSpeakerState();
                SetMicState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("RefreshAudioDevices", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The webcam overlay follows the settings: shown over the area with the chosen camera, or
        /// hidden.
        /// </summary>
        public void ShowHideWebcam()
        {
            try
            {
                if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                {
                    // The overlay decides for itself whether to show or hide from the current
                    // settings. A closed overlay is skipped.
                    Program.oWebcamForm.ShowHideWebcam();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowHideWebcam", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Stop and save (frmFinish, on a worker thread): ends the running segment, reads the
        /// segments' durations, joins them with ffmpeg into one file in the recording folder while
        /// reporting progress, then raises RecordingStopped.
        /// </summary>
        public void StopSaveRecording()
        {
            try
            {
                // The running segment is ended first, which adds its group to lstRecordGroup
                // before the loop reads it. While paused, this step is skipped.
                if (!bRecordingPaused)
                {
                    StopRecording();
                }

                List<string> lstSegments = new List<string>();
                // The total is rebuilt from the files' measured durations, replacing the
                // wall-clock seconds that StopRecording added.
                Program.nPreviousElapsedTime = 0;
                bGetDuration = true;
                foreach (cRecordGroup oGroup in lstRecordGroup)
                {
                    // Each group becomes a single file: the mixed file, or the one file it has.
                    string sSegment = CombineGroup(oGroup);
                    // A group whose file does not exist is skipped, and it is neither measured nor
                    // joined.
                    if (File.Exists(sSegment))
                    {
                        // The value is reset before each probe, so an earlier segment's duration
                        // is not counted again if this run sets none.
                        m_VideoDuration = TimeSpan.Zero;
                        // ffmpeg given only an input prints that input's details, including its
                        // duration, and exits without writing anything. Here it is used only for
                        // those details.
                        RunFFmpeg(" -hide_banner -i \"" + sSegment + "\"");
                        Program.nPreviousElapsedTime += m_VideoDuration.TotalSeconds;
                        lstSegments.Add(sSegment);
                    }
                }
                bGetDuration = false;

                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(Program.sRecordingLocation);
                string sExtension = Program.bAudioOnly ? "mp3" : Program.sDefaultOutputFormat;
                // The output is named from the current time to the second, so two saves within the
                // same second would use the same name. -y would then overwrite the first.
                string sOutputFile = Path.Combine(Program.sRecordingLocation, "Recording_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "." + sExtension);
                string sListFile = Path.Combine(Program.sCurrentWorkingDirectory, DateTime.Now.Ticks + ".txt");
                // Each segment becomes one concat-list line, file '…'. A single quote is written
                // as '\'' so the path stays one quoted string; for example, it's becomes it'\''s.
                File.WriteAllLines(sListFile, lstSegments.Select(s => "file '" + s.Replace("'", "'\\''") + "'"));

                Program.nPreviousSegmentsTime = 0;
                Program.nCurrentSegmentTime = 0;
                // The progress counters start from zero, and bGetTimeForProgress makes the stderr
                // reader report the join's progress.
                bGetTimeForProgress = true;
                // -c copy joins without re-encoding, so the segments need matching stream
                // settings. -safe 0 lets the list contain absolute paths.
                RunFFmpeg(" -hide_banner -f concat -safe 0 -i \"" + sListFile + "\" -c copy -movflags +faststart -y \"" + sOutputFile + "\"");
                bGetTimeForProgress = false;

                // The list file is always deleted. Segments are deleted only when the output
                // exists, so a failed join leaves them on disk.
                File.Delete(sListFile);
                if (File.Exists(sOutputFile))
                {
                    lstSegments.ForEach(File.Delete);
                }
                lstRecordGroup.Clear();
                // The path of the saved file is kept on Program for whoever handles
                // RecordingStopped.
                Program.sCurrentVideoFileName = sOutputFile;
                if (oRecordingStopped != null)
                {
                    oRecordingStopped(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopSaveRecording", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// One segment's video with the sound recorded beside it (speaker files and microphone
        /// file), mixed into one file; a segment of one file is that file.
        /// </summary>
        private string CombineGroup(cRecordGroup oGroup)
        {
            try
            {
                // Inputs go in a fixed order: video, speaker files, then microphone file. Missing
                // files are dropped, so the indexes below refer to the files that remain.
                List<string> lstInputs = new List<string> { oGroup.VideoFileName };
                lstInputs.AddRange(oGroup.AudioFiles);
                lstInputs.Add(oGroup.MicAudioFileName);
                lstInputs = lstInputs.Where(File.Exists).ToList();
                // With nothing to mix, the single existing file is the segment. With none at all,
                // the video name is returned, and the caller's File.Exists then skips it.
                if (lstInputs.Count < 2)
                {
                    return lstInputs.Count == 1 ? lstInputs[0] : oGroup.VideoFileName;
                }

                // In audio-only mode, or when the video file is missing, every input is audio. For
                // example, video plus two speaker files plus the microphone gives
                // [1:a][2:a][3:a]amix=inputs=3[a].
                bool bVideo = !Program.bAudioOnly && lstInputs[0] == oGroup.VideoFileName;
                int nFirstAudio = bVideo ? 1 : 0;
                string sMix = string.Empty;
                for (int i = nFirstAudio; i < lstInputs.Count; i++)
                {
                    sMix += "[" + i + ":a]";
                }
                sMix += "amix=inputs=" + (lstInputs.Count - nFirstAudio) + "[a]";
                // The mixed file keeps the video's extension, or .mp3 when there is no video. Its
                // name comes from the current ticks.
                oGroup.CombinedFileName = Path.Combine(Program.sCurrentWorkingDirectory, DateTime.Now.Ticks + "_combined" + Path.GetExtension(bVideo ? oGroup.VideoFileName : ".mp3"));
                // -map 0:v -c:v copy keeps the video stream unchanged. Only the mixed audio is
                // encoded, with libmp3lame.
                RunFFmpeg(" -hide_banner" + string.Concat(lstInputs.Select(f => " -i \"" + f + "\"")) + " -filter_complex \"" + sMix + "\""
                    + (bVideo ? " -map 0:v -c:v copy" : string.Empty) + " -map \"[a]\" -acodec libmp3lame -y \"" + oGroup.CombinedFileName + "\"");
                // The combined name is also stored on the group.
                return oGroup.CombinedFileName;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CombineGroup", ex.Message, "frmMain");
            }
            // This is reached only after an exception. The unmixed video name is returned, and the
            // caller checks whether it exists.
            return oGroup.VideoFileName;
        }

        /// <summary>
        /// One ffmpeg run through CombineFile, waited for; its stderr is read by
        /// oVideoRecordProcess_ErrorDataReceived as bGetDuration and bGetTimeForProgress say.
        /// </summary>
        private void RunFFmpeg(string sParams)
        {
            CombineFile(sParams, Program.sFFMPEGPath, Program.sCurrentWorkingDirectory);
            // CombineFile leaves the started process in oVideoRecordProcess. Waiting on it means
            // the next step sees the finished file and the values read from its stderr.
            Process oProcess = oVideoRecordProcess;
            if (oProcess != null)
            {
                oProcess.WaitForExit();
            }
        }

        /// <summary>
        /// The record buttons are off while a segment records; called from worker threads too.
        /// </summary>
        private void SetControlStates(bool bRecording)
        {
            try
            {
                // From a worker thread, the same call is run on the UI thread with Invoke, which
                // waits until it has finished.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => SetControlStates(bRecording)));
                    return;
                }
                // Both record buttons follow the flag: off while a segment records, on otherwise.
                btnRecordIcon.Enabled = !bRecording;
                btnRecordBtn.Enabled = !bRecording;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetControlStates", ex.Message, "frmMain");
            }
        }

        private void oInputAudio_RecordingStopped(object sender)
        {
            try
            {
                // This writes only when the debug log is on. It notes that the microphone file is
                // complete.
                if (Program.bWriteDebugLog)
                {
                    Program.oErrorLog.Write("oInputAudio_RecordingStopped", "microphone file complete: " + sAudioMicFileName, "frmMain");
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oInputAudio_RecordingStopped", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The window's part of oBitmapForWindow: saved as a screenshot, or, in a scrolling
        /// capture, kept in the working folder as the next shot to stitch.
        /// </summary>
        private void TakeScreenshotOfWindow(cScreenshot oTempScreenshot, IntPtr ptrWindow)
        {
            try
            {
                Rectangle oRectScreen = Program.GetSelectedScreenBounds();
                // The window's rectangle follows the same path as TakeScreenshotOfScreen: desktop
                // to screen-relative, then scaled, then clipped.
                Rectangle oRectangle = cScreenshot.GetWindowRectangle(ptrWindow);
                oRectangle.Offset(-oRectScreen.X, -oRectScreen.Y);
                cScreenshot.ScaleRectangle(ref oRectangle);
                // Clipping keeps only the part of the window inside the bitmap, so a window partly
                // off the selected screen is cut to what is on it.
                oRectangle.Intersect(new Rectangle(Point.Empty, oBitmapForWindow.Size));
                if (!Program.bCaptureScrollingWindow)
                {
                    TakeScreenshotOfArea(oRectangle);
                    return;
                }

                // Each shot is saved to the working folder under a name made from the ticks.
                // cImageData keeps its path, height and width for stitching.
                string sPath = Path.Combine(Program.sCurrentWorkingDirectory, DateTime.Now.Ticks + ".png");
                // Clone copies the window's region from the screen bitmap. The copy is disposed
                // after saving, so only the file remains.
                using (Bitmap oShot = oBitmapForWindow.Clone(oRectangle, oBitmapForWindow.PixelFormat))
                {
                    oShot.Save(sPath, System.Drawing.Imaging.ImageFormat.Png);
                }
                oTempScreenshot.lstImagesToCombine.Add(new cImageData(sPath, oRectangle.Height, oRectangle.Width));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotOfWindow", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The webcam overlay moved or resized; SaveSettings keeps it for the next start.
        /// </summary>
        public void UpdateWebcamSize(int nWidth, int nHeight, int nLeft, int nTop)
        {
            try
            {
                // The values are only stored here, and nothing is redrawn.
                Program.nWebcamWidth = nWidth;
                Program.nWebcamHeight = nHeight;
                Program.nWebcamX = nLeft;
                Program.nWebcamY = nTop;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UpdateWebcamSize", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// A WASAPI loopback capture of the chosen speaker. Each segment's sound goes to a new mp3
        /// file, begun with the segment's first data and kept in lstAudioFiles.
        /// </summary>
        private IWaveIn CreateWaveInDevice()
        {
            IWaveIn oCapture = null;
            try
            {
                // The lookup throws KeyNotFoundException if the selected speaker is not in
                // oDictSpeaker. That exception is logged, and null is returned.
                oCapture = new WasapiLoopbackCapture(oDictSpeaker[Program.sSelectedSpeakerDevice]);
                // Data and the stop event go to the handlers below, which write the mp3 and close
                // it.
                oCapture.DataAvailable += new EventHandler<WaveInEventArgs>(captureDevice_DataAvailable);
                oCapture.RecordingStopped += new EventHandler<StoppedEventArgs>(captureDevice_RecordingStopped);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CreateWaveInDevice", ex.Message, "frmMain");
            }
            return oCapture;
        }

        private void captureDevice_DataAvailable(object sender, WaveInEventArgs e)
        {
            try
            {
                // The writer is created on the first buffer after Cleanup or RecordingStopped has
                // set it to null, so each segment's speaker sound starts a new mp3 file.
                if (writer == null)
                {
                    outputFilename = Path.Combine(Program.sCurrentWorkingDirectory, DateTime.Now.Ticks + ".mp3");
                    // The file is encoded at 128 kbps from the capture's own wave format as the
                    // bytes arrive.
                    writer = new LameMP3FileWriter(outputFilename, captureDevice.WaveFormat, 128);
                    // The file name is recorded so that StopRecording copies it into the segment's
                    // group.
                    lstAudioFiles.Add(outputFilename);
                }
                // Only the first BytesRecorded bytes of Buffer hold data from this callback.
                writer.Write(e.Buffer, 0, e.BytesRecorded);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("captureDevice_DataAvailable", ex.Message, "frmMain");
            }
        }

        private void captureDevice_RecordingStopped(object sender, StoppedEventArgs e)
        {
            try
            {
                // Closing the writer completes the mp3 so CombineGroup can mix it. Setting it to
                // null lets the next segment's first buffer open a new file.
                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("captureDevice_RecordingStopped", ex.Message, "frmMain");
            }
        }
    }
}
