/*
 * Shows a confirmation dialog of the current recording settings before a recording starts. On load
 * it places itself over Program.oMainForm and keeps itself on that screen, then reads the static
 * Program settings to fill the labels, icons and colours. Disabled items are shown in orange, and
 * long device names are cut to fit with a trailing "...". It then builds the plain-text sSummary
 * and the tooltips. The buttons only record the choice in bStartRecording and close the form, and
 * every handler writes exceptions to Program.oErrorLog instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastScreenRecorder.Properties;

namespace FastScreenRecorder
{
	/// <summary>
	/// Borderless dialog: dragging the header moves it, and the Start, Cancel and Close buttons end
	/// it.
	/// </summary>
	public class frmSummary : Form
	{
		/// <summary>
		/// The form's answer. It is false by default; only the Start button sets it to true, and
		/// Cancel and Close both set it back to false. Closing the form any other way leaves the
		/// last value.
		/// </summary>
		public bool bStartRecording;

		/// <summary>
		/// Rebuilt on every Load, so it stays empty until the form has loaded. It holds the
		/// truncated display strings, so device names in it may end with "...".
		/// </summary>
		public string sSummary = string.Empty;

		/// <summary>
		/// Owns toolTip1 (created with this container), so the tooltip is released by Dispose.
		/// </summary>
		private IContainer components;

		private Panel pnlHeader;

		private Label lblTitle;

		private Panel panel1;

		private FastScreenRecorder.Button3State btnClose;

		private FastScreenRecorder.Button3State btnMinimize;

		private Label lblBottom;

		private Label lblTop;

		private Label lblLeft;

		private Label lblRight;

		private Label lblRecordingShortcutKeys;

		private PictureBox picShortcut;

        private PictureBox picRecord;

		private PictureBox picWebcam;

		private PictureBox picSpeaker;

		private PictureBox picMic;

		private PictureBox picTimer;

		private Panel pnlShortcut;

		private Panel panel2;

		private PictureBox picPause;

		private Label lblRecordingSettings;

		private PictureBox picStop;

		private Label lblPauseResumeHeading;

		private Label lblPauseResumeKey;

		private Label lblStartStopHeading;

		private Label lblStartStopKey;

		private Label lblAreaValue;

		private Label lblAreaheading;

		private Label lblPresetValue;

		private Label lblPresetHeading;

		private Label lblQualityValue;

		private Label lblRecordMousePonterHeading;

		private Label lblRecordMousePonterValue;

		private Label lblQualityHeading;

		private Label lblFrameRateValue;

		private Label lblFrameRateHeading;

		private Label lblWebcamValue;

		private Label lblSpeakerHeading;

		private Label lblMicHeading;

		private Label lblStopAfterValue;

		private Label lblStopAfterHeading;

		private Panel pnlButtons;

		private FastScreenRecorder.Button3State btnStart;

		private FastScreenRecorder.Button3State btnCancel;

		private ToolTip toolTip1;

		/// <summary>
		/// The widths of pnlWebcam, pnlSpeaker and pnlMicrophone are the limits the Load truncation
		/// loops measure device names against.
		/// </summary>
		private Panel pnlWebcam;

		private Panel pnlSpeaker;

		private Label lblSpeakerValue;

		private Panel pnlMicrophone;

		private Label lblMicValue;

		private Label lblWebcamHeading;

		private PictureBox picHeaderLogo;

		private Label lblScreenValue;

		private Label lblScreenheading;

		private Label lblDrawingToolKey;

		private Label lblDrawingToolHeading;

		private PictureBox pictureBox1;

		private Label lblIncreaseVolumeValue;

		private Label lblIncreaseVolumeHeading;

		public frmSummary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Wired to both pnlHeader and lblTitle, so a press on either passes the mouse event to
		/// Program.DragForm; the form has no system border to drag by.
		/// </summary>
		private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				Program.DragForm(this, e);
			}
			catch (Exception ex)
			{
				Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, "frmSummary");
			}
		}

		private void frmSummary_Load(object sender, EventArgs e)
		{
			try
			{
				// The screen is chosen by the main form's top-left point only, so a main form
				// straddling two monitors puts the dialog on whichever one holds that corner.
				Screen screen = Screen.FromPoint(Program.oMainForm.Location);
				// Centres the dialog over the main form with integer division. Example: main form
				// at (100,100) sized 800x600 and this form 375x564 gives top = 100 + 36/2 = 118
				// and left = 100 + 425/2 = 312.
				int nTop = Program.oMainForm.Location.Y + (Program.oMainForm.Height - Height) / 2;
				int nLeft = Program.oMainForm.Location.X + (Program.oMainForm.Width - Width) / 2;
				// Pulls the form back if it runs past the bottom or right edge. The top and left
				// clamps run afterwards, so on a screen smaller than the form the top-left edge
				// stays visible.
				if (nTop + Height > screen.Bounds.Top + screen.Bounds.Height)
				{
					nTop = screen.Bounds.Bottom - Height;
				}
				if (nLeft + Width > screen.Bounds.Left + screen.Bounds.Width)
				{
					nLeft = screen.Bounds.Right - Width;
				}
				if (nLeft < screen.Bounds.Left)
				{
					nLeft = screen.Bounds.Left;
				}
				if (nTop < screen.Bounds.Top)
				{
					nTop = screen.Bounds.Top;
				}
				base.Location = new Point(nLeft, nTop);

                // Default texts. In audio-only mode the video-related ones are replaced with "Not
                // Selected"; otherwise they are replaced by dictionary lookups below.
                String screenArea = "Full Screen";
                String frameRate = "30 fps";
                String quality = "28";
                String preset = "Very Fast";
                String webcamDisplayName = string.Empty;
                String speakerDeviceDisplay = string.Empty;
                String micDeviceDisplay = string.Empty;
                String stopRecAfterDisplay = "Not Selected";
                String selectedScreen = "Primary Screen";
                String recMousePointer = "Yes";
                String webcamDevice = "Not Selected";
                String micDevice = "Not Selected";
                String speakerDevice = "Not Selected";
                String stopRecAfter = "Not Selected";
                // Key 1 is the fallback volume text. It is replaced later only when
                // nVolumeIncrease is between 2 and 5.
                String increaseVolue = Program.dictVolumeIncrease[1];

                String drawingToolShortcutDisplay = Program.sToolsShortcutDisplay;

                // Audio-only mode greys out every video setting in orange, swaps in the disabled
                // recording icon and marks the drawing-tool shortcut "Not Available".
                if (Program.bAudioOnly)
                {
                    screenArea = "Not Selected";
                    frameRate = "Not Selected";
                    quality = "Not Selected";
                    preset = "Not Selected";
                    recMousePointer = "Not Selected";
                    selectedScreen = "Not Selected";
                    lblAreaValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    lblFrameRateValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    lblQualityValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    lblPresetValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    lblScreenValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    lblRecordMousePonterValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    picRecord.Image = Resources.recording_icon_32_dis;
                    lblDrawingToolKey.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    drawingToolShortcutDisplay = "Not Available";
                }
                else
                {
                    // Full-screen text depends on bWithoutTaskBar. Otherwise the area is shown as
                    // width and height, e.g. 1280 and 720 give "1280 x 720".
                    if (Program.bFullScreen)
                    {
                        screenArea = "Full Screen (With Taskbar)";
                        if (Program.bWithoutTaskBar)
                        {
                            screenArea = "Full Screen (Without Taskbar)";
                        }
                    }
                    else
                    {
                        screenArea = Program.nSelectedResWidth + " x " + Program.nSelectedResHeight;
                    }

                    if (!Program.bRecordMouse)
                    {
                        recMousePointer = "No";
                    }

                    // Each value is an indexer lookup. A setting missing from its dictionary
                    // throws, which jumps to the catch at the end of Load. The later labels then
                    // keep their designer sample text and the window is not brought forward.
                    frameRate = Program.dictFramerate[Program.nFrameRateOutput];
                    quality = Program.dictQuality[Program.nCRF];
                    preset = Program.dictPresets[Program.sDshowPreset];
                    selectedScreen = Program.dictScreens[Program.sSelectedScreen];
                    lblAreaValue.ForeColor = Color.White;
                    lblFrameRateValue.ForeColor = Color.White;
                    lblQualityValue.ForeColor = Color.White;
                    lblPresetValue.ForeColor = Color.White;
                    lblRecordMousePonterValue.ForeColor = Color.White;
                    lblScreenValue.ForeColor = Color.White;
                    lblDrawingToolKey.ForeColor = Color.White;
                    picRecord.Image = Resources.recording_icon_32;
                }

                // An unregistered build always shows the fixed two-minute text, whatever timer is
                // set. A registered build with bStopRecordingAfter off keeps "Not Selected".
                if (!Program.bRegistered)
                {
                    stopRecAfter = "02 Min (Unregistered Version)";
                }
                else if (Program.bStopRecordingAfter)
                {
                    string restoreTimeMsg = string.Empty;
                    // The unit branch picks how many TimeSpan parts to print. Example: 3725 s is
                    // at least 3600 and below 86400, so it prints "1 hr 2 min 5 sec". 90061 s
                    // prints "1 day 1 hr 1 min 1 sec". Below 60 the raw seconds value is printed.
                    TimeSpan t = TimeSpan.FromSeconds(Program.nStopRecordingAfterSeconds);

                    if (Program.nStopRecordingAfterSeconds < 60.00)
                    {
                        restoreTimeMsg = Program.nStopRecordingAfterSeconds + " sec";
                    }
                    else if (Program.nStopRecordingAfterSeconds < 3600.00)
                    {
                        restoreTimeMsg = t.Minutes + " min " + t.Seconds + " sec";
                    }
                    else if (Program.nStopRecordingAfterSeconds < 86400.00)
                    {
                        restoreTimeMsg = t.Hours + " hr " + t.Minutes + " min " + t.Seconds + " sec";
                    }
                    else
                    {
                        restoreTimeMsg = t.Days + " day " + t.Hours + " hr " + t.Minutes + " min " + t.Seconds + " sec";
                    }

                    stopRecAfter = restoreTimeMsg;
                }

                // The webcam counts as on only when it is requested, a device was found and the
                // mode is not audio-only. Otherwise the text stays "Not Selected".
                if (Program.bRecordWebcam && Program.bWebcamDeviceFound && !Program.bAudioOnly)
                {
                    picWebcam.Image = Resources.camera_on;
                    webcamDevice = Program.sWebcamSelectedDevice;
                    lblWebcamValue.ForeColor = Color.White;
                }
                else
                {
                    picWebcam.Image = Resources.camera_off;
                    lblWebcamValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                }

                // In DirectShow mode the speaker is shown by the generic name "Speaker". Otherwise
                // the selected device name is shown, and an empty name counts as off.
                if (Program.bRecordSpeaker)
                {
                    if (Program.bUseDshowDevice)
                    {
                        picSpeaker.Image = Resources.speaker_on;
                        speakerDevice = "Speaker";
                        lblSpeakerValue.ForeColor = Color.White;
                    }
                    else if (!string.IsNullOrEmpty(Program.sSelectedSpeakerDevice))
                    {
                        picSpeaker.Image = Resources.speaker_on;
                        speakerDevice = Program.sSelectedSpeakerDevice;
                        lblSpeakerValue.ForeColor = Color.White;
                    }
                    else
                    {
                        picSpeaker.Image = Resources.speaker_off;
                        lblSpeakerValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                    }
                }
                else
                {
                    picSpeaker.Image = Resources.speaker_off;
                    lblSpeakerValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                }

                // The microphone needs a non-empty selected name. In DirectShow mode that name is
                // a key into dictDshowMicDevice, whose value is displayed, and a missing key shows
                // the microphone as off.
                if (Program.bRecordMic && !string.IsNullOrEmpty(Program.sSelectedMicDevice))
                {
                	if (Program.bUseDshowDevice)
                    {
                        if (Program.dictDshowMicDevice.ContainsKey(Program.sSelectedMicDevice))
                        {
                            picMic.Image = Resources.mic_on;
                            micDevice = Program.dictDshowMicDevice[Program.sSelectedMicDevice];
                            lblMicValue.ForeColor = Color.White;
                        }
                        else
                        {
                            picMic.Image = Resources.mic_off;
                            lblMicValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                        }
                    }
                    else
                    {
                    	picMic.Image = Resources.mic_on;
                    	micDevice = Program.sSelectedMicDevice;
                    	lblMicValue.ForeColor = Color.White;
					}
                }
                else
                {
                    picMic.Image = Resources.mic_off;
                    lblMicValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                }

                // The timer icon and colour depend only on nStopRecordingAfterSeconds being
                // positive, independently of registration and bStopRecordingAfter, which decide
                // the text above.
                if (Program.nStopRecordingAfterSeconds > 0.00)
                {
                    picTimer.Image = Resources.timer_on;
                    lblStopAfterValue.ForeColor = Color.White;
                }
                else
                {
                    picTimer.Image = Resources.timer_off;
                    lblStopAfterValue.ForeColor = Color.FromArgb(0xFF, 0x71, 0x25);
                }

                // Measures the text in the label's own font. While the label's left offset plus
                // the text width exceeds the panel width, it drops two characters and measures
                // again.
                micDeviceDisplay = micDevice;
                Graphics g = lblMicValue.CreateGraphics();
                SizeF labelSize = g.MeasureString(micDeviceDisplay, lblMicValue.Font);

                while ((labelSize.Width + lblMicValue.Left) > pnlMicrophone.Width)
                {
                    micDeviceDisplay = micDeviceDisplay.Substring(0, micDeviceDisplay.Length - 2);
                    labelSize = g.MeasureString(micDeviceDisplay, lblMicValue.Font);
                }
                g.Dispose();

                // A shortened name loses two more characters to make room for "...". Example: a
                // 40-character name that first fits at 30 characters (trimmed 38, 36, ... 30)
                // becomes 28 characters plus "...". A name that already fits is left unchanged.
                if (micDeviceDisplay.Length != micDevice.Length)
                {
                    micDeviceDisplay = micDeviceDisplay.Substring(0, micDeviceDisplay.Length - 2);
                    micDeviceDisplay = micDeviceDisplay + "...";
                }

                // Same trim-and-ellipsis pass as the microphone, against pnlSpeaker's width.
                speakerDeviceDisplay = speakerDevice;
                Graphics g1 = lblSpeakerValue.CreateGraphics();
                SizeF labelSize1 = g1.MeasureString(speakerDeviceDisplay, lblSpeakerValue.Font);

                while ((labelSize1.Width + lblSpeakerValue.Left) > pnlSpeaker.Width)
                {
                    speakerDeviceDisplay = speakerDeviceDisplay.Substring(0, speakerDeviceDisplay.Length - 2);
                    labelSize1 = g1.MeasureString(speakerDeviceDisplay, lblSpeakerValue.Font);
                }
                g1.Dispose();

                if (speakerDeviceDisplay.Length != speakerDevice.Length)
                {
                    speakerDeviceDisplay = speakerDeviceDisplay.Substring(0, speakerDeviceDisplay.Length - 2);
                    speakerDeviceDisplay = speakerDeviceDisplay + "...";
                }

                // Same pass for the webcam name, against pnlWebcam's width.
                webcamDisplayName = webcamDevice;
                Graphics g2 = lblWebcamValue.CreateGraphics();
                SizeF labelSize2 = g2.MeasureString(webcamDisplayName, lblWebcamValue.Font);

                while ((labelSize2.Width + lblWebcamValue.Left) > pnlWebcam.Width)
                {
                    webcamDisplayName = webcamDisplayName.Substring(0, webcamDisplayName.Length - 2);
                    labelSize2 = g2.MeasureString(webcamDisplayName, lblWebcamValue.Font);
                }
                g2.Dispose();

                if (webcamDisplayName.Length != webcamDevice.Length)
                {
                    webcamDisplayName = webcamDisplayName.Substring(0, webcamDisplayName.Length - 2);
                    webcamDisplayName = webcamDisplayName + "...";
                }

                // The stop-after label sits directly on the form, not in a panel, so its limit is
                // the form's own width.
                stopRecAfterDisplay = stopRecAfter;
                Graphics g3 = lblStopAfterValue.CreateGraphics();
                SizeF labelSize3 = g3.MeasureString(stopRecAfterDisplay, lblStopAfterValue.Font);

                while ((labelSize3.Width + lblStopAfterValue.Left) > this.Width)
                {
                    stopRecAfterDisplay = stopRecAfterDisplay.Substring(0, stopRecAfterDisplay.Length - 2);
                    labelSize3 = g3.MeasureString(stopRecAfterDisplay, lblStopAfterValue.Font);
                }
                g3.Dispose();

                if (stopRecAfterDisplay.Length != stopRecAfter.Length)
                {
                    stopRecAfterDisplay = stopRecAfterDisplay.Substring(0, stopRecAfterDisplay.Length - 2);
                    stopRecAfterDisplay = stopRecAfterDisplay + "...";
                }

                // Values outside 2 to 5, including 1 and 0, keep the text for key 1.
                if (Program.nVolumeIncrease > 1 && Program.nVolumeIncrease <= 5)
                {
                    increaseVolue = Program.dictVolumeIncrease[Program.nVolumeIncrease];
                }

				// The labels are written only after all measuring. The truncation loops measure
				// candidate strings with the label fonts, not the label text.
				lblWebcamValue.Text = webcamDisplayName;
                lblSpeakerValue.Text = speakerDeviceDisplay;
                lblMicValue.Text = micDeviceDisplay;
                lblStopAfterValue.Text = stopRecAfterDisplay;

                lblStartStopKey.Text = Program.sStartStopShortcutDisplay;
                lblPauseResumeKey.Text = Program.sPauseResumeShortcutDisplay;

                lblDrawingToolKey.Text = drawingToolShortcutDisplay;

                lblAreaValue.Text = screenArea;
                lblFrameRateValue.Text = frameRate;
                lblQualityValue.Text = quality;
                lblPresetValue.Text = preset;
                lblScreenValue.Text = selectedScreen;
                lblRecordMousePonterValue.Text = recMousePointer;

                lblIncreaseVolumeValue.Text = increaseVolue;

                // The summary is rebuilt from scratch, one line per setting, using the same
                // strings the labels show.
                sSummary = String.Empty;
                sSummary = sSummary + "Settings selected for recording :- " + Environment.NewLine;
                sSummary = sSummary + "Screen : " + selectedScreen + Environment.NewLine;
                sSummary = sSummary + "Recording Area Size : " + screenArea + Environment.NewLine;
                sSummary = sSummary + "Frame Rate : " + frameRate + Environment.NewLine;
                sSummary = sSummary + "Quality : " + quality + Environment.NewLine;
                sSummary = sSummary + "Preset : " + preset + Environment.NewLine;
                sSummary = sSummary + "Increase Volume : " + increaseVolue + Environment.NewLine;
                sSummary = sSummary + "Record Mouse Pointer : " + recMousePointer + Environment.NewLine;
                sSummary = sSummary + "WEBCAM : " + webcamDisplayName + Environment.NewLine;
                sSummary = sSummary + "SPEAKER : " + speakerDeviceDisplay + Environment.NewLine;
                sSummary = sSummary + "MICROPHONE : " + micDeviceDisplay + Environment.NewLine;
                sSummary = sSummary + "STOP RECORD AFTER : " + stopRecAfterDisplay + Environment.NewLine;

                // The microphone tooltip gets the full device name, while the webcam and speaker
                // tooltips get the possibly truncated text.
                toolTip1.SetToolTip(lblWebcamValue, webcamDisplayName);
                toolTip1.SetToolTip(lblSpeakerValue, speakerDeviceDisplay);
                toolTip1.SetToolTip(lblMicValue, micDevice);
                toolTip1.SetToolTip(lblStopAfterValue, lblStopAfterValue.Text);

                toolTip1.SetToolTip(lblAreaValue, lblAreaValue.Text);
                toolTip1.SetToolTip(lblFrameRateValue, lblFrameRateValue.Text);
                toolTip1.SetToolTip(lblQualityValue, lblQualityValue.Text);
                toolTip1.SetToolTip(lblPresetValue, lblPresetValue.Text);
                toolTip1.SetToolTip(lblRecordMousePonterValue, lblRecordMousePonterValue.Text);

                toolTip1.SetToolTip(lblStartStopKey, lblStartStopKey.Text);
                toolTip1.SetToolTip(lblPauseResumeKey, lblPauseResumeKey.Text);

                // Activates the form, then passes its Handle to Program.SetForegroundWindow and
                // Program.ShowWindowsTopMost so the dialog comes to the front over other windows.
                Activate();

                Program.SetForegroundWindow(Handle);
                Program.ShowWindowsTopMost(Handle);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Any steps after the failing one are
                // skipped, so some labels may keep their designer text.
                Program.oErrorLog.Write("frmSummary_Load", ex.Message, "frmSummary");
            }
        }

        /// <summary>
        /// Confirms the dialog. The flag is set before Close so it is in place once the form has
        /// closed.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                bStartRecording = true;
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnStart_Click", ex.Message, "frmSummary");
            }
        }

        /// <summary>
        /// Cancel and the header close button behave the same: they clear the flag and close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                bStartRecording = false;
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnCancel_Click", ex.Message, "frmSummary");
            }
        }

        /// <summary>
        /// Header close button; same effect as Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                bStartRecording = false;
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnClose_Click", ex.Message, "frmSummary");
            }
        }

        /// <summary>
        /// Releases the container that owns toolTip1 before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form is a borderless 375x564 window with no taskbar entry, and its
        /// four 1-pixel labels act as the frame. Manual start position lets Load's computed
        /// location apply. The Load and click handlers are wired here. Sample texts such as "Mic
        /// Name" remain only when Load fails before replacing them. btnMinimize is hidden and has
        /// no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FastScreenRecorder.BorderSettings borderSettings1 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings2 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings3 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings4 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings5 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings6 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings7 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings8 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings9 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings10 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings11 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings12 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings13 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings14 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings15 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings16 = new FastScreenRecorder.BorderSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FastScreenRecorder.frmSummary));
            pnlHeader = new System.Windows.Forms.Panel();
            picHeaderLogo = new System.Windows.Forms.PictureBox();
            lblTitle = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lblBottom = new System.Windows.Forms.Label();
            lblTop = new System.Windows.Forms.Label();
            lblLeft = new System.Windows.Forms.Label();
            lblRight = new System.Windows.Forms.Label();
            lblRecordingShortcutKeys = new System.Windows.Forms.Label();
            picShortcut = new System.Windows.Forms.PictureBox();
            picRecord = new System.Windows.Forms.PictureBox();
            picWebcam = new System.Windows.Forms.PictureBox();
            picSpeaker = new System.Windows.Forms.PictureBox();
            picMic = new System.Windows.Forms.PictureBox();
            picTimer = new System.Windows.Forms.PictureBox();
            pnlShortcut = new System.Windows.Forms.Panel();
            lblDrawingToolKey = new System.Windows.Forms.Label();
            lblDrawingToolHeading = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblStartStopKey = new System.Windows.Forms.Label();
            lblPauseResumeKey = new System.Windows.Forms.Label();
            lblStartStopHeading = new System.Windows.Forms.Label();
            lblPauseResumeHeading = new System.Windows.Forms.Label();
            picStop = new System.Windows.Forms.PictureBox();
            picPause = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            lblIncreaseVolumeValue = new System.Windows.Forms.Label();
            lblIncreaseVolumeHeading = new System.Windows.Forms.Label();
            lblScreenValue = new System.Windows.Forms.Label();
            lblScreenheading = new System.Windows.Forms.Label();
            lblPresetValue = new System.Windows.Forms.Label();
            lblPresetHeading = new System.Windows.Forms.Label();
            lblQualityValue = new System.Windows.Forms.Label();
            lblRecordMousePonterHeading = new System.Windows.Forms.Label();
            lblRecordMousePonterValue = new System.Windows.Forms.Label();
            lblQualityHeading = new System.Windows.Forms.Label();
            lblFrameRateValue = new System.Windows.Forms.Label();
            lblFrameRateHeading = new System.Windows.Forms.Label();
            lblAreaValue = new System.Windows.Forms.Label();
            lblAreaheading = new System.Windows.Forms.Label();
            lblRecordingSettings = new System.Windows.Forms.Label();
            lblWebcamValue = new System.Windows.Forms.Label();
            lblSpeakerHeading = new System.Windows.Forms.Label();
            lblStopAfterValue = new System.Windows.Forms.Label();
            lblStopAfterHeading = new System.Windows.Forms.Label();
            pnlButtons = new System.Windows.Forms.Panel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            pnlWebcam = new System.Windows.Forms.Panel();
            lblWebcamHeading = new System.Windows.Forms.Label();
            pnlSpeaker = new System.Windows.Forms.Panel();
            lblSpeakerValue = new System.Windows.Forms.Label();
            pnlMicrophone = new System.Windows.Forms.Panel();
            lblMicHeading = new System.Windows.Forms.Label();
            lblMicValue = new System.Windows.Forms.Label();
            btnCancel = new FastScreenRecorder.Button3State();
            btnStart = new FastScreenRecorder.Button3State();
            btnClose = new FastScreenRecorder.Button3State();
            btnMinimize = new FastScreenRecorder.Button3State();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picHeaderLogo)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picShortcut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picWebcam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picSpeaker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picTimer)).BeginInit();
            pnlShortcut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picPause)).BeginInit();
            panel2.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlWebcam.SuspendLayout();
            this.pnlSpeaker.SuspendLayout();
            this.pnlMicrophone.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = System.Drawing.Color.Black;
            pnlHeader.Controls.Add(picHeaderLogo);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(panel1);
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(375, 27);
            pnlHeader.TabIndex = 61;
            pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlHeader_MouseDown);
            // 
            // picHeaderLogo
            // 
            picHeaderLogo.Image = Resources.fsr_header_icon;
            picHeaderLogo.Location = new System.Drawing.Point(9, 1);
            picHeaderLogo.Name = "picHeaderLogo";
            picHeaderLogo.Size = new System.Drawing.Size(26, 26);
            picHeaderLogo.TabIndex = 92;
            picHeaderLogo.TabStop = false;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(38, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(243, 17);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Confirm settings before recording starts";
            lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlHeader_MouseDown);
            // 
            // panel1
            // 
            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(btnMinimize);
            panel1.Location = new System.Drawing.Point(329, 7);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(40, 15);
            panel1.TabIndex = 0;
            // 
            // lblBottom
            // 
            lblBottom.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            lblBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblBottom.Location = new System.Drawing.Point(0, 563);
            lblBottom.Name = "lblBottom";
            lblBottom.Size = new System.Drawing.Size(375, 1);
            lblBottom.TabIndex = 62;
            // 
            // lblTop
            // 
            lblTop.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            lblTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTop.Location = new System.Drawing.Point(0, 0);
            lblTop.Name = "lblTop";
            lblTop.Size = new System.Drawing.Size(375, 1);
            lblTop.TabIndex = 65;
            // 
            // lblLeft
            // 
            lblLeft.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            lblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblLeft.Location = new System.Drawing.Point(0, 0);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new System.Drawing.Size(1, 564);
            lblLeft.TabIndex = 64;
            // 
            // lblRight
            // 
            lblRight.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            lblRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRight.Location = new System.Drawing.Point(374, 0);
            lblRight.Name = "lblRight";
            lblRight.Size = new System.Drawing.Size(1, 564);
            lblRight.TabIndex = 63;
            // 
            // lblRecordingShortcutKeys
            // 
            lblRecordingShortcutKeys.AutoSize = true;
            lblRecordingShortcutKeys.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblRecordingShortcutKeys.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblRecordingShortcutKeys.Location = new System.Drawing.Point(53, 41);
            lblRecordingShortcutKeys.Name = "lblRecordingShortcutKeys";
            lblRecordingShortcutKeys.Size = new System.Drawing.Size(176, 15);
            lblRecordingShortcutKeys.TabIndex = 66;
            lblRecordingShortcutKeys.Text = "RECORDING SHORTCUT KEYS:";
            // 
            // picShortcut
            // 
            picShortcut.Image = Resources.shortcut_icon_32;
            picShortcut.Location = new System.Drawing.Point(12, 39);
            picShortcut.Name = "picShortcut";
            picShortcut.Size = new System.Drawing.Size(32, 32);
            picShortcut.TabIndex = 93;
            picShortcut.TabStop = false;
            // 
            // picRecord
            // 
            picRecord.Image = Resources.recording_icon_32;
            picRecord.Location = new System.Drawing.Point(12, 146);
            picRecord.Name = "picRecord";
            picRecord.Size = new System.Drawing.Size(32, 32);
            picRecord.TabIndex = 94;
            picRecord.TabStop = false;
            // 
            // picWebcam
            // 
            picWebcam.Image = Resources.camera_on;
            picWebcam.Location = new System.Drawing.Point(12, 334);
            picWebcam.Name = "picWebcam";
            picWebcam.Size = new System.Drawing.Size(32, 32);
            picWebcam.TabIndex = 95;
            picWebcam.TabStop = false;
            // 
            // picSpeaker
            // 
            picSpeaker.Image = Resources.speaker_on;
            picSpeaker.Location = new System.Drawing.Point(12, 374);
            picSpeaker.Name = "picSpeaker";
            picSpeaker.Size = new System.Drawing.Size(32, 32);
            picSpeaker.TabIndex = 96;
            picSpeaker.TabStop = false;
            // 
            // picMic
            // 
            picMic.Image = Resources.mic_on;
            picMic.Location = new System.Drawing.Point(12, 415);
            picMic.Name = "picMic";
            picMic.Size = new System.Drawing.Size(32, 32);
            picMic.TabIndex = 97;
            picMic.TabStop = false;
            // 
            // picTimer
            // 
            picTimer.Image = Resources.timer_on;
            picTimer.Location = new System.Drawing.Point(12, 460);
            picTimer.Name = "picTimer";
            picTimer.Size = new System.Drawing.Size(32, 32);
            picTimer.TabIndex = 98;
            picTimer.TabStop = false;
            // 
            // pnlShortcut
            // 
            pnlShortcut.BackColor = System.Drawing.Color.FromArgb(21, 24, 29);
            pnlShortcut.Controls.Add(lblDrawingToolKey);
            pnlShortcut.Controls.Add(lblDrawingToolHeading);
            pnlShortcut.Controls.Add(pictureBox1);
            pnlShortcut.Controls.Add(lblStartStopKey);
            pnlShortcut.Controls.Add(lblPauseResumeKey);
            pnlShortcut.Controls.Add(lblStartStopHeading);
            pnlShortcut.Controls.Add(lblPauseResumeHeading);
            pnlShortcut.Controls.Add(picStop);
            pnlShortcut.Controls.Add(picPause);
            pnlShortcut.Location = new System.Drawing.Point(53, 66);
            pnlShortcut.Name = "pnlShortcut";
            pnlShortcut.Size = new System.Drawing.Size(310, 68);
            pnlShortcut.TabIndex = 99;
            // 
            // lblDrawingToolKey
            // 
            lblDrawingToolKey.AutoSize = true;
            lblDrawingToolKey.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblDrawingToolKey.ForeColor = System.Drawing.Color.White;
            lblDrawingToolKey.Location = new System.Drawing.Point(140, 46);
            lblDrawingToolKey.Name = "lblDrawingToolKey";
            lblDrawingToolKey.Size = new System.Drawing.Size(46, 19);
            lblDrawingToolKey.TabIndex = 108;
            lblDrawingToolKey.Text = "Alt+T";
            // 
            // lblDrawingToolHeading
            // 
            lblDrawingToolHeading.AutoSize = true;
            lblDrawingToolHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblDrawingToolHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblDrawingToolHeading.Location = new System.Drawing.Point(24, 48);
            lblDrawingToolHeading.Name = "lblDrawingToolHeading";
            lblDrawingToolHeading.Size = new System.Drawing.Size(83, 15);
            lblDrawingToolHeading.TabIndex = 107;
            lblDrawingToolHeading.Text = "Drawing Tool:";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.drawingtools_icon_16;
            pictureBox1.Location = new System.Drawing.Point(7, 47);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(16, 16);
            pictureBox1.TabIndex = 106;
            pictureBox1.TabStop = false;
            // 
            // lblStartStopKey
            // 
            lblStartStopKey.AutoSize = true;
            lblStartStopKey.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblStartStopKey.ForeColor = System.Drawing.Color.White;
            lblStartStopKey.Location = new System.Drawing.Point(140, 25);
            lblStartStopKey.Name = "lblStartStopKey";
            lblStartStopKey.Size = new System.Drawing.Size(120, 19);
            lblStartStopKey.TabIndex = 105;
            lblStartStopKey.Text = "Ctrl+Alt+Shift+S";
            // 
            // lblPauseResumeKey
            // 
            lblPauseResumeKey.AutoSize = true;
            lblPauseResumeKey.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblPauseResumeKey.ForeColor = System.Drawing.Color.White;
            lblPauseResumeKey.Location = new System.Drawing.Point(140, 3);
            lblPauseResumeKey.Name = "lblPauseResumeKey";
            lblPauseResumeKey.Size = new System.Drawing.Size(122, 19);
            lblPauseResumeKey.TabIndex = 104;
            lblPauseResumeKey.Text = "Ctrl+Alt+Shift+A";
            // 
            // lblStartStopHeading
            // 
            lblStartStopHeading.AutoSize = true;
            lblStartStopHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblStartStopHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblStartStopHeading.Location = new System.Drawing.Point(24, 27);
            lblStartStopHeading.Name = "lblStartStopHeading";
            lblStartStopHeading.Size = new System.Drawing.Size(75, 15);
            lblStartStopHeading.TabIndex = 103;
            lblStartStopHeading.Text = "Start / Stop:";
            // 
            // lblPauseResumeHeading
            // 
            lblPauseResumeHeading.AutoSize = true;
            lblPauseResumeHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblPauseResumeHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblPauseResumeHeading.Location = new System.Drawing.Point(24, 5);
            lblPauseResumeHeading.Name = "lblPauseResumeHeading";
            lblPauseResumeHeading.Size = new System.Drawing.Size(98, 15);
            lblPauseResumeHeading.TabIndex = 102;
            lblPauseResumeHeading.Text = "Pause / Resume:";
            // 
            // picStop
            // 
            picStop.Image = Resources.stop_icon;
            picStop.Location = new System.Drawing.Point(7, 26);
            picStop.Name = "picStop";
            picStop.Size = new System.Drawing.Size(16, 16);
            picStop.TabIndex = 96;
            picStop.TabStop = false;
            // 
            // picPause
            // 
            picPause.Image = Resources.pause_icon;
            picPause.Location = new System.Drawing.Point(7, 5);
            picPause.Name = "picPause";
            picPause.Size = new System.Drawing.Size(16, 16);
            picPause.TabIndex = 95;
            picPause.TabStop = false;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(21, 24, 29);
            panel2.Controls.Add(lblIncreaseVolumeValue);
            panel2.Controls.Add(lblIncreaseVolumeHeading);
            panel2.Controls.Add(lblScreenValue);
            panel2.Controls.Add(lblScreenheading);
            panel2.Controls.Add(lblPresetValue);
            panel2.Controls.Add(lblPresetHeading);
            panel2.Controls.Add(lblQualityValue);
            panel2.Controls.Add(lblRecordMousePonterHeading);
            panel2.Controls.Add(lblRecordMousePonterValue);
            panel2.Controls.Add(lblQualityHeading);
            panel2.Controls.Add(lblFrameRateValue);
            panel2.Controls.Add(lblFrameRateHeading);
            panel2.Controls.Add(lblAreaValue);
            panel2.Controls.Add(lblAreaheading);
            panel2.Location = new System.Drawing.Point(53, 178);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(310, 150);
            panel2.TabIndex = 100;
            // 
            // lblIncreaseVolumeValue
            // 
            lblIncreaseVolumeValue.AutoSize = true;
            lblIncreaseVolumeValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblIncreaseVolumeValue.ForeColor = System.Drawing.Color.White;
            lblIncreaseVolumeValue.Location = new System.Drawing.Point(140, 107);
            lblIncreaseVolumeValue.Name = "lblIncreaseVolumeValue";
            lblIncreaseVolumeValue.Size = new System.Drawing.Size(23, 15);
            lblIncreaseVolumeValue.TabIndex = 118;
            lblIncreaseVolumeValue.Text = "No";
            // 
            // lblIncreaseVolumeHeading
            // 
            lblIncreaseVolumeHeading.AutoSize = true;
            lblIncreaseVolumeHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblIncreaseVolumeHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblIncreaseVolumeHeading.Location = new System.Drawing.Point(7, 107);
            lblIncreaseVolumeHeading.Name = "lblIncreaseVolumeHeading";
            lblIncreaseVolumeHeading.Size = new System.Drawing.Size(102, 15);
            lblIncreaseVolumeHeading.TabIndex = 117;
            lblIncreaseVolumeHeading.Text = "Increase Volume:";
            // 
            // lblScreenValue
            // 
            lblScreenValue.AutoSize = true;
            lblScreenValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblScreenValue.ForeColor = System.Drawing.Color.White;
            lblScreenValue.Location = new System.Drawing.Point(140, 7);
            lblScreenValue.Name = "lblScreenValue";
            lblScreenValue.Size = new System.Drawing.Size(92, 15);
            lblScreenValue.TabIndex = 116;
            lblScreenValue.Text = "Primary Screen";
            // 
            // lblScreenheading
            // 
            lblScreenheading.AutoSize = true;
            lblScreenheading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblScreenheading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblScreenheading.Location = new System.Drawing.Point(7, 7);
            lblScreenheading.Name = "lblScreenheading";
            lblScreenheading.Size = new System.Drawing.Size(49, 15);
            lblScreenheading.TabIndex = 115;
            lblScreenheading.Text = "Screen:";
            // 
            // lblPresetValue
            // 
            lblPresetValue.AutoSize = true;
            lblPresetValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblPresetValue.ForeColor = System.Drawing.Color.White;
            lblPresetValue.Location = new System.Drawing.Point(140, 87);
            lblPresetValue.Name = "lblPresetValue";
            lblPresetValue.Size = new System.Drawing.Size(57, 15);
            lblPresetValue.TabIndex = 114;
            lblPresetValue.Text = "Very Fast";
            // 
            // lblPresetHeading
            // 
            lblPresetHeading.AutoSize = true;
            lblPresetHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblPresetHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblPresetHeading.Location = new System.Drawing.Point(7, 87);
            lblPresetHeading.Name = "lblPresetHeading";
            lblPresetHeading.Size = new System.Drawing.Size(46, 15);
            lblPresetHeading.TabIndex = 113;
            lblPresetHeading.Text = "Preset:";
            // 
            // lblQualityValue
            // 
            lblQualityValue.AutoSize = true;
            lblQualityValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblQualityValue.ForeColor = System.Drawing.Color.White;
            lblQualityValue.Location = new System.Drawing.Point(140, 66);
            lblQualityValue.Name = "lblQualityValue";
            lblQualityValue.Size = new System.Drawing.Size(21, 15);
            lblQualityValue.TabIndex = 112;
            lblQualityValue.Text = "28";
            // 
            // lblRecordMousePonterHeading
            // 
            lblRecordMousePonterHeading.AutoSize = true;
            lblRecordMousePonterHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblRecordMousePonterHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblRecordMousePonterHeading.Location = new System.Drawing.Point(7, 127);
            lblRecordMousePonterHeading.Name = "lblRecordMousePonterHeading";
            lblRecordMousePonterHeading.Size = new System.Drawing.Size(134, 15);
            lblRecordMousePonterHeading.TabIndex = 111;
            lblRecordMousePonterHeading.Text = "Record Mouse Pointer:";
            // 
            // lblRecordMousePonterValue
            // 
            lblRecordMousePonterValue.AutoSize = true;
            lblRecordMousePonterValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblRecordMousePonterValue.ForeColor = System.Drawing.Color.White;
            lblRecordMousePonterValue.Location = new System.Drawing.Point(140, 127);
            lblRecordMousePonterValue.Name = "lblRecordMousePonterValue";
            lblRecordMousePonterValue.Size = new System.Drawing.Size(25, 15);
            lblRecordMousePonterValue.TabIndex = 110;
            lblRecordMousePonterValue.Text = "Yes";
            // 
            // lblQualityHeading
            // 
            lblQualityHeading.AutoSize = true;
            lblQualityHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblQualityHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblQualityHeading.Location = new System.Drawing.Point(7, 67);
            lblQualityHeading.Name = "lblQualityHeading";
            lblQualityHeading.Size = new System.Drawing.Size(49, 15);
            lblQualityHeading.TabIndex = 109;
            lblQualityHeading.Text = "Quality:";
            // 
            // lblFrameRateValue
            // 
            lblFrameRateValue.AutoSize = true;
            lblFrameRateValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblFrameRateValue.ForeColor = System.Drawing.Color.White;
            lblFrameRateValue.Location = new System.Drawing.Point(140, 47);
            lblFrameRateValue.Name = "lblFrameRateValue";
            lblFrameRateValue.Size = new System.Drawing.Size(41, 15);
            lblFrameRateValue.TabIndex = 108;
            lblFrameRateValue.Text = "30 fps";
            // 
            // lblFrameRateHeading
            // 
            lblFrameRateHeading.AutoSize = true;
            lblFrameRateHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblFrameRateHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblFrameRateHeading.Location = new System.Drawing.Point(7, 47);
            lblFrameRateHeading.Name = "lblFrameRateHeading";
            lblFrameRateHeading.Size = new System.Drawing.Size(74, 15);
            lblFrameRateHeading.TabIndex = 107;
            lblFrameRateHeading.Text = "Frame Rate:";
            // 
            // lblAreaValue
            // 
            lblAreaValue.AutoSize = true;
            lblAreaValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblAreaValue.ForeColor = System.Drawing.Color.White;
            lblAreaValue.Location = new System.Drawing.Point(140, 27);
            lblAreaValue.Name = "lblAreaValue";
            lblAreaValue.Size = new System.Drawing.Size(102, 15);
            lblAreaValue.TabIndex = 106;
            lblAreaValue.Text = "Ctrl+Alt+Shift+A";
            // 
            // lblAreaheading
            // 
            lblAreaheading.AutoSize = true;
            lblAreaheading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblAreaheading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblAreaheading.Location = new System.Drawing.Point(7, 27);
            lblAreaheading.Name = "lblAreaheading";
            lblAreaheading.Size = new System.Drawing.Size(122, 15);
            lblAreaheading.TabIndex = 105;
            lblAreaheading.Text = "Recording Area Size:";
            // 
            // lblRecordingSettings
            // 
            lblRecordingSettings.AutoSize = true;
            lblRecordingSettings.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblRecordingSettings.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblRecordingSettings.Location = new System.Drawing.Point(53, 155);
            lblRecordingSettings.Name = "lblRecordingSettings";
            lblRecordingSettings.Size = new System.Drawing.Size(135, 15);
            lblRecordingSettings.TabIndex = 101;
            lblRecordingSettings.Text = "RECORDING SETTINGS";
            // 
            // lblWebcamValue
            // 
            lblWebcamValue.AutoSize = true;
            lblWebcamValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblWebcamValue.ForeColor = System.Drawing.Color.White;
            lblWebcamValue.Location = new System.Drawing.Point(67, 9);
            lblWebcamValue.Name = "lblWebcamValue";
            lblWebcamValue.Size = new System.Drawing.Size(54, 15);
            lblWebcamValue.TabIndex = 107;
            lblWebcamValue.Text = "Disabled";
            // 
            // lblSpeakerHeading
            // 
            lblSpeakerHeading.AutoSize = true;
            lblSpeakerHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblSpeakerHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblSpeakerHeading.Location = new System.Drawing.Point(3, 9);
            lblSpeakerHeading.Name = "lblSpeakerHeading";
            lblSpeakerHeading.Size = new System.Drawing.Size(60, 15);
            lblSpeakerHeading.TabIndex = 108;
            lblSpeakerHeading.Text = "SPEAKER:";
            // 
            // lblStopAfterValue
            // 
            lblStopAfterValue.AutoSize = true;
            lblStopAfterValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblStopAfterValue.ForeColor = System.Drawing.Color.White;
            lblStopAfterValue.Location = new System.Drawing.Point(185, 469);
            lblStopAfterValue.Name = "lblStopAfterValue";
            lblStopAfterValue.Size = new System.Drawing.Size(115, 15);
            lblStopAfterValue.TabIndex = 113;
            lblStopAfterValue.Text = "01 hr 23 min 00 sec";
            // 
            // lblStopAfterHeading
            // 
            lblStopAfterHeading.AutoSize = true;
            lblStopAfterHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblStopAfterHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblStopAfterHeading.Location = new System.Drawing.Point(53, 469);
            lblStopAfterHeading.Name = "lblStopAfterHeading";
            lblStopAfterHeading.Size = new System.Drawing.Size(128, 15);
            lblStopAfterHeading.TabIndex = 112;
            lblStopAfterHeading.Text = "STOP RECORD AFTER:";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(21, 24, 29);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Location = new System.Drawing.Point(1, 503);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(373, 60);
            this.pnlButtons.TabIndex = 114;
            // 
            // pnlWebcam
            // 
            this.pnlWebcam.Controls.Add(this.lblWebcamHeading);
            this.pnlWebcam.Controls.Add(this.lblWebcamValue);
            this.pnlWebcam.Location = new System.Drawing.Point(51, 334);
            this.pnlWebcam.Name = "pnlWebcam";
            this.pnlWebcam.Size = new System.Drawing.Size(317, 32);
            this.pnlWebcam.TabIndex = 115;
            // 
            // lblWebcamHeading
            // 
            lblWebcamHeading.AutoSize = true;
            lblWebcamHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblWebcamHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblWebcamHeading.Location = new System.Drawing.Point(3, 9);
            lblWebcamHeading.Name = "lblWebcamHeading";
            lblWebcamHeading.Size = new System.Drawing.Size(62, 15);
            lblWebcamHeading.TabIndex = 108;
            lblWebcamHeading.Text = "WEBCAM:";
            // 
            // pnlSpeaker
            // 
            this.pnlSpeaker.Controls.Add(this.lblSpeakerValue);
            this.pnlSpeaker.Controls.Add(lblSpeakerHeading);
            this.pnlSpeaker.Location = new System.Drawing.Point(51, 374);
            this.pnlSpeaker.Name = "pnlSpeaker";
            this.pnlSpeaker.Size = new System.Drawing.Size(317, 32);
            this.pnlSpeaker.TabIndex = 116;
            // 
            // lblSpeakerValue
            // 
            this.lblSpeakerValue.AutoSize = true;
            this.lblSpeakerValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeakerValue.ForeColor = System.Drawing.Color.White;
            this.lblSpeakerValue.Location = new System.Drawing.Point(67, 9);
            this.lblSpeakerValue.Name = "lblSpeakerValue";
            this.lblSpeakerValue.Size = new System.Drawing.Size(89, 15);
            this.lblSpeakerValue.TabIndex = 110;
            this.lblSpeakerValue.Text = "Speaker Name";
            // 
            // pnlMicrophone
            // 
            this.pnlMicrophone.Controls.Add(lblMicHeading);
            this.pnlMicrophone.Controls.Add(lblMicValue);
            this.pnlMicrophone.Location = new System.Drawing.Point(51, 415);
            this.pnlMicrophone.Name = "pnlMicrophone";
            this.pnlMicrophone.Size = new System.Drawing.Size(317, 32);
            this.pnlMicrophone.TabIndex = 117;
            // 
            // lblMicHeading
            // 
            lblMicHeading.AutoSize = true;
            lblMicHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblMicHeading.ForeColor = System.Drawing.Color.FromArgb(179, 179, 181);
            lblMicHeading.Location = new System.Drawing.Point(3, 9);
            lblMicHeading.Name = "lblMicHeading";
            lblMicHeading.Size = new System.Drawing.Size(89, 15);
            lblMicHeading.TabIndex = 113;
            lblMicHeading.Text = "MICROPHONE:";
            // 
            // lblMicValue
            // 
            lblMicValue.AutoSize = true;
            lblMicValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblMicValue.ForeColor = System.Drawing.Color.White;
            lblMicValue.Location = new System.Drawing.Point(94, 9);
            lblMicValue.Name = "lblMicValue";
            lblMicValue.Size = new System.Drawing.Size(63, 15);
            lblMicValue.TabIndex = 112;
            lblMicValue.Text = "Mic Name";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(210, 231, 252);
            this.btnCancel.ControlId = 0;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderWidth = 0;
            borderSettings1.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings1.LeftBorderWidth = 0;
            borderSettings1.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings1.RightBorderWidth = 0;
            borderSettings1.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings1.TopBorderWidth = 0;
            this.btnCancel.DisabledBorderSettings = borderSettings1;
            this.btnCancel.DisabledFont = null;
            this.btnCancel.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnCancel.DisabledImage = null;
            this.btnCancel.DownBackColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderWidth = 0;
            borderSettings2.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings2.LeftBorderWidth = 0;
            borderSettings2.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings2.RightBorderWidth = 0;
            borderSettings2.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings2.TopBorderWidth = 0;
            this.btnCancel.DownBorderSettings = borderSettings2;
            this.btnCancel.DownFont = null;
            this.btnCancel.DownForecolor = System.Drawing.Color.Empty;
            this.btnCancel.DownImage = null;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderWidth = 0;
            borderSettings3.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings3.LeftBorderWidth = 0;
            borderSettings3.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings3.RightBorderWidth = 0;
            borderSettings3.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings3.TopBorderWidth = 0;
            this.btnCancel.HoverBorderSettings = borderSettings3;
            this.btnCancel.HoverFont = null;
            this.btnCancel.HoverForecolor = System.Drawing.Color.Empty;
            this.btnCancel.HoverImage = Resources.btn_cancel_h;
            this.btnCancel.LeftDisabledImage = null;
            this.btnCancel.LeftDownImage = null;
            this.btnCancel.LeftHoverImage = null;
            this.btnCancel.LeftNormalImage = null;
            this.btnCancel.Location = new System.Drawing.Point(85, 16);
            this.btnCancel.Name = "btnCancel";
            borderSettings4.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings4.BottomBorderWidth = 0;
            borderSettings4.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings4.LeftBorderWidth = 0;
            borderSettings4.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings4.RightBorderWidth = 0;
            borderSettings4.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings4.TopBorderWidth = 0;
            this.btnCancel.NormalBorderSettings = borderSettings4;
            this.btnCancel.NormalImage = Resources.btn_cancel_n;
            this.btnCancel.ResizableButton = false;
            this.btnCancel.RightDisabledImage = null;
            this.btnCancel.RightDownImage = null;
            this.btnCancel.RightHoverImage = null;
            this.btnCancel.RightNormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(97, 29);
            this.btnCancel.TabIndex = 77;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.TextHeight = 0F;
            this.btnCancel.TextLeft = 0F;
            this.btnCancel.TextTop = 0F;
            this.btnCancel.TextWidth = 0F;
            this.btnCancel.ThreePartImage = false;
            this.btnCancel.UseColorTransition = false;
            this.btnCancel.UseCompatibleTextRendering = true;
            this.btnCancel.UseDefaultAppearance = false;
            this.btnCancel.UseTextHeight = false;
            this.btnCancel.UseTextLeft = false;
            this.btnCancel.UseTextTop = false;
            this.btnCancel.UseTextWidth = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.WrapText = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(210, 231, 252);
            this.btnStart.ControlId = 0;
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings5.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings5.BottomBorderWidth = 0;
            borderSettings5.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings5.LeftBorderWidth = 0;
            borderSettings5.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings5.RightBorderWidth = 0;
            borderSettings5.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings5.TopBorderWidth = 0;
            this.btnStart.DisabledBorderSettings = borderSettings5;
            this.btnStart.DisabledFont = null;
            this.btnStart.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnStart.DisabledImage = null;
            this.btnStart.DownBackColor = System.Drawing.Color.Empty;
            borderSettings6.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings6.BottomBorderWidth = 0;
            borderSettings6.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings6.LeftBorderWidth = 0;
            borderSettings6.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings6.RightBorderWidth = 0;
            borderSettings6.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings6.TopBorderWidth = 0;
            this.btnStart.DownBorderSettings = borderSettings6;
            this.btnStart.DownFont = null;
            this.btnStart.DownForecolor = System.Drawing.Color.Empty;
            this.btnStart.DownImage = null;
            this.btnStart.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings7.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings7.BottomBorderWidth = 0;
            borderSettings7.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings7.LeftBorderWidth = 0;
            borderSettings7.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings7.RightBorderWidth = 0;
            borderSettings7.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings7.TopBorderWidth = 0;
            this.btnStart.HoverBorderSettings = borderSettings7;
            this.btnStart.HoverFont = null;
            this.btnStart.HoverForecolor = System.Drawing.Color.Empty;
            this.btnStart.HoverImage = Resources.btn_start_h;
            this.btnStart.LeftDisabledImage = null;
            this.btnStart.LeftDownImage = null;
            this.btnStart.LeftHoverImage = null;
            this.btnStart.LeftNormalImage = null;
            this.btnStart.Location = new System.Drawing.Point(191, 16);
            this.btnStart.Name = "btnStart";
            borderSettings8.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings8.BottomBorderWidth = 0;
            borderSettings8.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings8.LeftBorderWidth = 0;
            borderSettings8.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings8.RightBorderWidth = 0;
            borderSettings8.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings8.TopBorderWidth = 0;
            this.btnStart.NormalBorderSettings = borderSettings8;
            this.btnStart.NormalImage = Resources.btn_start_n;
            this.btnStart.ResizableButton = false;
            this.btnStart.RightDisabledImage = null;
            this.btnStart.RightDownImage = null;
            this.btnStart.RightHoverImage = null;
            this.btnStart.RightNormalImage = null;
            this.btnStart.Size = new System.Drawing.Size(97, 29);
            this.btnStart.TabIndex = 76;
            this.btnStart.Text = "START";
            this.btnStart.TextHeight = 0F;
            this.btnStart.TextLeft = 0F;
            this.btnStart.TextTop = 0F;
            this.btnStart.TextWidth = 0F;
            this.btnStart.ThreePartImage = false;
            this.btnStart.UseColorTransition = false;
            this.btnStart.UseCompatibleTextRendering = true;
            this.btnStart.UseDefaultAppearance = false;
            this.btnStart.UseTextHeight = false;
            this.btnStart.UseTextLeft = false;
            this.btnStart.UseTextTop = false;
            this.btnStart.UseTextWidth = false;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.WrapText = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.ControlId = 0;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings9.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings9.BottomBorderWidth = 0;
            borderSettings9.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings9.LeftBorderWidth = 0;
            borderSettings9.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings9.RightBorderWidth = 0;
            borderSettings9.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings9.TopBorderWidth = 0;
            this.btnClose.DisabledBorderSettings = borderSettings9;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownBackColor = System.Drawing.Color.Empty;
            borderSettings10.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings10.BottomBorderWidth = 0;
            borderSettings10.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings10.LeftBorderWidth = 0;
            borderSettings10.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings10.RightBorderWidth = 0;
            borderSettings10.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings10.TopBorderWidth = 0;
            this.btnClose.DownBorderSettings = borderSettings10;
            this.btnClose.DownFont = null;
            this.btnClose.DownForecolor = System.Drawing.Color.Empty;
            this.btnClose.DownImage = Resources.close_d;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings11.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings11.BottomBorderWidth = 0;
            borderSettings11.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings11.LeftBorderWidth = 0;
            borderSettings11.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings11.RightBorderWidth = 0;
            borderSettings11.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings11.TopBorderWidth = 0;
            this.btnClose.HoverBorderSettings = borderSettings11;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForecolor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = Resources.close_h;
            this.btnClose.LeftDisabledImage = null;
            this.btnClose.LeftDownImage = null;
            this.btnClose.LeftHoverImage = null;
            this.btnClose.LeftNormalImage = null;
            this.btnClose.Location = new System.Drawing.Point(23, 0);
            this.btnClose.Name = "btnClose";
            borderSettings12.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings12.BottomBorderWidth = 0;
            borderSettings12.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings12.LeftBorderWidth = 0;
            borderSettings12.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings12.RightBorderWidth = 0;
            borderSettings12.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings12.TopBorderWidth = 0;
            this.btnClose.NormalBorderSettings = borderSettings12;
            this.btnClose.NormalImage = Resources.close_n;
            this.btnClose.ResizableButton = false;
            this.btnClose.RightDisabledImage = null;
            this.btnClose.RightDownImage = null;
            this.btnClose.RightHoverImage = null;
            this.btnClose.RightNormalImage = null;
            this.btnClose.Size = new System.Drawing.Size(13, 13);
            this.btnClose.TabIndex = 57;
            this.btnClose.TextHeight = 0F;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.TextWidth = 0F;
            this.btnClose.ThreePartImage = false;
            this.btnClose.UseColorTransition = false;
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseDefaultAppearance = false;
            this.btnClose.UseTextHeight = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.UseTextWidth = false;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.WrapText = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.ControlId = 0;
            this.btnMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinimize.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings13.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings13.BottomBorderWidth = 0;
            borderSettings13.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings13.LeftBorderWidth = 0;
            borderSettings13.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings13.RightBorderWidth = 0;
            borderSettings13.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings13.TopBorderWidth = 0;
            this.btnMinimize.DisabledBorderSettings = borderSettings13;
            this.btnMinimize.DisabledFont = null;
            this.btnMinimize.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DisabledImage = null;
            this.btnMinimize.DownBackColor = System.Drawing.Color.Empty;
            borderSettings14.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings14.BottomBorderWidth = 0;
            borderSettings14.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings14.LeftBorderWidth = 0;
            borderSettings14.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings14.RightBorderWidth = 0;
            borderSettings14.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings14.TopBorderWidth = 0;
            this.btnMinimize.DownBorderSettings = borderSettings14;
            this.btnMinimize.DownFont = null;
            this.btnMinimize.DownForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DownImage = Resources.minimize_d;
            this.btnMinimize.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings15.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings15.BottomBorderWidth = 0;
            borderSettings15.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings15.LeftBorderWidth = 0;
            borderSettings15.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings15.RightBorderWidth = 0;
            borderSettings15.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings15.TopBorderWidth = 0;
            this.btnMinimize.HoverBorderSettings = borderSettings15;
            this.btnMinimize.HoverFont = null;
            this.btnMinimize.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.HoverImage = Resources.minimize_h;
            this.btnMinimize.LeftDisabledImage = null;
            this.btnMinimize.LeftDownImage = null;
            this.btnMinimize.LeftHoverImage = null;
            this.btnMinimize.LeftNormalImage = null;
            this.btnMinimize.Location = new System.Drawing.Point(0, 0);
            this.btnMinimize.Name = "btnMinimize";
            borderSettings16.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings16.BottomBorderWidth = 0;
            borderSettings16.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings16.LeftBorderWidth = 0;
            borderSettings16.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings16.RightBorderWidth = 0;
            borderSettings16.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings16.TopBorderWidth = 0;
            this.btnMinimize.NormalBorderSettings = borderSettings16;
            this.btnMinimize.NormalImage = Resources.minimize_n;
            this.btnMinimize.ResizableButton = false;
            this.btnMinimize.RightDisabledImage = null;
            this.btnMinimize.RightDownImage = null;
            this.btnMinimize.RightHoverImage = null;
            this.btnMinimize.RightNormalImage = null;
            this.btnMinimize.Size = new System.Drawing.Size(13, 13);
            this.btnMinimize.TabIndex = 56;
            this.btnMinimize.TextHeight = 0F;
            this.btnMinimize.TextLeft = 0F;
            this.btnMinimize.TextTop = 0F;
            this.btnMinimize.TextWidth = 0F;
            this.btnMinimize.ThreePartImage = false;
            this.btnMinimize.UseColorTransition = false;
            this.btnMinimize.UseCompatibleTextRendering = true;
            this.btnMinimize.UseDefaultAppearance = false;
            this.btnMinimize.UseTextHeight = false;
            this.btnMinimize.UseTextLeft = false;
            this.btnMinimize.UseTextTop = false;
            this.btnMinimize.UseTextWidth = false;
            this.btnMinimize.UseVisualStyleBackColor = true;
            this.btnMinimize.Visible = false;
            this.btnMinimize.WrapText = false;
            // 
            // frmSummary
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            ClientSize = new System.Drawing.Size(375, 564);
            ControlBox = false;
            Controls.Add(lblBottom);
            Controls.Add(this.pnlMicrophone);
            Controls.Add(this.pnlSpeaker);
            Controls.Add(this.pnlWebcam);
            Controls.Add(this.pnlButtons);
            Controls.Add(lblStopAfterValue);
            Controls.Add(lblStopAfterHeading);
            Controls.Add(lblRecordingSettings);
            Controls.Add(panel2);
            Controls.Add(pnlShortcut);
            Controls.Add(picTimer);
            Controls.Add(picMic);
            Controls.Add(picSpeaker);
            Controls.Add(picWebcam);
            Controls.Add(picRecord);
            Controls.Add(picShortcut);
            Controls.Add(lblRecordingShortcutKeys);
            Controls.Add(lblTop);
            Controls.Add(lblLeft);
            Controls.Add(lblRight);
            Controls.Add(pnlHeader);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSummary";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Fast Screen Recorder";
            Load += new System.EventHandler(frmSummary_Load);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picHeaderLogo)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picShortcut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picWebcam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picSpeaker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picMic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picTimer)).EndInit();
            pnlShortcut.ResumeLayout(false);
            pnlShortcut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picPause)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlWebcam.ResumeLayout(false);
            this.pnlWebcam.PerformLayout();
            this.pnlSpeaker.ResumeLayout(false);
            this.pnlSpeaker.PerformLayout();
            this.pnlMicrophone.ResumeLayout(false);
            this.pnlMicrophone.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
