/*
 * Prepares the main window when it first loads and keeps the webcam, speaker and microphone
 * controls in step with the saved settings. The Load handler sets localized text and tooltips,
 * builds the preset-size and full-screen drop-down menus, and attaches icon images. It then
 * restores the capture area, screen, webcam, audio and stop-after timer from static Program
 * fields, applies per-language layout offsets, and writes a compatibility-layer value for the
 * ffmpeg executable into the registry. The webcam helpers rebuild the device menu and reconcile
 * Program.sWebcamSelectedDevice with the devices now present. The speaker and microphone methods
 * swap button images and enable or disable the option buttons from Program flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DirectShowLib;
using System.Management;
using Microsoft.Win32.TaskScheduler;

using Task = System.Threading.Tasks.Task;

namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {
        #region "Events"

        /// <summary>
        /// Runs every setup step in order inside one try block. If a step throws, only the
        /// exception message is logged and every later step is skipped. For example, an exception
        /// from the device listing at the top would leave all the texts, menus and saved settings
        /// below unapplied.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                //Get Direct Show Webcam & Microphone Devices
                GetDshowDeviceList();
                // Device discovery runs first, before any text or layout work, so a failure here
                // stops everything that follows.
                CheckAndPopulateDshowDevices();
                
                //Set Strings
                lblWebcam.Text = Properties.Resources.Main_Webcam;
                lblSelectArea.Text = Properties.Resources.Main_SelectArea;
                lblFullscreen.Text = Properties.Resources.Main_FullScreen;
                rdFullScreen.Text = Properties.Resources.Main_FullScreen;
                rdCustom.Text = Properties.Resources.Main_Custom;
                lblCustom.Text = Properties.Resources.Main_Custom;
                lblSpeakers.Text = Properties.Resources.Main_Speakers;
                lblMicrophone.Text = Properties.Resources.Main_Microphone;
                lblStopAfter.Text = Properties.Resources.Main_StopRec;
                lblHr.Text = Properties.Resources.Main_hr;
                lblMin.Text = Properties.Resources.Main_min;
                lblSec.Text = Properties.Resources.Main_sec;
                btnSettings.Text = Properties.Resources.Main_Settings;
                tabRecordVideo.Text = Properties.Resources.Main_tabRecordVideo;
                tabSettings.Text = Properties.Resources.Main_btnTabSettingsText;
                tabRecordAudio.Text = Properties.Resources.Main_tabRecordAudio;
                tabRecommended.Text = Properties.Resources.Main_tabRecommendedText;
                lblActionHeading.Text = Properties.Resources.Main_Action;
                lblVideosize.Text = Properties.Resources.Main_videosize;
                mnuCheckForUpdate.Text = Properties.Resources.Main_mnuCheckForUpdateText;
                mnuSettings.Text = Properties.Resources.Main_mnuSettingsText;
                mnuRegister.Text = Properties.Resources.Main_registerToolStripMenuItemText;
                mnuWebsite.Text = Properties.Resources.Main_Website;
                mnuHelp.Text = Properties.Resources.Main_helpToolStripMenuItemText;
                mnuAbout.Text = Properties.Resources.Main_aboutToolStripMenuItemText;
                tabRegisterNow.Text = Properties.Resources.Register_RegisterNow;
                
                tabScreenshots.Text = Properties.Resources.Main_Screenshots;
                
                lblCaptureFullScreen.Text = Properties.Resources.Main_CaptureFullScreen;
                lblCaptureWindow.Text = Properties.Resources.Main_CaptureWindow;
                lblCaptureCustom.Text = Properties.Resources.Main_CaptureCustom;
                lblMisc.Text = Properties.Resources.Main_Misc;
                
                lblMisc.Text = Properties.Resources.Main_Misc;
                lblScreenshotFull.Text = Properties.Resources.Main_FullScreen;
                lblWithoutTaskbar.Text = Properties.Resources.Main_WithoutTaskbar;
                lblSelectWindow.Text = Properties.Resources.Main_SelectWindow;
                lblActiveWindow.Text = Properties.Resources.Main_ActiveWindow;
                lblSelectRectangular.Text = Properties.Resources.Main_SelectRectangular;
                lblOpenFile.Text = Properties.Resources.Main_OpenScreenshot;
                btnOpenFolder.Text = Properties.Resources.Finish_OpenFolder;
                
                // The tooltips copy the label and button texts assigned just above, so they must
                // stay after those assignments. The tab tooltips read the resource strings
                // directly instead.
                toolTip1.SetToolTip(this.lblSelectArea, lblSelectArea.Text);
                toolTip1.SetToolTip(this.lblFullscreen, lblFullscreen.Text);
                toolTip1.SetToolTip(this.lblCustom, lblCustom.Text);
                toolTip1.SetToolTip(this.lblSpeakers, lblSpeakers.Text);
                toolTip1.SetToolTip(this.lblMicrophone, lblMicrophone.Text);
                toolTip1.SetToolTip(this.lblStopAfter, lblStopAfter.Text);
                toolTip1.SetToolTip(this.btnSettings, btnSettings.Text);
                toolTip1.SetToolTip(this.tabRecordVideo, Properties.Resources.Main_tabRecordVideo);
                toolTip1.SetToolTip(this.tabRecordAudio, Properties.Resources.Main_tabRecordAudio);
                toolTip1.SetToolTip(this.tabSettings, Properties.Resources.Main_btnTabSettingsText);
                toolTip1.SetToolTip(this.tabRecommended, Properties.Resources.Main_tabRecommendedText);
                toolTip1.SetToolTip(this.tabRegisterNow, Properties.Resources.Register_RegisterNow);
                toolTip1.SetToolTip(this.tabScreenshots, Properties.Resources.Main_Screenshots);
                toolTip1.SetToolTip(this.lblScreenshotFull, lblScreenshotFull.Text);
                toolTip1.SetToolTip(this.lblWithoutTaskbar, lblWithoutTaskbar.Text);
                toolTip1.SetToolTip(this.lblSelectWindow, lblSelectWindow.Text);
                toolTip1.SetToolTip(this.lblActiveWindow, lblActiveWindow.Text);
                toolTip1.SetToolTip(this.lblSelectRectangular, lblSelectRectangular.Text);
                toolTip1.SetToolTip(this.lblOpenFile, lblOpenFile.Text);
                toolTip1.SetToolTip(this.btnOpenFolder, btnOpenFolder.Text);
                toolTip1.SetToolTip(this.lblCaptureFullScreen, lblCaptureFullScreen.Text);
                toolTip1.SetToolTip(this.lblCaptureWindow, lblCaptureWindow.Text);
                toolTip1.SetToolTip(this.lblCaptureCustom, lblCaptureCustom.Text);
                toolTip1.SetToolTip(this.lblMisc, lblMisc.Text);


                #region "Preset Sizes Menu"

                // The four preset-size items are configured in code with a fixed 84x22 size,
                // text-only display and left-aligned text. All four share mnuPresetResItems_Click,
                // so that handler has to tell them apart by the item it receives.
                mnu400x300.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu400x300.Name = "mnu400x300";
                mnu400x300.AutoSize = false;
                mnu400x300.Size = new Size(84, 22);
                mnu400x300.Text = "400x300";
                mnu400x300.TextAlign = ContentAlignment.MiddleLeft;
                mnu400x300.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnu400x300.Click += new System.EventHandler(mnuPresetResItems_Click);


                mnu640x480.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu640x480.Name = "mnu640x480";
                mnu640x480.ShowShortcutKeys = false;
                mnu640x480.AutoSize = false;
                mnu640x480.Size = new Size(84, 22);
                mnu640x480.Text = "640x480";
                mnu640x480.TextAlign = ContentAlignment.MiddleLeft;
                mnu640x480.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnu640x480.Click += new System.EventHandler(mnuPresetResItems_Click);

                mnu720x480.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu720x480.Name = "mnu720x480";
                mnu720x480.ShowShortcutKeys = false;
                mnu720x480.AutoSize = false;
                mnu720x480.Size = new Size(84, 22);
                mnu720x480.Text = "720x480";
                mnu720x480.TextAlign = ContentAlignment.MiddleLeft;
                mnu720x480.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnu720x480.Click += new System.EventHandler(mnuPresetResItems_Click);

                mnu800x600.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu800x600.Name = "mnu800x600";
                mnu800x600.AutoSize = false;
                mnu800x600.Size = new Size(84, 22);
                mnu800x600.Text = "800x600";
                mnu800x600.TextAlign = ContentAlignment.MiddleLeft;
                mnu800x600.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnu800x600.Click += new System.EventHandler(mnuPresetResItems_Click);
                
                mnuPreset.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnuPreset.Text = Properties.Resources.Main_PresetHeading;
                // The order of the Items.Add calls sets the menu order: the localized heading, a
                // zero-padding separator, then 400x300, 640x480, 720x480 and 800x600.
                mnuSizes.Items.Add(mnuPreset);

                // The separator has no padding or margin and never moves to the overflow area, so
                // it stays directly after the heading.
                ToolStripSeparator slash = new ToolStripSeparator();
                slash.Padding = new Padding(0);
                slash.Margin = new Padding(0);
                slash.AutoSize = false;
                slash.Alignment = ToolStripItemAlignment.Left;
                slash.Overflow = ToolStripItemOverflow.Never;
                mnuSizes.Items.Add(slash);
                mnuSizes.Items.Add(mnu400x300);
                mnuSizes.Items.Add(mnu640x480);
                mnuSizes.Items.Add(mnu720x480);
                mnuSizes.Items.Add(mnu800x600);
                mnu400x300.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu640x480.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu720x480.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnu800x600.DisplayStyle = ToolStripItemDisplayStyle.Text;
                #endregion

                // The full-screen drop-down gets two fixed 104-pixel items, with and without the
                // taskbar, each with its own click handler. Several language branches below widen
                // these items and the strip that holds them.
                mnuFullscreenWithTaskBar.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnuFullscreenWithTaskBar.Name = "mnuFullscreenWithTaskBar";
                mnuFullscreenWithTaskBar.AutoSize = false;
                mnuFullscreenWithTaskBar.Size = new Size(104, 22);
                mnuFullscreenWithTaskBar.Text = Properties.Resources.Main_WithTaskbar;
                mnuFullscreenWithTaskBar.TextAlign = ContentAlignment.MiddleLeft;
                mnuFullscreenWithTaskBar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnuFullscreenWithTaskBar.Click += new System.EventHandler(mnuFullscreenWithTaskBar_Click);
               
                mnuFullscreenWithoutTaskBar.DisplayStyle = ToolStripItemDisplayStyle.Text;
                mnuFullscreenWithoutTaskBar.Name = "mnuFullscreenWithoutTaskBar";
                mnuFullscreenWithoutTaskBar.AutoSize = false;
                mnuFullscreenWithoutTaskBar.Size = new Size(104, 22);
                mnuFullscreenWithoutTaskBar.Text = Properties.Resources.Main_WithoutTaskbar;
                mnuFullscreenWithoutTaskBar.TextAlign = ContentAlignment.MiddleLeft;
                mnuFullscreenWithoutTaskBar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
                mnuFullscreenWithoutTaskBar.Click += new System.EventHandler(mnuFullscreenWithoutTaskBar_Click);

                mnuFullScreen.Items.Add(mnuFullscreenWithTaskBar);
                mnuFullScreen.Items.Add(mnuFullscreenWithoutTaskBar);


                // Each call adds the first entry, index 0, to the button's image settings.
                // ImageTop and ImageLeft are pixel offsets of the overlay image. SetSpeakerState
                // and SetMicState later replace the image at index 0, and the "da" and "nl"
                // branches move btnSettings' arrow through index 0. These Add calls must therefore
                // run before those uses.
                btnSettings.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.drop_arrow, ImageTop = 4, ImageLeft = 65 });
                btnSpeakerIcon.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.speaker_on, ImageTop = 6, ImageLeft = 6 });
                btnMicrophoneIcon.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.mic_on, ImageTop = 6, ImageLeft = 6 });
                btnStopRecIcon.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.timer_off, ImageTop = 6, ImageLeft = 6 });
                btnWebcamIcon.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.camera_on, ImageTop = 6, ImageLeft = 6 });

                btnFullscreen.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.fullscreen_n, ImageHover = Properties.Resources.fullscreen_h, ImageTop = 0, ImageLeft = 0 });
                btnFullScreenNoTaskbar.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.fullscreen_wt_n, ImageHover = Properties.Resources.fullscreen_wt_h, ImageTop = 0, ImageLeft = -1 });
                
                
                btnWindow.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.window_select_n, ImageHover = Properties.Resources.window_select_h, ImageTop = 0, ImageLeft = 0 });
                btnActiveWindow.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.window_active_n, ImageHover = Properties.Resources.window_active_h, ImageTop = 0, ImageLeft = 0 });
                btnSelectRect.AdvancedImageSettings.Add(new ImageSettings() { ImageNormal = Properties.Resources.rectangle_custom_n, ImageHover = Properties.Resources.rectangle_custom_h, ImageTop = 0, ImageLeft = 0 });


                btnOpenFolder.UseTextLeft = true;
                btnOpenFolder.TextLeft = 30;


                // The combo item is matched by a newly built KeyValuePair. KeyValuePair is a
                // struct, so the match depends on an equal key and value. If
                // Program.sSelectedScreen is not a key of Program.dictScreens, the indexer throws
                // KeyNotFoundException and the outer catch ends the load here.
                cmbScreens.SelectedItem = new KeyValuePair<string, string>(Program.sSelectedScreen, Program.dictScreens[Program.sSelectedScreen]);
                
                //Choose Screen Resolutions
                int nFormWidth;
                int nFormHeight;

                // Full-screen mode fills the width and height boxes from the selected screen.
                // Custom mode restores the saved resolution.
                if (Program.bFullScreen)
                {
                    //full
                    bSkipCustomArea = true;
                    // Choosing the combined "All" screen always turns off the without-taskbar
                    // option, so the bounds branch below is taken.
                    if (Program.sSelectedScreen == "All")
                    {
                        Program.bWithoutTaskBar = false;
                    }
                    if (!Program.bWithoutTaskBar)
                    {
                        // with taskbar
                        nTxtWidth.Value = Program.GetSelectedScreenBoundsWidth();
                        nTxtHeight.Value = Program.GetSelectedScreenBoundsHeight();
                    }
                    else
                    {
                        // no taskbar
                        nTxtWidth.Value = Program.GetSelectedScreenWorkingAreaWidth();
                        nTxtHeight.Value = Program.GetSelectedScreenWorkingAreaHeight();
                    }
                    rdFullScreen.Checked = true;
                    bSkipCustomArea = false;
                }
                else
                {
                    //custom
                    rdCustom.Checked = true;
                    // The saved size is capped at each box's Maximum, because a NumericUpDown
                    // throws ArgumentOutOfRangeException for a Value above Maximum. For example,
                    // if Maximum were 1920, a saved width of 2560 would be written as 1920. Only
                    // the upper limit is checked.
                    nFormWidth = Program.nSelectedResWidth;
                    nFormHeight = Program.nSelectedResHeight;
                    if (nFormWidth > nTxtWidth.Maximum)
                        nFormWidth = Convert.ToInt32(nTxtWidth.Maximum);
                    if (nFormHeight > nTxtHeight.Maximum)
                        nFormHeight = Convert.ToInt32(nTxtHeight.Maximum);
                    nTxtWidth.Value = nFormWidth;
                    nTxtHeight.Value = nFormHeight;
                }

                //Get available webcam devices
                Program.oWebcam = new cWebcam();
                LoadWebcamDevices();

                //Screenshot open file option
                chkOpenFile.Checked = Program.bOpenFileAfterCapture;

                //Get Privacy Settings
                GetPrivacySettings();
                // GetPrivacySettings runs before SetMicState, which reads
                // Program.bMicAllowedFromPrivacy. The state methods after it all read Program
                // flags, so they rely on the values restored above.
                SetSpeakerState();
                SetWebcamState();
                SetMicState();
                SetAreaState();
                ShowHideWithoutTaskBarAccordingToScreen();

                //Stop Recording After
                SetStopRecState();
                //Restore last schedule
                if (Program.bStopRecordingAfter && Program.bRegistered)
                {
                    // The saved total in seconds is split into its parts. For example, 3725
                    // seconds gives 1 hr, 2 min and 5 sec. TimeSpan.Hours leaves out whole days,
                    // so 90000 seconds (25 hours) shows as 1 hr. The schedule is restored only
                    // when the option is on and the copy is registered; otherwise bTempStopAfter
                    // is cleared.
                    TimeSpan ts = TimeSpan.FromSeconds(Program.nStopRecordingAfterSeconds);
                    nTxtHr.Value = ts.Hours;
                    nTxtMin.Value = ts.Minutes;
                    nTxtSec.Value = ts.Seconds;
                    bTempStopAfter = true;
                }
                else
                    bTempStopAfter = false;

                // The fixed height of 252 replaces whatever height the form had before this point.
                this.Height = 252;
                this.Text = Program.sAppTitle;
                lblTitle.Text = Program.sAppTitle;

                // A major version above 5 means Windows Vista or later. The call is skipped on
                // Windows XP and earlier, which report 5.x.
                if (System.Environment.OSVersion.Version.Major > 5)
                {
                    //allow messages from other processes
                    Win32Apis.ChangeWindowMessageFilter(Win32Apis.msgShowMe, 1);
                }


                //Fix Lang Issues
                if (Program.sLanguageCode == "da")
                {
                    // Each language branch sets hard-coded pixel fonts, widths and positions so
                    // the longer or shorter translated texts fit. Branches that are empty, and any
                    // language code not listed, keep the existing layout. Fonts are recreated at
                    // 11 pixels in the same family and style.
                    lblStopAfter.Font = new Font(lblStopAfter.Font.FontFamily, 11f, lblStopAfter.Font.Style, GraphicsUnit.Pixel);
                    mnuFullScreen.Width = 116;
                    mnuFullscreenWithoutTaskBar.Width = 114;
                    mnuFullscreenWithTaskBar.Width = 114;

                    btnSettings.Width = 110;
                    // This moves btnSettings' drop arrow, added as its index 0 image above, to
                    // match the wider 110-pixel button.
                    btnSettings.AdvancedImageSettings[0].ImageLeft = 81;
                    btnPresetResolution.Left = 193;

                    btnSettings.Left = 16;

                    lblFullscreen.Width = 75;
                    lblCustom.Width = 45;
                }
                else if (Program.sLanguageCode == "nl")
                {
                    rdFullScreen.Font = new Font(rdFullScreen.Font.FontFamily, 11f, rdFullScreen.Font.Style, GraphicsUnit.Pixel);
                    lblFullscreen.Font = new Font(lblFullscreen.Font.FontFamily, 11f, lblFullscreen.Font.Style, GraphicsUnit.Pixel);

                    rdCustom.Font = new Font(rdCustom.Font.FontFamily, 11f, rdCustom.Font.Style, GraphicsUnit.Pixel);
                    lblCustom.Font = new Font(lblCustom.Font.FontFamily, 11f, lblCustom.Font.Style, GraphicsUnit.Pixel);

                    lblFullscreen.Width = 90;

                    btnSettings.Width = 110;
                    btnSettings.AdvancedImageSettings[0].ImageLeft = 81;

                    btnSettings.Left = 16;
                    btnFullScrOption.Left = 109;
                    btnPresetResolution.Left = 203;

                    rdCustom.Left = 135;
                    lblCustom.Left = 149;
                }
                else if (Program.sLanguageCode == "hi")
                {
                }
                else if (Program.sLanguageCode == "fi")
                {
                }
                else if (Program.sLanguageCode == "fr")
                {
                    // The French strings get a 110-pixel size strip with 109-pixel items. The
                    // screenshot labels are made 30 pixels tall and moved to top 43. The open-file
                    // label and its checkbox are moved to 45 and 47.
                    mnuSizes.Width = 110;

                    mnuPreset.Width = 109;
                    mnu400x300.Width = 109;
                    mnu640x480.Width = 109;
                    mnu720x480.Width = 109;
                    mnu800x600.Width = 109;

                    lblScreenshotFull.Height = 30;
                    lblScreenshotFull.Top = 43;

                    lblWithoutTaskbar.Height = 30;
                    lblWithoutTaskbar.Top = 43;

                    lblSelectWindow.Height = 30;
                    lblSelectWindow.Top = 43;

                    lblActiveWindow.Height = 30;
                    lblActiveWindow.Top = 43;

                    lblSelectRectangular.Height = 30;
                    lblSelectRectangular.Top = 43;

                    lblOpenFile.Top = 45;
                    chkOpenFile.Top = 47;
                }
                else if (Program.sLanguageCode == "de")
                {

                    // German, Italian and Polish all make the stop-after picture and label 35
                    // pixels tall.
                    picStopafter.Height = 35;
                    lblStopAfter.Height = 35;
                }
                else if (Program.sLanguageCode == "it")
                {
                    lblFullscreen.Width = 96;
                    btnFullScrOption.Left = 115;
                    rdCustom.Left = 138;
                    lblCustom.Left = 154;
                    lblCustom.Width = 46;


                    picStopafter.Height = 35;
                    lblStopAfter.Height = 35;
                }
                else if (Program.sLanguageCode == "no")
                {
                    mnuFullScreen.Width = 116;
                    mnuFullscreenWithoutTaskBar.Width = 114;
                    mnuFullscreenWithTaskBar.Width = 114;
                }
                else if (Program.sLanguageCode == "pt")
                {
                }
                else if (Program.sLanguageCode == "es")
                {
                    mnuFullScreen.Width = 118;
                    mnuFullscreenWithoutTaskBar.Width = 116;
                    mnuFullscreenWithTaskBar.Width = 116;

                    lblFullscreen.Width = 105;

                    btnFullScrOption.Left = 125;
                    rdCustom.Left = 148;
                    lblCustom.Left = 161;
                    lblCustom.Width = 40;

                    pnlRes.Width = 192;
                }
                else if (Program.sLanguageCode == "sv")
                {
                    mnuFullScreen.Width = 120;
                    mnuFullscreenWithoutTaskBar.Width = 118;
                    mnuFullscreenWithTaskBar.Width = 118;

                    lblFullscreen.Width = 68;

                    btnFullScrOption.Left = 89;
                }
               
                else if (Program.sLanguageCode == "ru")
                {
                    lblFullscreen.Width = 102;
                    btnFullScrOption.Left = 120;
                    rdCustom.Left = 138;
                    lblCustom.Left = 151;
                    lblCustom.Width = 60;

                    btnPresetResolution.Left = 208;
                    pnlRes.Width = 182;

                    mnuFullScreen.Width = 116;
                    mnuFullscreenWithoutTaskBar.Width = 114;
                    mnuFullscreenWithTaskBar.Width = 114;
                }
                else if (Program.sLanguageCode == "ja")
                {
                }
                else if (Program.sLanguageCode == "zh-CHS")
                {
                    lblFullscreen.Width = 58;
                    btnFullScrOption.Left = 77;
                }
                else if (Program.sLanguageCode == "zh-CHT")
                {
                    lblFullscreen.Width = 58;
                    btnFullScrOption.Left = 77;
                    rdCustom.Left = 140;
                    lblCustom.Left = 154;
                    lblCustom.Width = 46;
                }
                else if (Program.sLanguageCode == "tr")
                {
                }
                else if (Program.sLanguageCode == "pl")
                {
                    picStopafter.Height = 35;
                    lblStopAfter.Height = 35;
                }
                
                // The chained assignment sets both flags to true together, after all values and
                // the layout above are in place.
                bLoadComplete = bLoadCompleted = true;

                //Auto start minimized
                String[] args = Environment.GetCommandLineArgs();
                // args[0] is the program path, so the switch must be the first real argument. The
                // match is exact and case-sensitive, and any later arguments are ignored.
                if (args.Length > 1 && args[1] == "/astart")
                {
                    bAutostartminimized = true;
                }


                //Register Details
                SetRegistrationState();
                // The timer is enabled only after the registration state and all settings above
                // have been applied.
                tmrinitprocess.Enabled = true;

                //Compatibility Mode
                Microsoft.Win32.RegistryKey regkeySoftware = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
                Microsoft.Win32.RegistryKey regkeyCompAsst = null;
                // Registry errors are swallowed here, so they are never logged and never stop the
                // load. Each key is set to null after it is closed, so the finally block does not
                // close it a second time.
                try
                {
                    if (regkeySoftware != null)
                    {
                        regkeyCompAsst = regkeySoftware.CreateSubKey(@"Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers");
                        if (regkeyCompAsst != null)
                        {
                            regkeyCompAsst.SetValue(Program.sFFMPEGPath, "~ HIGHDPIAWARE", Microsoft.Win32.RegistryValueKind.String);
                            regkeyCompAsst.Close();
                            regkeyCompAsst = null;
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (regkeyCompAsst != null)
                    {
                        regkeyCompAsst.Close();
                        regkeyCompAsst = null;
                    }
                    if (regkeySoftware != null)
                    {
                        regkeySoftware.Close();
                        regkeySoftware = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stack trace and the failing step are not
                // recorded.
                Program.oErrorLog.Write("frmMain_Load", ex.Message, "frmMain");
            }
        }




        //WEBCAM STUFF
        private void LoadWebcamDevices()
        {
            // Rebuilds the webcam menu from scratch on every call; clearing it first keeps a
            // refresh from duplicating entries. Each device gets an item named "webcam" plus its
            // index, with the device name as its Tag, all handled by webcam_Click. A separator
            // (only when devices exist) and a refresh item follow.
            try
            {
                Program.oWebcam.ListDevices();
                mnuWebcam.Items.Clear();
                string sFirst = string.Empty;
                bool bFoundPrev = false;
                if (Program.oWebcam.capDevices != null && Program.oWebcam.capDevices.Length > 0)
                {
                    for (int i = 0; i < Program.oWebcam.capDevices.Length; i++)
                    {
                        // Program.bWebcamDeviceFound is only set to true here. This method does
                        // not reset it when the list is empty.
                        Program.bWebcamDeviceFound = true;
                        DsDevice device = Program.oWebcam.capDevices[i];

                        ToolStripMenuItem webcam = new ToolStripMenuItem(device.Name, null, webcam_Click, "webcam" + i.ToString());
                        webcam.TextImageRelation = TextImageRelation.TextBeforeImage;
                        webcam.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        webcam.Tag = device.Name;
                        mnuWebcam.Items.Add(webcam);
                        if (!string.IsNullOrEmpty(Program.sWebcamSelectedDevice) && Program.sWebcamSelectedDevice == device.Name)
                            bFoundPrev = true;
                        if (string.IsNullOrEmpty(Program.sWebcamSelectedDevice))
                            Program.sWebcamSelectedDevice = device.Name;
                        if (string.IsNullOrEmpty(sFirst))
                            sFirst = device.Name;
                    }
                }

                // The separator is added only when device items are present, so an empty list
                // shows just the refresh item.
                if (mnuWebcam.Items.Count > 0)
                {
                    ToolStripSeparator webcam1 = new ToolStripSeparator();
                    mnuWebcam.Items.Add(webcam1);
                }

                ToolStripMenuItem webcamrefresh = new ToolStripMenuItem(Properties.Resources.Main_RefreshList, null, webcamrefresh_Click, "webcamrefresh");
                webcamrefresh.TextImageRelation = TextImageRelation.TextBeforeImage;
                webcamrefresh.DisplayStyle = ToolStripItemDisplayStyle.Text;
                // The refresh item's Tag is "-1" instead of a device name, and its click goes to
                // webcamrefresh_Click rather than webcam_Click.
                webcamrefresh.Tag = "-1";
                mnuWebcam.Items.Add(webcamrefresh);


                if (!bFoundPrev)
                    Program.sWebcamSelectedDevice = sFirst;

            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("LoadWebcamDevices", ex.Message, "frmMain");
            }
        }
        private void webcamrefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Lists the devices again and rebuilds the menu. The saved selection is kept if
                // the device is still present; otherwise it falls back to the first device.
                LoadWebcamDevices();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("webcamrefresh_Click", ex.Message, "frmMain");
            }
        }
        /// <summary>
        /// Clears the selected-device name, closes the webcam interfaces and drops oContainer
        /// before SetWebcamState redraws the webcam controls. Nothing is done to the webcam when
        /// Program.oWebcam is null, but SetWebcamState still runs.
        /// </summary>
        private void webcamreload_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.oWebcam != null)
                {
                    Program.oWebcam.sSelected = string.Empty;
                    Program.oWebcam.CloseInterfaces();
                    Program.oWebcam.oContainer = null;
                }
                SetWebcamState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("webcamreload_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// The speaker shows as on only when speaker recording is chosen and a speaker device was
        /// found; otherwise the off images are used and the options button is disabled. The pressed
        /// image is the same as the normal one in both states. Index 0 of the icon's image settings
        /// must already exist, since it is added in the Load handler.
        /// </summary>
        private void SetSpeakerState()
        {
            try
            {
                if (Program.bRecordSpeaker && Program.bSpeakerDeviceFound)
                {
                    //Button BG Enable
                    btnSpeakerIcon.NormalImage = Properties.Resources.icon_bg_enable;
                    btnSpeakerIcon.AdvancedImageSettings[0].ImageNormal = Properties.Resources.speaker_on;
                    btnSpeakerBtn.NormalImage = Properties.Resources.on_btn_n;
                    btnSpeakerBtn.HoverImage = Properties.Resources.on_btn_h;
                    btnSpeakerBtn.DownImage = Properties.Resources.on_btn_n;
                    btnSpeakerOptions.Enabled = true;
                }
                else
                {
                    //Button BG Disable
                    btnSpeakerIcon.NormalImage = Properties.Resources.icon_bg_disable;
                    btnSpeakerIcon.AdvancedImageSettings[0].ImageNormal = Properties.Resources.speaker_off;
                    btnSpeakerBtn.NormalImage = Properties.Resources.off_btn_n;
                    btnSpeakerBtn.HoverImage = Properties.Resources.off_btn_h;
                    btnSpeakerBtn.DownImage = Properties.Resources.off_btn_n;
                    btnSpeakerOptions.Enabled = false;
                }
                // Refresh repaints the three controls right away after their images and Enabled
                // state change.
                btnSpeakerIcon.Refresh();
                btnSpeakerBtn.Refresh();
                btnSpeakerOptions.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetSpeakerState", ex.Message, "frmMain");
            }
        }
        /// <summary>
        /// The microphone shows as on only when all three hold: mic recording chosen, allowed by
        /// the privacy setting, and a device found. For example, a found mic with the privacy flag
        /// false still shows the off images and a disabled options button.
        /// </summary>
        private void SetMicState()
        {
            try
            {
                bool bMic = false;
                if (Program.bRecordMic && Program.bMicAllowedFromPrivacy)
                    bMic = true;
                if (bMic && Program.bMicDeviceFound)
                {
                    //Button BG Enable
                    btnMicrophoneIcon.NormalImage = Properties.Resources.icon_bg_enable;
                    btnMicrophoneIcon.AdvancedImageSettings[0].ImageNormal = Properties.Resources.mic_on;
                    btnMicrophoneBtn.NormalImage = Properties.Resources.on_btn_n;
                    btnMicrophoneBtn.HoverImage = Properties.Resources.on_btn_h;
                    btnMicrophoneBtn.DownImage = Properties.Resources.on_btn_n;
                    btnMicOptions.Enabled = true;
                }
                else
                {
                    //Button BG Disable
                    btnMicrophoneIcon.NormalImage = Properties.Resources.icon_bg_disable;
                    btnMicrophoneIcon.AdvancedImageSettings[0].ImageNormal = Properties.Resources.mic_off;
                    btnMicrophoneBtn.NormalImage = Properties.Resources.off_btn_n;
                    btnMicrophoneBtn.HoverImage = Properties.Resources.off_btn_h;
                    btnMicrophoneBtn.DownImage = Properties.Resources.off_btn_n;
                    btnMicOptions.Enabled = false;
                }
                // Refresh repaints the three microphone controls right away after their images and
                // Enabled state change.
                btnMicrophoneIcon.Refresh();
                btnMicrophoneBtn.Refresh();
                btnMicOptions.Refresh();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetMicState", ex.Message, "frmMain");
            }
        }

        #endregion
    }
}
