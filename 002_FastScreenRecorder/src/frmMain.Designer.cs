using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBoxRecordingApi = new System.Windows.Forms.GroupBox();
            this.comboBoxChannels = new System.Windows.Forms.ComboBox();
            this.comboBoxSampleRate = new System.Windows.Forms.ComboBox();
            this.lblBottom = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblRegStatus = new System.Windows.Forms.Label();
            this.btnSettingsIcon = new FastScreenRecorder.Button3State();
            this.picHeaderLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new FastScreenRecorder.Button3State();
            this.btnMinimize = new FastScreenRecorder.Button3State();
            this.lblSelectArea = new System.Windows.Forms.Label();
            this.rdFullScreen = new System.Windows.Forms.RadioButton();
            this.rdCustom = new System.Windows.Forms.RadioButton();
            this.lblSep1 = new System.Windows.Forms.Label();
            this.lblSep6 = new System.Windows.Forms.Label();
            this.lblSep8 = new System.Windows.Forms.Label();
            this.lblSep10 = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.picActionHeading = new System.Windows.Forms.PictureBox();
            this.lblActionHeading = new System.Windows.Forms.Label();
            this.btnSettings = new FastScreenRecorder.Button3State();
            this.btnRecordBtn = new FastScreenRecorder.Button3State();
            this.btnRecordIcon = new FastScreenRecorder.Button3State();
            this.lblSpeakers = new System.Windows.Forms.Label();
            this.lblMicrophone = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabFullScreen = new FastScreenRecorder.TabButton3State();
            this.tabCustom = new FastScreenRecorder.TabButton3State();
            this.pnlRes = new System.Windows.Forms.Panel();
            this.nTxtHeight = new System.Windows.Forms.NumericUpDown();
            this.nTxtWidth = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.nTxtMin = new System.Windows.Forms.NumericUpDown();
            this.nTxtSec = new System.Windows.Forms.NumericUpDown();
            this.nTxtHr = new System.Windows.Forms.NumericUpDown();
            this.lblHr = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.mnuSpeaker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuMic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSizes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.mnuFullScreen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblSep2 = new System.Windows.Forms.Label();
            this.lblSep5 = new System.Windows.Forms.Label();
            this.lblSep7 = new System.Windows.Forms.Label();
            this.lblSep9 = new System.Windows.Forms.Label();
            this.pnlTabs = new System.Windows.Forms.Panel();
            this.tabScreenshots = new FastScreenRecorder.TabButton3State();
            this.tabRecommended = new FastScreenRecorder.Button3State();
            this.tabRegisterNow = new FastScreenRecorder.Button3State();
            this.tabSettings = new FastScreenRecorder.Button3State();
            this.tabRecordAudio = new FastScreenRecorder.TabButton3State();
            this.tabRecordVideo = new FastScreenRecorder.TabButton3State();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.cmbScreens = new System.Windows.Forms.ComboBox();
            this.pnlMic = new System.Windows.Forms.Panel();
            this.picMicHeading = new System.Windows.Forms.PictureBox();
            this.btnMicrophoneIcon = new FastScreenRecorder.Button3State();
            this.btnMicrophoneBtn = new FastScreenRecorder.Button3State();
            this.btnMicOptions = new FastScreenRecorder.Button3State();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbWebCamShapes = new System.Windows.Forms.ComboBox();
            this.pnlWebcam = new System.Windows.Forms.PictureBox();
            this.lblWebcam = new System.Windows.Forms.Label();
            this.btnWebcamIcon = new FastScreenRecorder.Button3State();
            this.btnWebcamBtn = new FastScreenRecorder.Button3State();
            this.btnWebcamOptions = new FastScreenRecorder.Button3State();
            this.lblSep4 = new System.Windows.Forms.Label();
            this.lblSep3 = new System.Windows.Forms.Label();
            this.lblCustom = new System.Windows.Forms.Label();
            this.lblFullscreen = new System.Windows.Forms.Label();
            this.pnlStopAfter = new System.Windows.Forms.Panel();
            this.picStopafter = new System.Windows.Forms.PictureBox();
            this.lblStopAfter = new System.Windows.Forms.Label();
            this.btnStopRecIcon = new FastScreenRecorder.Button3State();
            this.lblVideosize = new System.Windows.Forms.Label();
            this.pnlSelectAreaHeading = new System.Windows.Forms.Panel();
            this.pnlSpeaker = new System.Windows.Forms.Panel();
            this.picSpeakerHeading = new System.Windows.Forms.PictureBox();
            this.btnSpeakerIcon = new FastScreenRecorder.Button3State();
            this.btnSpeakerBtn = new FastScreenRecorder.Button3State();
            this.btnSpeakerOptions = new FastScreenRecorder.Button3State();
            this.btnFullScrOption = new FastScreenRecorder.Button3State();
            this.btnPresetResolution = new FastScreenRecorder.Button3State();
            this.tmrRegister = new System.Windows.Forms.Timer(this.components);
            this.tmrFfmpeg = new System.Windows.Forms.Timer(this.components);
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.mnuOptionsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckForUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrHide = new System.Windows.Forms.Timer(this.components);
            this.tmrinitprocess = new System.Windows.Forms.Timer(this.components);
            this.mnuLanguage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuWebcam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlScreenshots = new System.Windows.Forms.Panel();
            this.btnTemp2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblOpenFile = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblMisc = new System.Windows.Forms.Label();
            this.btnOpenFolder = new FastScreenRecorder.Button3State();
            this.chkOpenFile = new System.Windows.Forms.CheckBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblCaptureCustom = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblSelectRectangular = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblActiveWindow = new System.Windows.Forms.Label();
            this.lblSelectWindow = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblWithoutTaskbar = new System.Windows.Forms.Label();
            this.lblScreenshotFull = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblCaptureWindow = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCaptureFullScreen = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSelectRect = new FastScreenRecorder.Button3State();
            this.btnActiveWindow = new FastScreenRecorder.Button3State();
            this.btnWindow = new FastScreenRecorder.Button3State();
            this.btnFullScreenNoTaskbar = new FastScreenRecorder.Button3State();
            this.btnFullscreen = new FastScreenRecorder.Button3State();
            this.tmrscrollingwindow = new System.Windows.Forms.Timer(this.components);
            this.btnFlag = new FastScreenRecorder.Button3State();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picActionHeading)).BeginInit();
            this.picActionHeading.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlRes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtWidth)).BeginInit();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtHr)).BeginInit();
            this.pnlTabs.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.pnlMic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicHeading)).BeginInit();
            this.picMicHeading.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWebcam)).BeginInit();
            this.pnlWebcam.SuspendLayout();
            this.pnlStopAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopafter)).BeginInit();
            this.picStopafter.SuspendLayout();
            this.pnlSelectAreaHeading.SuspendLayout();
            this.pnlSpeaker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeakerHeading)).BeginInit();
            this.picSpeakerHeading.SuspendLayout();
            this.mnuOptionsContextMenu.SuspendLayout();
            this.pnlScreenshots.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pictureBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pictureBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRecordingApi
            // 
            this.groupBoxRecordingApi.Location = new System.Drawing.Point(167, 376);
            this.groupBoxRecordingApi.Name = "groupBoxRecordingApi";
            this.groupBoxRecordingApi.Size = new System.Drawing.Size(480, 132);
            this.groupBoxRecordingApi.TabIndex = 26;
            this.groupBoxRecordingApi.TabStop = false;
            this.groupBoxRecordingApi.Text = "Recording API";
            this.groupBoxRecordingApi.Visible = false;
            // 
            // comboBoxChannels
            // 
            this.comboBoxChannels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannels.FormattingEnabled = true;
            this.comboBoxChannels.Location = new System.Drawing.Point(1151, 162);
            this.comboBoxChannels.Name = "comboBoxChannels";
            this.comboBoxChannels.Size = new System.Drawing.Size(121, 21);
            this.comboBoxChannels.TabIndex = 12;
            this.comboBoxChannels.Visible = false;
            // 
            // comboBoxSampleRate
            // 
            this.comboBoxSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSampleRate.FormattingEnabled = true;
            this.comboBoxSampleRate.Location = new System.Drawing.Point(1025, 162);
            this.comboBoxSampleRate.Name = "comboBoxSampleRate";
            this.comboBoxSampleRate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSampleRate.TabIndex = 12;
            this.comboBoxSampleRate.Visible = false;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.lblBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBottom.Location = new System.Drawing.Point(0, 251);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(812, 1);
            this.lblBottom.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(812, 1);
            this.label2.TabIndex = 54;
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.lblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(1, 252);
            this.lblLeft.TabIndex = 53;
            // 
            // lblRight
            // 
            this.lblRight.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.lblRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRight.Location = new System.Drawing.Point(811, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(1, 252);
            this.lblRight.TabIndex = 52;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Black;
            this.pnlHeader.Controls.Add(this.lblRegStatus);
            this.pnlHeader.Controls.Add(this.btnSettingsIcon);
            this.pnlHeader.Controls.Add(this.picHeaderLogo);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Location = new System.Drawing.Point(1, 1);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(810, 27);
            this.pnlHeader.TabIndex = 55;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // lblRegStatus
            // 
            this.lblRegStatus.AutoSize = true;
            this.lblRegStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblRegStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblRegStatus.Location = new System.Drawing.Point(190, 8);
            this.lblRegStatus.Name = "lblRegStatus";
            this.lblRegStatus.Size = new System.Drawing.Size(0, 15);
            this.lblRegStatus.TabIndex = 93;
            this.lblRegStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // btnSettingsIcon
            // 
            this.btnSettingsIcon.ControlId = 0;
            this.btnSettingsIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettingsIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSettingsIcon.DisabledFont = null;
            this.btnSettingsIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.DisabledImage = null;
            this.btnSettingsIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSettingsIcon.DownFont = null;
            this.btnSettingsIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.DownImage = global::FastScreenRecorder.Properties.Resources.settings;
            this.btnSettingsIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSettingsIcon.HoverFont = null;
            this.btnSettingsIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSettingsIcon.HoverImage = global::FastScreenRecorder.Properties.Resources.settings;
            this.btnSettingsIcon.LeftDisabledImage = null;
            this.btnSettingsIcon.LeftDownImage = null;
            this.btnSettingsIcon.LeftHoverImage = null;
            this.btnSettingsIcon.LeftNormalImage = null;
            this.btnSettingsIcon.Location = new System.Drawing.Point(673, 6);
            this.btnSettingsIcon.Name = "btnSettingsIcon";
            this.btnSettingsIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSettingsIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.settings;
            this.btnSettingsIcon.ResizableButton = false;
            this.btnSettingsIcon.RightDisabledImage = null;
            this.btnSettingsIcon.RightDownImage = null;
            this.btnSettingsIcon.RightHoverImage = null;
            this.btnSettingsIcon.RightNormalImage = null;
            this.btnSettingsIcon.Size = new System.Drawing.Size(16, 16);
            this.btnSettingsIcon.TabIndex = 92;
            this.btnSettingsIcon.TextHeight = 0F;
            this.btnSettingsIcon.TextLeft = 0F;
            this.btnSettingsIcon.TextTop = 0F;
            this.btnSettingsIcon.TextWidth = 0F;
            this.btnSettingsIcon.ThreePartImage = false;
            this.btnSettingsIcon.UseColorTransition = false;
            this.btnSettingsIcon.UseCompatibleTextRendering = true;
            this.btnSettingsIcon.UseDefaultAppearance = false;
            this.btnSettingsIcon.UseTextHeight = false;
            this.btnSettingsIcon.UseTextLeft = false;
            this.btnSettingsIcon.UseTextTop = false;
            this.btnSettingsIcon.UseTextWidth = false;
            this.btnSettingsIcon.UseVisualStyleBackColor = true;
            this.btnSettingsIcon.WrapText = false;
            this.btnSettingsIcon.Click += new System.EventHandler(this.btnSettingsIcon_Click);
            // 
            // picHeaderLogo
            // 
            this.picHeaderLogo.Image = global::FastScreenRecorder.Properties.Resources.fsr_header_icon;
            this.picHeaderLogo.Location = new System.Drawing.Point(9, 1);
            this.picHeaderLogo.Name = "picHeaderLogo";
            this.picHeaderLogo.Size = new System.Drawing.Size(26, 26);
            this.picHeaderLogo.TabIndex = 91;
            this.picHeaderLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(185)))), ((int)(((byte)(254)))));
            this.lblTitle.Location = new System.Drawing.Point(38, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(155, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Fast Screen Recorder";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnMinimize);
            this.panel1.Location = new System.Drawing.Point(762, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 15);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.ControlId = 0;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnClose.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownBackColor = System.Drawing.Color.Empty;
            this.btnClose.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnClose.DownFont = null;
            this.btnClose.DownForecolor = System.Drawing.Color.Empty;
            this.btnClose.DownImage = global::FastScreenRecorder.Properties.Resources.close_d;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForecolor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::FastScreenRecorder.Properties.Resources.close_h;
            this.btnClose.LeftDisabledImage = null;
            this.btnClose.LeftDownImage = null;
            this.btnClose.LeftHoverImage = null;
            this.btnClose.LeftNormalImage = null;
            this.btnClose.Location = new System.Drawing.Point(23, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnClose.NormalImage = global::FastScreenRecorder.Properties.Resources.close_n;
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
            this.btnMinimize.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnMinimize.DisabledFont = null;
            this.btnMinimize.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DisabledImage = null;
            this.btnMinimize.DownBackColor = System.Drawing.Color.Empty;
            this.btnMinimize.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnMinimize.DownFont = null;
            this.btnMinimize.DownForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DownImage = global::FastScreenRecorder.Properties.Resources.minimize_d;
            this.btnMinimize.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMinimize.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnMinimize.HoverFont = null;
            this.btnMinimize.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.HoverImage = global::FastScreenRecorder.Properties.Resources.minimize_h;
            this.btnMinimize.LeftDisabledImage = null;
            this.btnMinimize.LeftDownImage = null;
            this.btnMinimize.LeftHoverImage = null;
            this.btnMinimize.LeftNormalImage = null;
            this.btnMinimize.Location = new System.Drawing.Point(0, 0);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnMinimize.NormalImage = global::FastScreenRecorder.Properties.Resources.minimize_n;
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
            this.btnMinimize.WrapText = false;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // lblSelectArea
            // 
            this.lblSelectArea.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectArea.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblSelectArea.Location = new System.Drawing.Point(0, 3);
            this.lblSelectArea.Name = "lblSelectArea";
            this.lblSelectArea.Size = new System.Drawing.Size(217, 15);
            this.lblSelectArea.TabIndex = 56;
            this.lblSelectArea.Text = "Select Area";
            this.lblSelectArea.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rdFullScreen
            // 
            this.rdFullScreen.Checked = true;
            this.rdFullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdFullScreen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rdFullScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.rdFullScreen.Location = new System.Drawing.Point(8, 73);
            this.rdFullScreen.Name = "rdFullScreen";
            this.rdFullScreen.Size = new System.Drawing.Size(14, 19);
            this.rdFullScreen.TabIndex = 57;
            this.rdFullScreen.TabStop = true;
            this.rdFullScreen.UseVisualStyleBackColor = true;
            this.rdFullScreen.CheckedChanged += new System.EventHandler(this.rdFullScreen_CheckedChanged);
            // 
            // rdCustom
            // 
            this.rdCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdCustom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.rdCustom.Location = new System.Drawing.Point(130, 73);
            this.rdCustom.Name = "rdCustom";
            this.rdCustom.Size = new System.Drawing.Size(15, 19);
            this.rdCustom.TabIndex = 58;
            this.rdCustom.UseVisualStyleBackColor = true;
            this.rdCustom.CheckedChanged += new System.EventHandler(this.rdCustom_CheckedChanged);
            // 
            // lblSep1
            // 
            this.lblSep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.lblSep1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep1.Location = new System.Drawing.Point(226, 12);
            this.lblSep1.Name = "lblSep1";
            this.lblSep1.Size = new System.Drawing.Size(1, 166);
            this.lblSep1.TabIndex = 61;
            // 
            // lblSep6
            // 
            this.lblSep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.lblSep6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep6.Location = new System.Drawing.Point(457, 12);
            this.lblSep6.Name = "lblSep6";
            this.lblSep6.Size = new System.Drawing.Size(1, 166);
            this.lblSep6.TabIndex = 62;
            // 
            // lblSep8
            // 
            this.lblSep8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.lblSep8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep8.Location = new System.Drawing.Point(567, 12);
            this.lblSep8.Name = "lblSep8";
            this.lblSep8.Size = new System.Drawing.Size(1, 166);
            this.lblSep8.TabIndex = 63;
            // 
            // lblSep10
            // 
            this.lblSep10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.lblSep10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep10.Location = new System.Drawing.Point(697, 12);
            this.lblSep10.Name = "lblSep10";
            this.lblSep10.Size = new System.Drawing.Size(1, 166);
            this.lblSep10.TabIndex = 64;
            // 
            // pnlAction
            // 
            this.pnlAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.pnlAction.Controls.Add(this.picActionHeading);
            this.pnlAction.Controls.Add(this.btnSettings);
            this.pnlAction.Controls.Add(this.btnRecordBtn);
            this.pnlAction.Controls.Add(this.btnRecordIcon);
            this.pnlAction.Location = new System.Drawing.Point(698, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(108, 183);
            this.pnlAction.TabIndex = 65;
            // 
            // picActionHeading
            // 
            this.picActionHeading.Controls.Add(this.lblActionHeading);
            this.picActionHeading.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.picActionHeading.Location = new System.Drawing.Point(0, 12);
            this.picActionHeading.Name = "picActionHeading";
            this.picActionHeading.Size = new System.Drawing.Size(108, 22);
            this.picActionHeading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picActionHeading.TabIndex = 89;
            this.picActionHeading.TabStop = false;
            // 
            // lblActionHeading
            // 
            this.lblActionHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblActionHeading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblActionHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblActionHeading.Location = new System.Drawing.Point(0, 3);
            this.lblActionHeading.Name = "lblActionHeading";
            this.lblActionHeading.Size = new System.Drawing.Size(108, 15);
            this.lblActionHeading.TabIndex = 67;
            this.lblActionHeading.Text = "Action";
            this.lblActionHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.btnSettings.ControlId = 0;
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSettings.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSettings.DisabledFont = null;
            this.btnSettings.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSettings.DisabledImage = null;
            this.btnSettings.DownBackColor = System.Drawing.Color.Empty;
            this.btnSettings.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSettings.DownFont = null;
            this.btnSettings.DownForecolor = System.Drawing.Color.Empty;
            this.btnSettings.DownImage = null;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSettings.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSettings.HoverFont = null;
            this.btnSettings.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSettings.HoverImage = null;
            this.btnSettings.LeftDisabledImage = null;
            this.btnSettings.LeftDownImage = null;
            this.btnSettings.LeftHoverImage = null;
            this.btnSettings.LeftNormalImage = null;
            this.btnSettings.Location = new System.Drawing.Point(17, 237);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSettings.NormalImage = null;
            this.btnSettings.ResizableButton = false;
            this.btnSettings.RightDisabledImage = null;
            this.btnSettings.RightDownImage = null;
            this.btnSettings.RightHoverImage = null;
            this.btnSettings.RightNormalImage = null;
            this.btnSettings.Size = new System.Drawing.Size(84, 20);
            this.btnSettings.TabIndex = 76;
            this.btnSettings.Text = "Settings";
            this.btnSettings.TextHeight = 0F;
            this.btnSettings.TextLeft = 10F;
            this.btnSettings.TextTop = 0F;
            this.btnSettings.TextWidth = 0F;
            this.btnSettings.ThreePartImage = false;
            this.btnSettings.UseColorTransition = false;
            this.btnSettings.UseCompatibleTextRendering = true;
            this.btnSettings.UseDefaultAppearance = false;
            this.btnSettings.UseTextHeight = false;
            this.btnSettings.UseTextLeft = true;
            this.btnSettings.UseTextTop = false;
            this.btnSettings.UseTextWidth = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Visible = false;
            this.btnSettings.WrapText = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnRecordBtn
            // 
            this.btnRecordBtn.ControlId = 0;
            this.btnRecordBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecordBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnRecordBtn.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordBtn.DisabledFont = null;
            this.btnRecordBtn.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnRecordBtn.DisabledImage = null;
            this.btnRecordBtn.DownBackColor = System.Drawing.Color.Empty;
            this.btnRecordBtn.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordBtn.DownFont = null;
            this.btnRecordBtn.DownForecolor = System.Drawing.Color.Empty;
            this.btnRecordBtn.DownImage = global::FastScreenRecorder.Properties.Resources.start_btn_h;
            this.btnRecordBtn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRecordBtn.ForeColor = System.Drawing.Color.White;
            this.btnRecordBtn.HoverBackColor = System.Drawing.Color.Empty;
            this.btnRecordBtn.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordBtn.HoverFont = null;
            this.btnRecordBtn.HoverForecolor = System.Drawing.Color.Empty;
            this.btnRecordBtn.HoverImage = global::FastScreenRecorder.Properties.Resources.start_btn_h;
            this.btnRecordBtn.LeftDisabledImage = null;
            this.btnRecordBtn.LeftDownImage = null;
            this.btnRecordBtn.LeftHoverImage = null;
            this.btnRecordBtn.LeftNormalImage = null;
            this.btnRecordBtn.Location = new System.Drawing.Point(11, 184);
            this.btnRecordBtn.Name = "btnRecordBtn";
            this.btnRecordBtn.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordBtn.NormalImage = global::FastScreenRecorder.Properties.Resources.start_btn_n;
            this.btnRecordBtn.ResizableButton = false;
            this.btnRecordBtn.RightDisabledImage = null;
            this.btnRecordBtn.RightDownImage = null;
            this.btnRecordBtn.RightHoverImage = null;
            this.btnRecordBtn.RightNormalImage = null;
            this.btnRecordBtn.Size = new System.Drawing.Size(110, 23);
            this.btnRecordBtn.TabIndex = 75;
            this.btnRecordBtn.Text = "START NOW";
            this.btnRecordBtn.TextHeight = 0F;
            this.btnRecordBtn.TextLeft = 0F;
            this.btnRecordBtn.TextTop = 0F;
            this.btnRecordBtn.TextWidth = 0F;
            this.btnRecordBtn.ThreePartImage = false;
            this.btnRecordBtn.UseColorTransition = false;
            this.btnRecordBtn.UseCompatibleTextRendering = true;
            this.btnRecordBtn.UseDefaultAppearance = false;
            this.btnRecordBtn.UseTextHeight = false;
            this.btnRecordBtn.UseTextLeft = false;
            this.btnRecordBtn.UseTextTop = false;
            this.btnRecordBtn.UseTextWidth = false;
            this.btnRecordBtn.UseVisualStyleBackColor = true;
            this.btnRecordBtn.Visible = false;
            this.btnRecordBtn.WrapText = false;
            this.btnRecordBtn.Click += new System.EventHandler(this.btnRecordBtn_Click);
            // 
            // btnRecordIcon
            // 
            this.btnRecordIcon.ControlId = 0;
            this.btnRecordIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecordIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnRecordIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordIcon.DisabledFont = null;
            this.btnRecordIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnRecordIcon.DisabledImage = null;
            this.btnRecordIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnRecordIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordIcon.DownFont = null;
            this.btnRecordIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnRecordIcon.DownImage = global::FastScreenRecorder.Properties.Resources.rec_btn_hover;
            this.btnRecordIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnRecordIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordIcon.HoverFont = null;
            this.btnRecordIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnRecordIcon.HoverImage = global::FastScreenRecorder.Properties.Resources.rec_btn_hover;
            this.btnRecordIcon.LeftDisabledImage = null;
            this.btnRecordIcon.LeftDownImage = null;
            this.btnRecordIcon.LeftHoverImage = null;
            this.btnRecordIcon.LeftNormalImage = null;
            this.btnRecordIcon.Location = new System.Drawing.Point(12, 54);
            this.btnRecordIcon.Name = "btnRecordIcon";
            this.btnRecordIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnRecordIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.rec_btn_normal;
            this.btnRecordIcon.ResizableButton = false;
            this.btnRecordIcon.RightDisabledImage = null;
            this.btnRecordIcon.RightDownImage = null;
            this.btnRecordIcon.RightHoverImage = null;
            this.btnRecordIcon.RightNormalImage = null;
            this.btnRecordIcon.Size = new System.Drawing.Size(84, 84);
            this.btnRecordIcon.TabIndex = 71;
            this.btnRecordIcon.TextHeight = 0F;
            this.btnRecordIcon.TextLeft = 0F;
            this.btnRecordIcon.TextTop = 0F;
            this.btnRecordIcon.TextWidth = 0F;
            this.btnRecordIcon.ThreePartImage = false;
            this.btnRecordIcon.UseColorTransition = false;
            this.btnRecordIcon.UseCompatibleTextRendering = true;
            this.btnRecordIcon.UseDefaultAppearance = false;
            this.btnRecordIcon.UseTextHeight = false;
            this.btnRecordIcon.UseTextLeft = false;
            this.btnRecordIcon.UseTextTop = false;
            this.btnRecordIcon.UseTextWidth = false;
            this.btnRecordIcon.UseVisualStyleBackColor = true;
            this.btnRecordIcon.WrapText = false;
            this.btnRecordIcon.Click += new System.EventHandler(this.btnRecordIcon_Click);
            // 
            // lblSpeakers
            // 
            this.lblSpeakers.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeakers.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeakers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblSpeakers.Location = new System.Drawing.Point(0, 3);
            this.lblSpeakers.Name = "lblSpeakers";
            this.lblSpeakers.Size = new System.Drawing.Size(118, 15);
            this.lblSpeakers.TabIndex = 66;
            this.lblSpeakers.Text = "Speakers";
            this.lblSpeakers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMicrophone
            // 
            this.lblMicrophone.BackColor = System.Drawing.Color.Transparent;
            this.lblMicrophone.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMicrophone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblMicrophone.Location = new System.Drawing.Point(0, 3);
            this.lblMicrophone.Name = "lblMicrophone";
            this.lblMicrophone.Size = new System.Drawing.Size(108, 15);
            this.lblMicrophone.TabIndex = 67;
            this.lblMicrophone.Text = "Microphone";
            this.lblMicrophone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabFullScreen);
            this.panel3.Controls.Add(this.tabCustom);
            this.panel3.Location = new System.Drawing.Point(22, 93);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(198, 44);
            this.panel3.TabIndex = 77;
            // 
            // tabFullScreen
            // 
            this.tabFullScreen.CloseButton = CreateHiddenCloseButton();
            this.tabFullScreen.ControlId = 0;
            this.tabFullScreen.DisabledBackColor = System.Drawing.Color.Black;
            this.tabFullScreen.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabFullScreen.DisabledFont = null;
            this.tabFullScreen.DisabledForecolor = System.Drawing.Color.White;
            this.tabFullScreen.DisabledImage = global::FastScreenRecorder.Properties.Resources.area_fs_disable;
            this.tabFullScreen.DownBackColor = System.Drawing.Color.Black;
            this.tabFullScreen.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabFullScreen.DownFont = null;
            this.tabFullScreen.DownForecolor = System.Drawing.Color.White;
            this.tabFullScreen.DownImage = global::FastScreenRecorder.Properties.Resources.area_fs_selected;
            this.tabFullScreen.HoverBackColor = System.Drawing.Color.Black;
            this.tabFullScreen.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabFullScreen.HoverFont = null;
            this.tabFullScreen.HoverForecolor = System.Drawing.Color.White;
            this.tabFullScreen.HoverImage = global::FastScreenRecorder.Properties.Resources.area_fs_not_hover;
            this.tabFullScreen.LeftDisabledImage = null;
            this.tabFullScreen.LeftDownImage = null;
            this.tabFullScreen.LeftHoverImage = null;
            this.tabFullScreen.LeftNormalImage = null;
            this.tabFullScreen.LoadingComplete = false;
            this.tabFullScreen.Location = new System.Drawing.Point(4, 3);
            this.tabFullScreen.Name = "tabFullScreen";
            this.tabFullScreen.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabFullScreen.NormalImage = global::FastScreenRecorder.Properties.Resources.area_fs_not_hover;
            this.tabFullScreen.ResizableButton = false;
            this.tabFullScreen.RightDisabledImage = null;
            this.tabFullScreen.RightDownImage = null;
            this.tabFullScreen.RightHoverImage = null;
            this.tabFullScreen.RightNormalImage = null;
            this.tabFullScreen.Size = new System.Drawing.Size(56, 38);
            this.tabFullScreen.TabIndex = 68;
            this.tabFullScreen.TextHeight = 0F;
            this.tabFullScreen.TextLeft = 0F;
            this.tabFullScreen.TextTop = 0F;
            this.tabFullScreen.TextWidth = 0F;
            this.tabFullScreen.ThreePartImage = false;
            this.tabFullScreen.UseColorTransition = false;
            this.tabFullScreen.UseCompatibleTextRendering = true;
            this.tabFullScreen.UseTextHeight = false;
            this.tabFullScreen.UseTextLeft = false;
            this.tabFullScreen.UseTextTop = false;
            this.tabFullScreen.UseTextWidth = false;
            this.tabFullScreen.UseVisualStyleBackColor = true;
            this.tabFullScreen.WrapText = false;
            this.tabFullScreen.CheckedChanged += new System.EventHandler(this.tabFullScreen_CheckedChanged);
            // 
            // tabCustom
            // 
            this.tabCustom.CloseButton = CreateHiddenCloseButton();
            this.tabCustom.ControlId = 0;
            this.tabCustom.DisabledBackColor = System.Drawing.Color.Black;
            this.tabCustom.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabCustom.DisabledFont = null;
            this.tabCustom.DisabledForecolor = System.Drawing.Color.White;
            this.tabCustom.DisabledImage = global::FastScreenRecorder.Properties.Resources.area_custom_disable;
            this.tabCustom.DownBackColor = System.Drawing.Color.Black;
            this.tabCustom.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabCustom.DownFont = null;
            this.tabCustom.DownForecolor = System.Drawing.Color.White;
            this.tabCustom.DownImage = global::FastScreenRecorder.Properties.Resources.area_custom_selected;
            this.tabCustom.HoverBackColor = System.Drawing.Color.Black;
            this.tabCustom.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabCustom.HoverFont = null;
            this.tabCustom.HoverForecolor = System.Drawing.Color.White;
            this.tabCustom.HoverImage = global::FastScreenRecorder.Properties.Resources.area_custom_not_hover;
            this.tabCustom.LeftDisabledImage = null;
            this.tabCustom.LeftDownImage = null;
            this.tabCustom.LeftHoverImage = null;
            this.tabCustom.LeftNormalImage = null;
            this.tabCustom.LoadingComplete = false;
            this.tabCustom.Location = new System.Drawing.Point(127, 3);
            this.tabCustom.Name = "tabCustom";
            this.tabCustom.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabCustom.NormalImage = global::FastScreenRecorder.Properties.Resources.area_custom_not_hover;
            this.tabCustom.ResizableButton = false;
            this.tabCustom.RightDisabledImage = null;
            this.tabCustom.RightDownImage = null;
            this.tabCustom.RightHoverImage = null;
            this.tabCustom.RightNormalImage = null;
            this.tabCustom.Size = new System.Drawing.Size(56, 38);
            this.tabCustom.TabIndex = 69;
            this.tabCustom.TextHeight = 0F;
            this.tabCustom.TextLeft = 0F;
            this.tabCustom.TextTop = 0F;
            this.tabCustom.TextWidth = 0F;
            this.tabCustom.ThreePartImage = false;
            this.tabCustom.UseColorTransition = false;
            this.tabCustom.UseCompatibleTextRendering = true;
            this.tabCustom.UseTextHeight = false;
            this.tabCustom.UseTextLeft = false;
            this.tabCustom.UseTextTop = false;
            this.tabCustom.UseTextWidth = false;
            this.tabCustom.UseVisualStyleBackColor = true;
            this.tabCustom.WrapText = false;
            this.tabCustom.CheckedChanged += new System.EventHandler(this.tabCustom_CheckedChanged);
            // 
            // pnlRes
            // 
            this.pnlRes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(73)))), ((int)(((byte)(82)))));
            this.pnlRes.Controls.Add(this.nTxtHeight);
            this.pnlRes.Controls.Add(this.nTxtWidth);
            this.pnlRes.Controls.Add(this.label9);
            this.pnlRes.Controls.Add(this.label8);
            this.pnlRes.Location = new System.Drawing.Point(28, 153);
            this.pnlRes.Name = "pnlRes";
            this.pnlRes.Size = new System.Drawing.Size(177, 27);
            this.pnlRes.TabIndex = 78;
            // 
            // nTxtHeight
            // 
            this.nTxtHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.nTxtHeight.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nTxtHeight.ForeColor = System.Drawing.Color.White;
            this.nTxtHeight.Location = new System.Drawing.Point(116, 2);
            this.nTxtHeight.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.nTxtHeight.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nTxtHeight.Name = "nTxtHeight";
            this.nTxtHeight.Size = new System.Drawing.Size(50, 23);
            this.nTxtHeight.TabIndex = 62;
            this.nTxtHeight.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.nTxtHeight.ValueChanged += new System.EventHandler(this.nTxtHeight_ValueChanged);
            this.nTxtHeight.Validated += new System.EventHandler(this.nTxtHeight_Validated);
            // 
            // nTxtWidth
            // 
            this.nTxtWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.nTxtWidth.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nTxtWidth.ForeColor = System.Drawing.Color.White;
            this.nTxtWidth.Location = new System.Drawing.Point(28, 2);
            this.nTxtWidth.Margin = new System.Windows.Forms.Padding(0);
            this.nTxtWidth.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.nTxtWidth.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nTxtWidth.Name = "nTxtWidth";
            this.nTxtWidth.Size = new System.Drawing.Size(50, 23);
            this.nTxtWidth.TabIndex = 61;
            this.nTxtWidth.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.nTxtWidth.ValueChanged += new System.EventHandler(this.nTxtWidth_ValueChanged);
            this.nTxtWidth.Validated += new System.EventHandler(this.nTxtWidth_Validated);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label9.Location = new System.Drawing.Point(100, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 15);
            this.label9.TabIndex = 59;
            this.label9.Text = "H";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label8.Location = new System.Drawing.Point(7, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 15);
            this.label8.TabIndex = 57;
            this.label8.Text = "W";
            // 
            // pnlTime
            // 
            this.pnlTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(73)))), ((int)(((byte)(82)))));
            this.pnlTime.Controls.Add(this.nTxtMin);
            this.pnlTime.Controls.Add(this.nTxtSec);
            this.pnlTime.Controls.Add(this.nTxtHr);
            this.pnlTime.Location = new System.Drawing.Point(10, 150);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(108, 28);
            this.pnlTime.TabIndex = 79;
            // 
            // nTxtMin
            // 
            this.nTxtMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.nTxtMin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nTxtMin.ForeColor = System.Drawing.Color.White;
            this.nTxtMin.Location = new System.Drawing.Point(37, 4);
            this.nTxtMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nTxtMin.Name = "nTxtMin";
            this.nTxtMin.Size = new System.Drawing.Size(34, 23);
            this.nTxtMin.TabIndex = 63;
            // 
            // nTxtSec
            // 
            this.nTxtSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.nTxtSec.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nTxtSec.ForeColor = System.Drawing.Color.White;
            this.nTxtSec.Location = new System.Drawing.Point(72, 4);
            this.nTxtSec.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nTxtSec.Name = "nTxtSec";
            this.nTxtSec.Size = new System.Drawing.Size(34, 23);
            this.nTxtSec.TabIndex = 62;
            // 
            // nTxtHr
            // 
            this.nTxtHr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.nTxtHr.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nTxtHr.ForeColor = System.Drawing.Color.White;
            this.nTxtHr.Location = new System.Drawing.Point(2, 4);
            this.nTxtHr.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nTxtHr.Name = "nTxtHr";
            this.nTxtHr.Size = new System.Drawing.Size(34, 23);
            this.nTxtHr.TabIndex = 61;
            // 
            // lblHr
            // 
            this.lblHr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.lblHr.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblHr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(114)))), ((int)(((byte)(122)))));
            this.lblHr.Location = new System.Drawing.Point(11, 136);
            this.lblHr.Margin = new System.Windows.Forms.Padding(0);
            this.lblHr.Name = "lblHr";
            this.lblHr.Size = new System.Drawing.Size(34, 13);
            this.lblHr.TabIndex = 80;
            this.lblHr.Text = "hr";
            this.lblHr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMin
            // 
            this.lblMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.lblMin.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(114)))), ((int)(((byte)(122)))));
            this.lblMin.Location = new System.Drawing.Point(47, 136);
            this.lblMin.Margin = new System.Windows.Forms.Padding(0);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(34, 13);
            this.lblMin.TabIndex = 81;
            this.lblMin.Text = "min";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSec
            // 
            this.lblSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.lblSec.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(114)))), ((int)(((byte)(122)))));
            this.lblSec.Location = new System.Drawing.Point(82, 136);
            this.lblSec.Margin = new System.Windows.Forms.Padding(0);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(34, 13);
            this.lblSec.TabIndex = 82;
            this.lblSec.Text = "sec";
            this.lblSec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mnuSpeaker
            // 
            this.mnuSpeaker.Name = "mnuSpeaker";
            this.mnuSpeaker.ShowImageMargin = false;
            this.mnuSpeaker.Size = new System.Drawing.Size(36, 4);
            // 
            // mnuMic
            // 
            this.mnuMic.Name = "mnuMic";
            this.mnuMic.ShowImageMargin = false;
            this.mnuMic.Size = new System.Drawing.Size(36, 4);
            // 
            // mnuSizes
            // 
            this.mnuSizes.AutoSize = false;
            this.mnuSizes.Name = "mnuSizes";
            this.mnuSizes.ShowImageMargin = false;
            this.mnuSizes.Size = new System.Drawing.Size(86, 115);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // mnuFullScreen
            // 
            this.mnuFullScreen.AutoSize = false;
            this.mnuFullScreen.Name = "mnuSizes";
            this.mnuFullScreen.ShowImageMargin = false;
            this.mnuFullScreen.Size = new System.Drawing.Size(106, 50);
            // 
            // lblSep2
            // 
            this.lblSep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.lblSep2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep2.Location = new System.Drawing.Point(227, 12);
            this.lblSep2.Name = "lblSep2";
            this.lblSep2.Size = new System.Drawing.Size(1, 166);
            this.lblSep2.TabIndex = 93;
            // 
            // lblSep5
            // 
            this.lblSep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.lblSep5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep5.Location = new System.Drawing.Point(456, 12);
            this.lblSep5.Name = "lblSep5";
            this.lblSep5.Size = new System.Drawing.Size(1, 166);
            this.lblSep5.TabIndex = 94;
            // 
            // lblSep7
            // 
            this.lblSep7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.lblSep7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep7.Location = new System.Drawing.Point(566, 12);
            this.lblSep7.Name = "lblSep7";
            this.lblSep7.Size = new System.Drawing.Size(1, 166);
            this.lblSep7.TabIndex = 95;
            // 
            // lblSep9
            // 
            this.lblSep9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.lblSep9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep9.Location = new System.Drawing.Point(696, 12);
            this.lblSep9.Name = "lblSep9";
            this.lblSep9.Size = new System.Drawing.Size(1, 166);
            this.lblSep9.TabIndex = 96;
            // 
            // pnlTabs
            // 
            this.pnlTabs.BackColor = System.Drawing.Color.Black;
            this.pnlTabs.Controls.Add(this.tabScreenshots);
            this.pnlTabs.Controls.Add(this.tabRecommended);
            this.pnlTabs.Controls.Add(this.tabRegisterNow);
            this.pnlTabs.Controls.Add(this.tabSettings);
            this.pnlTabs.Controls.Add(this.tabRecordAudio);
            this.pnlTabs.Controls.Add(this.tabRecordVideo);
            this.pnlTabs.Location = new System.Drawing.Point(1, 28);
            this.pnlTabs.Name = "pnlTabs";
            this.pnlTabs.Size = new System.Drawing.Size(810, 29);
            this.pnlTabs.TabIndex = 102;
            // 
            // tabScreenshots
            // 
            this.tabScreenshots.CloseButton = CreateHiddenCloseButton();
            this.tabScreenshots.ControlId = 0;
            this.tabScreenshots.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabScreenshots.DisabledBackColor = System.Drawing.Color.Black;
            this.tabScreenshots.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabScreenshots.DisabledFont = null;
            this.tabScreenshots.DisabledForecolor = System.Drawing.Color.White;
            this.tabScreenshots.DisabledImage = null;
            this.tabScreenshots.DownBackColor = System.Drawing.Color.Black;
            this.tabScreenshots.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabScreenshots.DownFont = null;
            this.tabScreenshots.DownForecolor = System.Drawing.Color.White;
            this.tabScreenshots.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabScreenshots.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabScreenshots.ForeColor = System.Drawing.Color.White;
            this.tabScreenshots.HoverBackColor = System.Drawing.Color.White;
            this.tabScreenshots.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabScreenshots.HoverFont = null;
            this.tabScreenshots.HoverForecolor = System.Drawing.Color.White;
            this.tabScreenshots.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabScreenshots.LeftDisabledImage = null;
            this.tabScreenshots.LeftDownImage = null;
            this.tabScreenshots.LeftHoverImage = null;
            this.tabScreenshots.LeftNormalImage = null;
            this.tabScreenshots.LoadingComplete = false;
            this.tabScreenshots.Location = new System.Drawing.Point(254, 3);
            this.tabScreenshots.Name = "tabScreenshots";
            this.tabScreenshots.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabScreenshots.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabScreenshots.ResizableButton = false;
            this.tabScreenshots.RightDisabledImage = null;
            this.tabScreenshots.RightDownImage = null;
            this.tabScreenshots.RightHoverImage = null;
            this.tabScreenshots.RightNormalImage = null;
            this.tabScreenshots.Size = new System.Drawing.Size(124, 26);
            this.tabScreenshots.TabIndex = 107;
            this.tabScreenshots.TabStop = true;
            this.tabScreenshots.Text = "Screenshots";
            this.tabScreenshots.TextHeight = 0F;
            this.tabScreenshots.TextLeft = 0F;
            this.tabScreenshots.TextTop = 0F;
            this.tabScreenshots.TextWidth = 0F;
            this.tabScreenshots.ThreePartImage = false;
            this.tabScreenshots.UseColorTransition = false;
            this.tabScreenshots.UseCompatibleTextRendering = true;
            this.tabScreenshots.UseTextHeight = false;
            this.tabScreenshots.UseTextLeft = false;
            this.tabScreenshots.UseTextTop = false;
            this.tabScreenshots.UseTextWidth = false;
            this.tabScreenshots.UseVisualStyleBackColor = true;
            this.tabScreenshots.WrapText = false;
            this.tabScreenshots.Click += new System.EventHandler(this.tabScreenshots_Click);
            // 
            // tabRecommended
            // 
            this.tabRecommended.ControlId = 0;
            this.tabRecommended.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabRecommended.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabRecommended.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabRecommended.DisabledFont = null;
            this.tabRecommended.DisabledForecolor = System.Drawing.Color.Empty;
            this.tabRecommended.DisabledImage = null;
            this.tabRecommended.DownBackColor = System.Drawing.Color.Empty;
            this.tabRecommended.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabRecommended.DownFont = null;
            this.tabRecommended.DownForecolor = System.Drawing.Color.Empty;
            this.tabRecommended.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabRecommended.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabRecommended.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(168)))), ((int)(((byte)(211)))));
            this.tabRecommended.HoverBackColor = System.Drawing.Color.Empty;
            this.tabRecommended.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabRecommended.HoverFont = null;
            this.tabRecommended.HoverForecolor = System.Drawing.Color.Empty;
            this.tabRecommended.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabRecommended.LeftDisabledImage = null;
            this.tabRecommended.LeftDownImage = null;
            this.tabRecommended.LeftHoverImage = null;
            this.tabRecommended.LeftNormalImage = null;
            this.tabRecommended.Location = new System.Drawing.Point(502, 3);
            this.tabRecommended.Name = "tabRecommended";
            this.tabRecommended.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabRecommended.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabRecommended.ResizableButton = false;
            this.tabRecommended.RightDisabledImage = null;
            this.tabRecommended.RightDownImage = null;
            this.tabRecommended.RightHoverImage = null;
            this.tabRecommended.RightNormalImage = null;
            this.tabRecommended.Size = new System.Drawing.Size(124, 26);
            this.tabRecommended.TabIndex = 106;
            this.tabRecommended.Text = "Recommended";
            this.tabRecommended.TextHeight = 0F;
            this.tabRecommended.TextLeft = 0F;
            this.tabRecommended.TextTop = 0F;
            this.tabRecommended.TextWidth = 0F;
            this.tabRecommended.ThreePartImage = false;
            this.tabRecommended.UseColorTransition = false;
            this.tabRecommended.UseCompatibleTextRendering = true;
            this.tabRecommended.UseDefaultAppearance = false;
            this.tabRecommended.UseTextHeight = false;
            this.tabRecommended.UseTextLeft = false;
            this.tabRecommended.UseTextTop = false;
            this.tabRecommended.UseTextWidth = false;
            this.tabRecommended.UseVisualStyleBackColor = true;
            this.tabRecommended.WrapText = false;
            this.tabRecommended.Click += new System.EventHandler(this.tabRecommended_Click);
            // 
            // tabRegisterNow
            // 
            this.tabRegisterNow.ControlId = 0;
            this.tabRegisterNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabRegisterNow.DisabledBackColor = System.Drawing.Color.Black;
            this.tabRegisterNow.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabRegisterNow.DisabledFont = null;
            this.tabRegisterNow.DisabledForecolor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(121)))), ((int)(((byte)(123)))));
            this.tabRegisterNow.DisabledImage = null;
            this.tabRegisterNow.DownBackColor = System.Drawing.Color.Black;
            this.tabRegisterNow.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabRegisterNow.DownFont = null;
            this.tabRegisterNow.DownForecolor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(121)))), ((int)(((byte)(123)))));
            this.tabRegisterNow.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabRegisterNow.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabRegisterNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(121)))), ((int)(((byte)(123)))));
            this.tabRegisterNow.HoverBackColor = System.Drawing.Color.White;
            this.tabRegisterNow.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabRegisterNow.HoverFont = null;
            this.tabRegisterNow.HoverForecolor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(121)))), ((int)(((byte)(123)))));
            this.tabRegisterNow.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabRegisterNow.LeftDisabledImage = null;
            this.tabRegisterNow.LeftDownImage = null;
            this.tabRegisterNow.LeftHoverImage = null;
            this.tabRegisterNow.LeftNormalImage = null;
            this.tabRegisterNow.Location = new System.Drawing.Point(626, 3);
            this.tabRegisterNow.Name = "tabRegisterNow";
            this.tabRegisterNow.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabRegisterNow.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabRegisterNow.ResizableButton = false;
            this.tabRegisterNow.RightDisabledImage = null;
            this.tabRegisterNow.RightDownImage = null;
            this.tabRegisterNow.RightHoverImage = null;
            this.tabRegisterNow.RightNormalImage = null;
            this.tabRegisterNow.Size = new System.Drawing.Size(124, 26);
            this.tabRegisterNow.TabIndex = 105;
            this.tabRegisterNow.Text = "Register Now";
            this.tabRegisterNow.TextHeight = 0F;
            this.tabRegisterNow.TextLeft = 0F;
            this.tabRegisterNow.TextTop = 0F;
            this.tabRegisterNow.TextWidth = 0F;
            this.tabRegisterNow.ThreePartImage = false;
            this.tabRegisterNow.UseColorTransition = false;
            this.tabRegisterNow.UseCompatibleTextRendering = true;
            this.tabRegisterNow.UseDefaultAppearance = false;
            this.tabRegisterNow.UseTextHeight = false;
            this.tabRegisterNow.UseTextLeft = false;
            this.tabRegisterNow.UseTextTop = false;
            this.tabRegisterNow.UseTextWidth = false;
            this.tabRegisterNow.UseVisualStyleBackColor = true;
            this.tabRegisterNow.WrapText = false;
            this.tabRegisterNow.Click += new System.EventHandler(this.tabRegisterNow_Click);
            // 
            // tabSettings
            // 
            this.tabSettings.ControlId = 0;
            this.tabSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabSettings.DisabledBackColor = System.Drawing.Color.Black;
            this.tabSettings.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabSettings.DisabledFont = null;
            this.tabSettings.DisabledForecolor = System.Drawing.Color.White;
            this.tabSettings.DisabledImage = null;
            this.tabSettings.DownBackColor = System.Drawing.Color.Black;
            this.tabSettings.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabSettings.DownFont = null;
            this.tabSettings.DownForecolor = System.Drawing.Color.White;
            this.tabSettings.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabSettings.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabSettings.ForeColor = System.Drawing.Color.White;
            this.tabSettings.HoverBackColor = System.Drawing.Color.White;
            this.tabSettings.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabSettings.HoverFont = null;
            this.tabSettings.HoverForecolor = System.Drawing.Color.White;
            this.tabSettings.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabSettings.LeftDisabledImage = null;
            this.tabSettings.LeftDownImage = null;
            this.tabSettings.LeftHoverImage = null;
            this.tabSettings.LeftNormalImage = null;
            this.tabSettings.Location = new System.Drawing.Point(378, 3);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabSettings.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabSettings.ResizableButton = false;
            this.tabSettings.RightDisabledImage = null;
            this.tabSettings.RightDownImage = null;
            this.tabSettings.RightHoverImage = null;
            this.tabSettings.RightNormalImage = null;
            this.tabSettings.Size = new System.Drawing.Size(124, 26);
            this.tabSettings.TabIndex = 104;
            this.tabSettings.Text = "Settings";
            this.tabSettings.TextHeight = 0F;
            this.tabSettings.TextLeft = 0F;
            this.tabSettings.TextTop = 0F;
            this.tabSettings.TextWidth = 0F;
            this.tabSettings.ThreePartImage = false;
            this.tabSettings.UseColorTransition = false;
            this.tabSettings.UseCompatibleTextRendering = true;
            this.tabSettings.UseDefaultAppearance = false;
            this.tabSettings.UseTextHeight = false;
            this.tabSettings.UseTextLeft = false;
            this.tabSettings.UseTextTop = false;
            this.tabSettings.UseTextWidth = false;
            this.tabSettings.UseVisualStyleBackColor = true;
            this.tabSettings.WrapText = false;
            this.tabSettings.Click += new System.EventHandler(this.tabSettings_Click);
            // 
            // tabRecordAudio
            // 
            this.tabRecordAudio.CloseButton = CreateHiddenCloseButton();
            this.tabRecordAudio.ControlId = 0;
            this.tabRecordAudio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabRecordAudio.DisabledBackColor = System.Drawing.Color.Black;
            this.tabRecordAudio.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordAudio.DisabledFont = null;
            this.tabRecordAudio.DisabledForecolor = System.Drawing.Color.White;
            this.tabRecordAudio.DisabledImage = null;
            this.tabRecordAudio.DownBackColor = System.Drawing.Color.Black;
            this.tabRecordAudio.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordAudio.DownFont = null;
            this.tabRecordAudio.DownForecolor = System.Drawing.Color.White;
            this.tabRecordAudio.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabRecordAudio.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabRecordAudio.ForeColor = System.Drawing.Color.White;
            this.tabRecordAudio.HoverBackColor = System.Drawing.Color.White;
            this.tabRecordAudio.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordAudio.HoverFont = null;
            this.tabRecordAudio.HoverForecolor = System.Drawing.Color.White;
            this.tabRecordAudio.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabRecordAudio.LeftDisabledImage = null;
            this.tabRecordAudio.LeftDownImage = null;
            this.tabRecordAudio.LeftHoverImage = null;
            this.tabRecordAudio.LeftNormalImage = null;
            this.tabRecordAudio.LoadingComplete = false;
            this.tabRecordAudio.Location = new System.Drawing.Point(130, 3);
            this.tabRecordAudio.Name = "tabRecordAudio";
            this.tabRecordAudio.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordAudio.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabRecordAudio.ResizableButton = false;
            this.tabRecordAudio.RightDisabledImage = null;
            this.tabRecordAudio.RightDownImage = null;
            this.tabRecordAudio.RightHoverImage = null;
            this.tabRecordAudio.RightNormalImage = null;
            this.tabRecordAudio.Size = new System.Drawing.Size(124, 26);
            this.tabRecordAudio.TabIndex = 103;
            this.tabRecordAudio.TabStop = true;
            this.tabRecordAudio.Text = "Record Audio";
            this.tabRecordAudio.TextHeight = 0F;
            this.tabRecordAudio.TextLeft = 0F;
            this.tabRecordAudio.TextTop = 0F;
            this.tabRecordAudio.TextWidth = 0F;
            this.tabRecordAudio.ThreePartImage = false;
            this.tabRecordAudio.UseColorTransition = false;
            this.tabRecordAudio.UseCompatibleTextRendering = true;
            this.tabRecordAudio.UseTextHeight = false;
            this.tabRecordAudio.UseTextLeft = false;
            this.tabRecordAudio.UseTextTop = false;
            this.tabRecordAudio.UseTextWidth = false;
            this.tabRecordAudio.UseVisualStyleBackColor = true;
            this.tabRecordAudio.WrapText = false;
            this.tabRecordAudio.Click += new System.EventHandler(this.tabRecordAudio_Click);
            // 
            // tabRecordVideo
            // 
            this.tabRecordVideo.CloseButton = CreateHiddenCloseButton();
            this.tabRecordVideo.ControlId = 0;
            this.tabRecordVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabRecordVideo.DisabledBackColor = System.Drawing.Color.Black;
            this.tabRecordVideo.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordVideo.DisabledFont = null;
            this.tabRecordVideo.DisabledForecolor = System.Drawing.Color.White;
            this.tabRecordVideo.DisabledImage = null;
            this.tabRecordVideo.DownBackColor = System.Drawing.Color.Black;
            this.tabRecordVideo.DownBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordVideo.DownFont = null;
            this.tabRecordVideo.DownForecolor = System.Drawing.Color.White;
            this.tabRecordVideo.DownImage = global::FastScreenRecorder.Properties.Resources.tab_select;
            this.tabRecordVideo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.tabRecordVideo.ForeColor = System.Drawing.Color.White;
            this.tabRecordVideo.HoverBackColor = System.Drawing.Color.White;
            this.tabRecordVideo.HoverBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordVideo.HoverFont = null;
            this.tabRecordVideo.HoverForecolor = System.Drawing.Color.White;
            this.tabRecordVideo.HoverImage = global::FastScreenRecorder.Properties.Resources.tab_hover;
            this.tabRecordVideo.LeftDisabledImage = null;
            this.tabRecordVideo.LeftDownImage = null;
            this.tabRecordVideo.LeftHoverImage = null;
            this.tabRecordVideo.LeftNormalImage = null;
            this.tabRecordVideo.LoadingComplete = false;
            this.tabRecordVideo.Location = new System.Drawing.Point(6, 3);
            this.tabRecordVideo.Name = "tabRecordVideo";
            this.tabRecordVideo.NormalBorderSettings = CreateEmptyBorderSettings();
            this.tabRecordVideo.NormalImage = global::FastScreenRecorder.Properties.Resources.tab_normal;
            this.tabRecordVideo.ResizableButton = false;
            this.tabRecordVideo.RightDisabledImage = null;
            this.tabRecordVideo.RightDownImage = null;
            this.tabRecordVideo.RightHoverImage = null;
            this.tabRecordVideo.RightNormalImage = null;
            this.tabRecordVideo.Size = new System.Drawing.Size(124, 26);
            this.tabRecordVideo.TabIndex = 102;
            this.tabRecordVideo.TabStop = true;
            this.tabRecordVideo.Text = "Record Video";
            this.tabRecordVideo.TextHeight = 0F;
            this.tabRecordVideo.TextLeft = 0F;
            this.tabRecordVideo.TextTop = 0F;
            this.tabRecordVideo.TextWidth = 0F;
            this.tabRecordVideo.ThreePartImage = false;
            this.tabRecordVideo.UseColorTransition = false;
            this.tabRecordVideo.UseCompatibleTextRendering = true;
            this.tabRecordVideo.UseTextHeight = false;
            this.tabRecordVideo.UseTextLeft = false;
            this.tabRecordVideo.UseTextTop = false;
            this.tabRecordVideo.UseTextWidth = false;
            this.tabRecordVideo.UseVisualStyleBackColor = true;
            this.tabRecordVideo.WrapText = false;
            this.tabRecordVideo.Click += new System.EventHandler(this.tabRecordVideo_Click);
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.cmbScreens);
            this.pnlVideo.Controls.Add(this.pnlMic);
            this.pnlVideo.Controls.Add(this.panel2);
            this.pnlVideo.Controls.Add(this.lblSep4);
            this.pnlVideo.Controls.Add(this.lblSep3);
            this.pnlVideo.Controls.Add(this.lblCustom);
            this.pnlVideo.Controls.Add(this.lblFullscreen);
            this.pnlVideo.Controls.Add(this.pnlStopAfter);
            this.pnlVideo.Controls.Add(this.lblVideosize);
            this.pnlVideo.Controls.Add(this.pnlSelectAreaHeading);
            this.pnlVideo.Controls.Add(this.rdFullScreen);
            this.pnlVideo.Controls.Add(this.rdCustom);
            this.pnlVideo.Controls.Add(this.pnlSpeaker);
            this.pnlVideo.Controls.Add(this.lblSep1);
            this.pnlVideo.Controls.Add(this.lblSep6);
            this.pnlVideo.Controls.Add(this.lblSep8);
            this.pnlVideo.Controls.Add(this.lblSep9);
            this.pnlVideo.Controls.Add(this.lblSep10);
            this.pnlVideo.Controls.Add(this.lblSep7);
            this.pnlVideo.Controls.Add(this.pnlAction);
            this.pnlVideo.Controls.Add(this.lblSep5);
            this.pnlVideo.Controls.Add(this.lblSep2);
            this.pnlVideo.Controls.Add(this.btnFullScrOption);
            this.pnlVideo.Controls.Add(this.btnPresetResolution);
            this.pnlVideo.Controls.Add(this.panel3);
            this.pnlVideo.Controls.Add(this.pnlRes);
            this.pnlVideo.Location = new System.Drawing.Point(2, 57);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(807, 185);
            this.pnlVideo.TabIndex = 104;
            // 
            // cmbScreens
            // 
            this.cmbScreens.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.cmbScreens.DropDownHeight = 110;
            this.cmbScreens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScreens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbScreens.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cmbScreens.ForeColor = System.Drawing.Color.White;
            this.cmbScreens.FormattingEnabled = true;
            this.cmbScreens.IntegralHeight = false;
            this.cmbScreens.Location = new System.Drawing.Point(10, 36);
            this.cmbScreens.Name = "cmbScreens";
            this.cmbScreens.Size = new System.Drawing.Size(208, 23);
            this.cmbScreens.TabIndex = 135;
            this.cmbScreens.SelectedValueChanged += new System.EventHandler(this.cmbScreens_SelectedValueChanged);
            // 
            // pnlMic
            // 
            this.pnlMic.Controls.Add(this.picMicHeading);
            this.pnlMic.Controls.Add(this.btnMicrophoneIcon);
            this.pnlMic.Controls.Add(this.btnMicrophoneBtn);
            this.pnlMic.Controls.Add(this.btnMicOptions);
            this.pnlMic.Location = new System.Drawing.Point(458, 0);
            this.pnlMic.Name = "pnlMic";
            this.pnlMic.Size = new System.Drawing.Size(108, 183);
            this.pnlMic.TabIndex = 106;
            // 
            // picMicHeading
            // 
            this.picMicHeading.Controls.Add(this.lblMicrophone);
            this.picMicHeading.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.picMicHeading.Location = new System.Drawing.Point(0, 12);
            this.picMicHeading.Name = "picMicHeading";
            this.picMicHeading.Size = new System.Drawing.Size(108, 22);
            this.picMicHeading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picMicHeading.TabIndex = 88;
            this.picMicHeading.TabStop = false;
            // 
            // btnMicrophoneIcon
            // 
            this.btnMicrophoneIcon.ControlId = 0;
            this.btnMicrophoneIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophoneIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneIcon.DisabledFont = null;
            this.btnMicrophoneIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.DisabledImage = null;
            this.btnMicrophoneIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneIcon.DownFont = null;
            this.btnMicrophoneIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.DownImage = null;
            this.btnMicrophoneIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneIcon.HoverFont = null;
            this.btnMicrophoneIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneIcon.HoverImage = null;
            this.btnMicrophoneIcon.LeftDisabledImage = null;
            this.btnMicrophoneIcon.LeftDownImage = null;
            this.btnMicrophoneIcon.LeftHoverImage = null;
            this.btnMicrophoneIcon.LeftNormalImage = null;
            this.btnMicrophoneIcon.Location = new System.Drawing.Point(32, 77);
            this.btnMicrophoneIcon.Name = "btnMicrophoneIcon";
            this.btnMicrophoneIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.icon_bg_enable;
            this.btnMicrophoneIcon.ResizableButton = false;
            this.btnMicrophoneIcon.RightDisabledImage = null;
            this.btnMicrophoneIcon.RightDownImage = null;
            this.btnMicrophoneIcon.RightHoverImage = null;
            this.btnMicrophoneIcon.RightNormalImage = null;
            this.btnMicrophoneIcon.Size = new System.Drawing.Size(45, 45);
            this.btnMicrophoneIcon.TabIndex = 71;
            this.btnMicrophoneIcon.TextHeight = 0F;
            this.btnMicrophoneIcon.TextLeft = 0F;
            this.btnMicrophoneIcon.TextTop = 0F;
            this.btnMicrophoneIcon.TextWidth = 0F;
            this.btnMicrophoneIcon.ThreePartImage = false;
            this.btnMicrophoneIcon.UseColorTransition = false;
            this.btnMicrophoneIcon.UseCompatibleTextRendering = true;
            this.btnMicrophoneIcon.UseDefaultAppearance = false;
            this.btnMicrophoneIcon.UseTextHeight = false;
            this.btnMicrophoneIcon.UseTextLeft = false;
            this.btnMicrophoneIcon.UseTextTop = false;
            this.btnMicrophoneIcon.UseTextWidth = false;
            this.btnMicrophoneIcon.UseVisualStyleBackColor = true;
            this.btnMicrophoneIcon.WrapText = false;
            this.btnMicrophoneIcon.Click += new System.EventHandler(this.btnMicrophoneIcon_Click);
            // 
            // btnMicrophoneBtn
            // 
            this.btnMicrophoneBtn.ControlId = 0;
            this.btnMicrophoneBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicrophoneBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneBtn.DisabledFont = null;
            this.btnMicrophoneBtn.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.DisabledImage = global::FastScreenRecorder.Properties.Resources.off_btn_dis;
            this.btnMicrophoneBtn.DownBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneBtn.DownFont = null;
            this.btnMicrophoneBtn.DownForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.DownImage = global::FastScreenRecorder.Properties.Resources.off_btn_h;
            this.btnMicrophoneBtn.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneBtn.HoverFont = null;
            this.btnMicrophoneBtn.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMicrophoneBtn.HoverImage = global::FastScreenRecorder.Properties.Resources.off_btn_h;
            this.btnMicrophoneBtn.LeftDisabledImage = null;
            this.btnMicrophoneBtn.LeftDownImage = null;
            this.btnMicrophoneBtn.LeftHoverImage = null;
            this.btnMicrophoneBtn.LeftNormalImage = null;
            this.btnMicrophoneBtn.Location = new System.Drawing.Point(26, 154);
            this.btnMicrophoneBtn.Name = "btnMicrophoneBtn";
            this.btnMicrophoneBtn.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnMicrophoneBtn.NormalImage = global::FastScreenRecorder.Properties.Resources.off_btn_n;
            this.btnMicrophoneBtn.ResizableButton = false;
            this.btnMicrophoneBtn.RightDisabledImage = null;
            this.btnMicrophoneBtn.RightDownImage = null;
            this.btnMicrophoneBtn.RightHoverImage = null;
            this.btnMicrophoneBtn.RightNormalImage = null;
            this.btnMicrophoneBtn.Size = new System.Drawing.Size(56, 23);
            this.btnMicrophoneBtn.TabIndex = 74;
            this.btnMicrophoneBtn.TextHeight = 0F;
            this.btnMicrophoneBtn.TextLeft = 0F;
            this.btnMicrophoneBtn.TextTop = 0F;
            this.btnMicrophoneBtn.TextWidth = 0F;
            this.btnMicrophoneBtn.ThreePartImage = false;
            this.btnMicrophoneBtn.UseColorTransition = false;
            this.btnMicrophoneBtn.UseCompatibleTextRendering = true;
            this.btnMicrophoneBtn.UseDefaultAppearance = false;
            this.btnMicrophoneBtn.UseTextHeight = false;
            this.btnMicrophoneBtn.UseTextLeft = false;
            this.btnMicrophoneBtn.UseTextTop = false;
            this.btnMicrophoneBtn.UseTextWidth = false;
            this.btnMicrophoneBtn.UseVisualStyleBackColor = true;
            this.btnMicrophoneBtn.WrapText = false;
            this.btnMicrophoneBtn.Click += new System.EventHandler(this.btnMicrophoneBtn_Click);
            // 
            // btnMicOptions
            // 
            this.btnMicOptions.ControlId = 0;
            this.btnMicOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMicOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnMicOptions.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnMicOptions.DisabledFont = null;
            this.btnMicOptions.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMicOptions.DisabledImage = global::FastScreenRecorder.Properties.Resources.drop_arrow_dis;
            this.btnMicOptions.DownBackColor = System.Drawing.Color.Empty;
            this.btnMicOptions.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnMicOptions.DownFont = null;
            this.btnMicOptions.DownForecolor = System.Drawing.Color.Empty;
            this.btnMicOptions.DownImage = null;
            this.btnMicOptions.HoverBackColor = System.Drawing.Color.Empty;
            this.btnMicOptions.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnMicOptions.HoverFont = null;
            this.btnMicOptions.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMicOptions.HoverImage = null;
            this.btnMicOptions.LeftDisabledImage = null;
            this.btnMicOptions.LeftDownImage = null;
            this.btnMicOptions.LeftHoverImage = null;
            this.btnMicOptions.LeftNormalImage = null;
            this.btnMicOptions.Location = new System.Drawing.Point(82, 93);
            this.btnMicOptions.Name = "btnMicOptions";
            this.btnMicOptions.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnMicOptions.NormalImage = global::FastScreenRecorder.Properties.Resources.drop_arrow;
            this.btnMicOptions.ResizableButton = false;
            this.btnMicOptions.RightDisabledImage = null;
            this.btnMicOptions.RightDownImage = null;
            this.btnMicOptions.RightHoverImage = null;
            this.btnMicOptions.RightNormalImage = null;
            this.btnMicOptions.Size = new System.Drawing.Size(12, 12);
            this.btnMicOptions.TabIndex = 86;
            this.btnMicOptions.TextHeight = 0F;
            this.btnMicOptions.TextLeft = 0F;
            this.btnMicOptions.TextTop = 0F;
            this.btnMicOptions.TextWidth = 0F;
            this.btnMicOptions.ThreePartImage = false;
            this.btnMicOptions.UseColorTransition = false;
            this.btnMicOptions.UseCompatibleTextRendering = true;
            this.btnMicOptions.UseDefaultAppearance = false;
            this.btnMicOptions.UseTextHeight = false;
            this.btnMicOptions.UseTextLeft = false;
            this.btnMicOptions.UseTextTop = false;
            this.btnMicOptions.UseTextWidth = false;
            this.btnMicOptions.UseVisualStyleBackColor = true;
            this.btnMicOptions.WrapText = false;
            this.btnMicOptions.Click += new System.EventHandler(this.btnMicOptions_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbWebCamShapes);
            this.panel2.Controls.Add(this.pnlWebcam);
            this.panel2.Controls.Add(this.btnWebcamIcon);
            this.panel2.Controls.Add(this.btnWebcamBtn);
            this.panel2.Controls.Add(this.btnWebcamOptions);
            this.panel2.Location = new System.Drawing.Point(228, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(108, 183);
            this.panel2.TabIndex = 112;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // cmbWebCamShapes
            // 
            this.cmbWebCamShapes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.cmbWebCamShapes.DropDownHeight = 110;
            this.cmbWebCamShapes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebCamShapes.Enabled = false;
            this.cmbWebCamShapes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbWebCamShapes.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cmbWebCamShapes.ForeColor = System.Drawing.Color.White;
            this.cmbWebCamShapes.FormattingEnabled = true;
            this.cmbWebCamShapes.IntegralHeight = false;
            this.cmbWebCamShapes.Location = new System.Drawing.Point(5, 36);
            this.cmbWebCamShapes.Name = "cmbWebCamShapes";
            this.cmbWebCamShapes.Size = new System.Drawing.Size(98, 23);
            this.cmbWebCamShapes.TabIndex = 136;
            this.cmbWebCamShapes.SelectedValueChanged += new System.EventHandler(this.cmbWebCamShapes_SelectedValueChanged);
            // 
            // pnlWebcam
            // 
            this.pnlWebcam.Controls.Add(this.lblWebcam);
            this.pnlWebcam.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.pnlWebcam.Location = new System.Drawing.Point(0, 12);
            this.pnlWebcam.Name = "pnlWebcam";
            this.pnlWebcam.Size = new System.Drawing.Size(108, 22);
            this.pnlWebcam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pnlWebcam.TabIndex = 88;
            this.pnlWebcam.TabStop = false;
            // 
            // lblWebcam
            // 
            this.lblWebcam.BackColor = System.Drawing.Color.Transparent;
            this.lblWebcam.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWebcam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblWebcam.Location = new System.Drawing.Point(0, 3);
            this.lblWebcam.Name = "lblWebcam";
            this.lblWebcam.Size = new System.Drawing.Size(108, 15);
            this.lblWebcam.TabIndex = 66;
            this.lblWebcam.Text = "Webcam";
            this.lblWebcam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnWebcamIcon
            // 
            this.btnWebcamIcon.ControlId = 0;
            this.btnWebcamIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebcamIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamIcon.DisabledFont = null;
            this.btnWebcamIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.DisabledImage = null;
            this.btnWebcamIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamIcon.DownFont = null;
            this.btnWebcamIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.DownImage = null;
            this.btnWebcamIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamIcon.HoverFont = null;
            this.btnWebcamIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnWebcamIcon.HoverImage = null;
            this.btnWebcamIcon.LeftDisabledImage = null;
            this.btnWebcamIcon.LeftDownImage = null;
            this.btnWebcamIcon.LeftHoverImage = null;
            this.btnWebcamIcon.LeftNormalImage = null;
            this.btnWebcamIcon.Location = new System.Drawing.Point(32, 77);
            this.btnWebcamIcon.Name = "btnWebcamIcon";
            this.btnWebcamIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.icon_bg_enable;
            this.btnWebcamIcon.ResizableButton = false;
            this.btnWebcamIcon.RightDisabledImage = null;
            this.btnWebcamIcon.RightDownImage = null;
            this.btnWebcamIcon.RightHoverImage = null;
            this.btnWebcamIcon.RightNormalImage = null;
            this.btnWebcamIcon.Size = new System.Drawing.Size(45, 45);
            this.btnWebcamIcon.TabIndex = 71;
            this.btnWebcamIcon.TextHeight = 0F;
            this.btnWebcamIcon.TextLeft = 0F;
            this.btnWebcamIcon.TextTop = 0F;
            this.btnWebcamIcon.TextWidth = 0F;
            this.btnWebcamIcon.ThreePartImage = false;
            this.btnWebcamIcon.UseColorTransition = false;
            this.btnWebcamIcon.UseCompatibleTextRendering = true;
            this.btnWebcamIcon.UseDefaultAppearance = false;
            this.btnWebcamIcon.UseTextHeight = false;
            this.btnWebcamIcon.UseTextLeft = false;
            this.btnWebcamIcon.UseTextTop = false;
            this.btnWebcamIcon.UseTextWidth = false;
            this.btnWebcamIcon.UseVisualStyleBackColor = true;
            this.btnWebcamIcon.WrapText = false;
            this.btnWebcamIcon.Click += new System.EventHandler(this.btnWebcamIcon_Click);
            // 
            // btnWebcamBtn
            // 
            this.btnWebcamBtn.ControlId = 0;
            this.btnWebcamBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebcamBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamBtn.DisabledFont = null;
            this.btnWebcamBtn.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.DisabledImage = global::FastScreenRecorder.Properties.Resources.off_btn_dis;
            this.btnWebcamBtn.DownBackColor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamBtn.DownFont = null;
            this.btnWebcamBtn.DownForecolor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.DownImage = global::FastScreenRecorder.Properties.Resources.off_btn_h;
            this.btnWebcamBtn.HoverBackColor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamBtn.HoverFont = null;
            this.btnWebcamBtn.HoverForecolor = System.Drawing.Color.Empty;
            this.btnWebcamBtn.HoverImage = global::FastScreenRecorder.Properties.Resources.off_btn_h;
            this.btnWebcamBtn.LeftDisabledImage = null;
            this.btnWebcamBtn.LeftDownImage = null;
            this.btnWebcamBtn.LeftHoverImage = null;
            this.btnWebcamBtn.LeftNormalImage = null;
            this.btnWebcamBtn.Location = new System.Drawing.Point(26, 154);
            this.btnWebcamBtn.Name = "btnWebcamBtn";
            this.btnWebcamBtn.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamBtn.NormalImage = global::FastScreenRecorder.Properties.Resources.off_btn_n;
            this.btnWebcamBtn.ResizableButton = false;
            this.btnWebcamBtn.RightDisabledImage = null;
            this.btnWebcamBtn.RightDownImage = null;
            this.btnWebcamBtn.RightHoverImage = null;
            this.btnWebcamBtn.RightNormalImage = null;
            this.btnWebcamBtn.Size = new System.Drawing.Size(56, 23);
            this.btnWebcamBtn.TabIndex = 74;
            this.btnWebcamBtn.TextHeight = 0F;
            this.btnWebcamBtn.TextLeft = 0F;
            this.btnWebcamBtn.TextTop = 0F;
            this.btnWebcamBtn.TextWidth = 0F;
            this.btnWebcamBtn.ThreePartImage = false;
            this.btnWebcamBtn.UseColorTransition = false;
            this.btnWebcamBtn.UseCompatibleTextRendering = true;
            this.btnWebcamBtn.UseDefaultAppearance = false;
            this.btnWebcamBtn.UseTextHeight = false;
            this.btnWebcamBtn.UseTextLeft = false;
            this.btnWebcamBtn.UseTextTop = false;
            this.btnWebcamBtn.UseTextWidth = false;
            this.btnWebcamBtn.UseVisualStyleBackColor = true;
            this.btnWebcamBtn.WrapText = false;
            this.btnWebcamBtn.Click += new System.EventHandler(this.btnWebcamBtn_Click);
            // 
            // btnWebcamOptions
            // 
            this.btnWebcamOptions.ControlId = 0;
            this.btnWebcamOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWebcamOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamOptions.DisabledFont = null;
            this.btnWebcamOptions.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.DisabledImage = global::FastScreenRecorder.Properties.Resources.drop_arrow_dis;
            this.btnWebcamOptions.DownBackColor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamOptions.DownFont = null;
            this.btnWebcamOptions.DownForecolor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.DownImage = null;
            this.btnWebcamOptions.HoverBackColor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamOptions.HoverFont = null;
            this.btnWebcamOptions.HoverForecolor = System.Drawing.Color.Empty;
            this.btnWebcamOptions.HoverImage = null;
            this.btnWebcamOptions.LeftDisabledImage = null;
            this.btnWebcamOptions.LeftDownImage = null;
            this.btnWebcamOptions.LeftHoverImage = null;
            this.btnWebcamOptions.LeftNormalImage = null;
            this.btnWebcamOptions.Location = new System.Drawing.Point(82, 93);
            this.btnWebcamOptions.Name = "btnWebcamOptions";
            this.btnWebcamOptions.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnWebcamOptions.NormalImage = global::FastScreenRecorder.Properties.Resources.drop_arrow;
            this.btnWebcamOptions.ResizableButton = false;
            this.btnWebcamOptions.RightDisabledImage = null;
            this.btnWebcamOptions.RightDownImage = null;
            this.btnWebcamOptions.RightHoverImage = null;
            this.btnWebcamOptions.RightNormalImage = null;
            this.btnWebcamOptions.Size = new System.Drawing.Size(12, 12);
            this.btnWebcamOptions.TabIndex = 86;
            this.btnWebcamOptions.TextHeight = 0F;
            this.btnWebcamOptions.TextLeft = 0F;
            this.btnWebcamOptions.TextTop = 0F;
            this.btnWebcamOptions.TextWidth = 0F;
            this.btnWebcamOptions.ThreePartImage = false;
            this.btnWebcamOptions.UseColorTransition = false;
            this.btnWebcamOptions.UseCompatibleTextRendering = true;
            this.btnWebcamOptions.UseDefaultAppearance = false;
            this.btnWebcamOptions.UseTextHeight = false;
            this.btnWebcamOptions.UseTextLeft = false;
            this.btnWebcamOptions.UseTextTop = false;
            this.btnWebcamOptions.UseTextWidth = false;
            this.btnWebcamOptions.UseVisualStyleBackColor = true;
            this.btnWebcamOptions.WrapText = false;
            this.btnWebcamOptions.Click += new System.EventHandler(this.btnWebcamOptions_Click);
            // 
            // lblSep4
            // 
            this.lblSep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.lblSep4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep4.Location = new System.Drawing.Point(337, 12);
            this.lblSep4.Name = "lblSep4";
            this.lblSep4.Size = new System.Drawing.Size(1, 166);
            this.lblSep4.TabIndex = 110;
            // 
            // lblSep3
            // 
            this.lblSep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.lblSep3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSep3.Location = new System.Drawing.Point(336, 12);
            this.lblSep3.Name = "lblSep3";
            this.lblSep3.Size = new System.Drawing.Size(1, 166);
            this.lblSep3.TabIndex = 111;
            // 
            // lblCustom
            // 
            this.lblCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblCustom.Location = new System.Drawing.Point(144, 75);
            this.lblCustom.Name = "lblCustom";
            this.lblCustom.Size = new System.Drawing.Size(56, 15);
            this.lblCustom.TabIndex = 109;
            this.lblCustom.Text = "Custom";
            this.lblCustom.Click += new System.EventHandler(this.lblCustom_Click);
            // 
            // lblFullscreen
            // 
            this.lblFullscreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFullscreen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFullscreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblFullscreen.Location = new System.Drawing.Point(20, 75);
            this.lblFullscreen.Name = "lblFullscreen";
            this.lblFullscreen.Size = new System.Drawing.Size(78, 15);
            this.lblFullscreen.TabIndex = 108;
            this.lblFullscreen.Text = "Full Screen";
            this.lblFullscreen.Click += new System.EventHandler(this.lblFullscreen_Click);
            // 
            // pnlStopAfter
            // 
            this.pnlStopAfter.Controls.Add(this.picStopafter);
            this.pnlStopAfter.Controls.Add(this.btnStopRecIcon);
            this.pnlStopAfter.Controls.Add(this.pnlTime);
            this.pnlStopAfter.Controls.Add(this.lblHr);
            this.pnlStopAfter.Controls.Add(this.lblMin);
            this.pnlStopAfter.Controls.Add(this.lblSec);
            this.pnlStopAfter.Location = new System.Drawing.Point(568, 0);
            this.pnlStopAfter.Name = "pnlStopAfter";
            this.pnlStopAfter.Size = new System.Drawing.Size(128, 183);
            this.pnlStopAfter.TabIndex = 107;
            // 
            // picStopafter
            // 
            this.picStopafter.Controls.Add(this.lblStopAfter);
            this.picStopafter.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.picStopafter.Location = new System.Drawing.Point(0, 12);
            this.picStopafter.Name = "picStopafter";
            this.picStopafter.Size = new System.Drawing.Size(128, 22);
            this.picStopafter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStopafter.TabIndex = 89;
            this.picStopafter.TabStop = false;
            // 
            // lblStopAfter
            // 
            this.lblStopAfter.BackColor = System.Drawing.Color.Transparent;
            this.lblStopAfter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblStopAfter.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblStopAfter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblStopAfter.Location = new System.Drawing.Point(0, 3);
            this.lblStopAfter.Name = "lblStopAfter";
            this.lblStopAfter.Size = new System.Drawing.Size(128, 15);
            this.lblStopAfter.TabIndex = 68;
            this.lblStopAfter.Text = "Stop rec after";
            this.lblStopAfter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnStopRecIcon
            // 
            this.btnStopRecIcon.ControlId = 0;
            this.btnStopRecIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopRecIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnStopRecIcon.DisabledFont = null;
            this.btnStopRecIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.DisabledImage = null;
            this.btnStopRecIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnStopRecIcon.DownFont = null;
            this.btnStopRecIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.DownImage = null;
            this.btnStopRecIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnStopRecIcon.HoverFont = null;
            this.btnStopRecIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnStopRecIcon.HoverImage = null;
            this.btnStopRecIcon.LeftDisabledImage = null;
            this.btnStopRecIcon.LeftDownImage = null;
            this.btnStopRecIcon.LeftHoverImage = null;
            this.btnStopRecIcon.LeftNormalImage = null;
            this.btnStopRecIcon.Location = new System.Drawing.Point(42, 77);
            this.btnStopRecIcon.Name = "btnStopRecIcon";
            this.btnStopRecIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnStopRecIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.icon_bg_enable;
            this.btnStopRecIcon.ResizableButton = false;
            this.btnStopRecIcon.RightDisabledImage = null;
            this.btnStopRecIcon.RightDownImage = null;
            this.btnStopRecIcon.RightHoverImage = null;
            this.btnStopRecIcon.RightNormalImage = null;
            this.btnStopRecIcon.Size = new System.Drawing.Size(45, 45);
            this.btnStopRecIcon.TabIndex = 72;
            this.btnStopRecIcon.TextHeight = 0F;
            this.btnStopRecIcon.TextLeft = 0F;
            this.btnStopRecIcon.TextTop = 0F;
            this.btnStopRecIcon.TextWidth = 0F;
            this.btnStopRecIcon.ThreePartImage = false;
            this.btnStopRecIcon.UseColorTransition = false;
            this.btnStopRecIcon.UseCompatibleTextRendering = true;
            this.btnStopRecIcon.UseDefaultAppearance = false;
            this.btnStopRecIcon.UseTextHeight = false;
            this.btnStopRecIcon.UseTextLeft = false;
            this.btnStopRecIcon.UseTextTop = false;
            this.btnStopRecIcon.UseTextWidth = false;
            this.btnStopRecIcon.UseVisualStyleBackColor = true;
            this.btnStopRecIcon.WrapText = false;
            this.btnStopRecIcon.Click += new System.EventHandler(this.btnStopRecIcon_Click);
            // 
            // lblVideosize
            // 
            this.lblVideosize.BackColor = System.Drawing.Color.Transparent;
            this.lblVideosize.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideosize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(114)))), ((int)(((byte)(122)))));
            this.lblVideosize.Location = new System.Drawing.Point(0, 249);
            this.lblVideosize.Margin = new System.Windows.Forms.Padding(0);
            this.lblVideosize.Name = "lblVideosize";
            this.lblVideosize.Size = new System.Drawing.Size(217, 15);
            this.lblVideosize.TabIndex = 98;
            this.lblVideosize.Text = "video size";
            this.lblVideosize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlSelectAreaHeading
            // 
            this.pnlSelectAreaHeading.BackgroundImage = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.pnlSelectAreaHeading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlSelectAreaHeading.Controls.Add(this.lblSelectArea);
            this.pnlSelectAreaHeading.Location = new System.Drawing.Point(3, 12);
            this.pnlSelectAreaHeading.Name = "pnlSelectAreaHeading";
            this.pnlSelectAreaHeading.Size = new System.Drawing.Size(217, 22);
            this.pnlSelectAreaHeading.TabIndex = 97;
            // 
            // pnlSpeaker
            // 
            this.pnlSpeaker.Controls.Add(this.picSpeakerHeading);
            this.pnlSpeaker.Controls.Add(this.btnSpeakerIcon);
            this.pnlSpeaker.Controls.Add(this.btnSpeakerBtn);
            this.pnlSpeaker.Controls.Add(this.btnSpeakerOptions);
            this.pnlSpeaker.Location = new System.Drawing.Point(338, 0);
            this.pnlSpeaker.Name = "pnlSpeaker";
            this.pnlSpeaker.Size = new System.Drawing.Size(118, 183);
            this.pnlSpeaker.TabIndex = 105;
            // 
            // picSpeakerHeading
            // 
            this.picSpeakerHeading.Controls.Add(this.lblSpeakers);
            this.picSpeakerHeading.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.picSpeakerHeading.Location = new System.Drawing.Point(0, 12);
            this.picSpeakerHeading.Name = "picSpeakerHeading";
            this.picSpeakerHeading.Size = new System.Drawing.Size(118, 22);
            this.picSpeakerHeading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSpeakerHeading.TabIndex = 87;
            this.picSpeakerHeading.TabStop = false;
            // 
            // btnSpeakerIcon
            // 
            this.btnSpeakerIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.btnSpeakerIcon.ControlId = 0;
            this.btnSpeakerIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeakerIcon.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerIcon.DisabledFont = null;
            this.btnSpeakerIcon.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.DisabledImage = null;
            this.btnSpeakerIcon.DownBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerIcon.DownFont = null;
            this.btnSpeakerIcon.DownForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.DownImage = null;
            this.btnSpeakerIcon.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerIcon.HoverFont = null;
            this.btnSpeakerIcon.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerIcon.HoverImage = null;
            this.btnSpeakerIcon.LeftDisabledImage = null;
            this.btnSpeakerIcon.LeftDownImage = null;
            this.btnSpeakerIcon.LeftHoverImage = null;
            this.btnSpeakerIcon.LeftNormalImage = null;
            this.btnSpeakerIcon.Location = new System.Drawing.Point(37, 77);
            this.btnSpeakerIcon.Name = "btnSpeakerIcon";
            this.btnSpeakerIcon.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerIcon.NormalImage = global::FastScreenRecorder.Properties.Resources.icon_bg_enable;
            this.btnSpeakerIcon.ResizableButton = false;
            this.btnSpeakerIcon.RightDisabledImage = null;
            this.btnSpeakerIcon.RightDownImage = null;
            this.btnSpeakerIcon.RightHoverImage = null;
            this.btnSpeakerIcon.RightNormalImage = null;
            this.btnSpeakerIcon.Size = new System.Drawing.Size(45, 45);
            this.btnSpeakerIcon.TabIndex = 70;
            this.btnSpeakerIcon.TextHeight = 0F;
            this.btnSpeakerIcon.TextLeft = 0F;
            this.btnSpeakerIcon.TextTop = 0F;
            this.btnSpeakerIcon.TextWidth = 0F;
            this.btnSpeakerIcon.ThreePartImage = false;
            this.btnSpeakerIcon.UseColorTransition = false;
            this.btnSpeakerIcon.UseCompatibleTextRendering = true;
            this.btnSpeakerIcon.UseDefaultAppearance = false;
            this.btnSpeakerIcon.UseTextHeight = false;
            this.btnSpeakerIcon.UseTextLeft = false;
            this.btnSpeakerIcon.UseTextTop = false;
            this.btnSpeakerIcon.UseTextWidth = false;
            this.btnSpeakerIcon.UseVisualStyleBackColor = false;
            this.btnSpeakerIcon.WrapText = false;
            this.btnSpeakerIcon.Click += new System.EventHandler(this.btnSpeakerIcon_Click);
            // 
            // btnSpeakerBtn
            // 
            this.btnSpeakerBtn.ControlId = 0;
            this.btnSpeakerBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeakerBtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerBtn.DisabledFont = null;
            this.btnSpeakerBtn.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.DisabledImage = global::FastScreenRecorder.Properties.Resources.off_btn_dis;
            this.btnSpeakerBtn.DownBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerBtn.DownFont = null;
            this.btnSpeakerBtn.DownForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.DownImage = global::FastScreenRecorder.Properties.Resources.on_btn_h;
            this.btnSpeakerBtn.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerBtn.HoverFont = null;
            this.btnSpeakerBtn.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerBtn.HoverImage = global::FastScreenRecorder.Properties.Resources.on_btn_h;
            this.btnSpeakerBtn.LeftDisabledImage = null;
            this.btnSpeakerBtn.LeftDownImage = null;
            this.btnSpeakerBtn.LeftHoverImage = null;
            this.btnSpeakerBtn.LeftNormalImage = null;
            this.btnSpeakerBtn.Location = new System.Drawing.Point(31, 154);
            this.btnSpeakerBtn.Name = "btnSpeakerBtn";
            this.btnSpeakerBtn.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerBtn.NormalImage = global::FastScreenRecorder.Properties.Resources.on_btn_n;
            this.btnSpeakerBtn.ResizableButton = false;
            this.btnSpeakerBtn.RightDisabledImage = null;
            this.btnSpeakerBtn.RightDownImage = null;
            this.btnSpeakerBtn.RightHoverImage = null;
            this.btnSpeakerBtn.RightNormalImage = null;
            this.btnSpeakerBtn.Size = new System.Drawing.Size(56, 23);
            this.btnSpeakerBtn.TabIndex = 73;
            this.btnSpeakerBtn.TextHeight = 0F;
            this.btnSpeakerBtn.TextLeft = 0F;
            this.btnSpeakerBtn.TextTop = 0F;
            this.btnSpeakerBtn.TextWidth = 0F;
            this.btnSpeakerBtn.ThreePartImage = false;
            this.btnSpeakerBtn.UseColorTransition = false;
            this.btnSpeakerBtn.UseCompatibleTextRendering = true;
            this.btnSpeakerBtn.UseDefaultAppearance = false;
            this.btnSpeakerBtn.UseTextHeight = false;
            this.btnSpeakerBtn.UseTextLeft = false;
            this.btnSpeakerBtn.UseTextTop = false;
            this.btnSpeakerBtn.UseTextWidth = false;
            this.btnSpeakerBtn.UseVisualStyleBackColor = true;
            this.btnSpeakerBtn.WrapText = false;
            this.btnSpeakerBtn.Click += new System.EventHandler(this.btnSpeakerBtn_Click);
            // 
            // btnSpeakerOptions
            // 
            this.btnSpeakerOptions.ControlId = 0;
            this.btnSpeakerOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpeakerOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerOptions.DisabledFont = null;
            this.btnSpeakerOptions.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.DisabledImage = global::FastScreenRecorder.Properties.Resources.drop_arrow_dis;
            this.btnSpeakerOptions.DownBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerOptions.DownFont = null;
            this.btnSpeakerOptions.DownForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.DownImage = null;
            this.btnSpeakerOptions.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerOptions.HoverFont = null;
            this.btnSpeakerOptions.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSpeakerOptions.HoverImage = null;
            this.btnSpeakerOptions.LeftDisabledImage = null;
            this.btnSpeakerOptions.LeftDownImage = null;
            this.btnSpeakerOptions.LeftHoverImage = null;
            this.btnSpeakerOptions.LeftNormalImage = null;
            this.btnSpeakerOptions.Location = new System.Drawing.Point(87, 93);
            this.btnSpeakerOptions.Name = "btnSpeakerOptions";
            this.btnSpeakerOptions.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSpeakerOptions.NormalImage = global::FastScreenRecorder.Properties.Resources.drop_arrow;
            this.btnSpeakerOptions.ResizableButton = false;
            this.btnSpeakerOptions.RightDisabledImage = null;
            this.btnSpeakerOptions.RightDownImage = null;
            this.btnSpeakerOptions.RightHoverImage = null;
            this.btnSpeakerOptions.RightNormalImage = null;
            this.btnSpeakerOptions.Size = new System.Drawing.Size(12, 12);
            this.btnSpeakerOptions.TabIndex = 85;
            this.btnSpeakerOptions.TextHeight = 0F;
            this.btnSpeakerOptions.TextLeft = 0F;
            this.btnSpeakerOptions.TextTop = 0F;
            this.btnSpeakerOptions.TextWidth = 0F;
            this.btnSpeakerOptions.ThreePartImage = false;
            this.btnSpeakerOptions.UseColorTransition = false;
            this.btnSpeakerOptions.UseCompatibleTextRendering = true;
            this.btnSpeakerOptions.UseDefaultAppearance = false;
            this.btnSpeakerOptions.UseTextHeight = false;
            this.btnSpeakerOptions.UseTextLeft = false;
            this.btnSpeakerOptions.UseTextTop = false;
            this.btnSpeakerOptions.UseTextWidth = false;
            this.btnSpeakerOptions.UseVisualStyleBackColor = true;
            this.btnSpeakerOptions.WrapText = false;
            this.btnSpeakerOptions.Click += new System.EventHandler(this.btnSpeakerOptions_Click);
            // 
            // btnFullScrOption
            // 
            this.btnFullScrOption.ControlId = 0;
            this.btnFullScrOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullScrOption.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnFullScrOption.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScrOption.DisabledFont = null;
            this.btnFullScrOption.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnFullScrOption.DisabledImage = global::FastScreenRecorder.Properties.Resources.drop_arrow_dis;
            this.btnFullScrOption.DownBackColor = System.Drawing.Color.Empty;
            this.btnFullScrOption.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScrOption.DownFont = null;
            this.btnFullScrOption.DownForecolor = System.Drawing.Color.Empty;
            this.btnFullScrOption.DownImage = null;
            this.btnFullScrOption.HoverBackColor = System.Drawing.Color.Empty;
            this.btnFullScrOption.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScrOption.HoverFont = null;
            this.btnFullScrOption.HoverForecolor = System.Drawing.Color.Empty;
            this.btnFullScrOption.HoverImage = null;
            this.btnFullScrOption.LeftDisabledImage = null;
            this.btnFullScrOption.LeftDownImage = null;
            this.btnFullScrOption.LeftHoverImage = null;
            this.btnFullScrOption.LeftNormalImage = null;
            this.btnFullScrOption.Location = new System.Drawing.Point(99, 77);
            this.btnFullScrOption.Name = "btnFullScrOption";
            this.btnFullScrOption.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScrOption.NormalImage = global::FastScreenRecorder.Properties.Resources.drop_arrow;
            this.btnFullScrOption.ResizableButton = false;
            this.btnFullScrOption.RightDisabledImage = null;
            this.btnFullScrOption.RightDownImage = null;
            this.btnFullScrOption.RightHoverImage = null;
            this.btnFullScrOption.RightNormalImage = null;
            this.btnFullScrOption.Size = new System.Drawing.Size(12, 12);
            this.btnFullScrOption.TabIndex = 92;
            this.btnFullScrOption.TextHeight = 0F;
            this.btnFullScrOption.TextLeft = 0F;
            this.btnFullScrOption.TextTop = 0F;
            this.btnFullScrOption.TextWidth = 0F;
            this.btnFullScrOption.ThreePartImage = false;
            this.btnFullScrOption.UseColorTransition = false;
            this.btnFullScrOption.UseCompatibleTextRendering = true;
            this.btnFullScrOption.UseDefaultAppearance = false;
            this.btnFullScrOption.UseTextHeight = false;
            this.btnFullScrOption.UseTextLeft = false;
            this.btnFullScrOption.UseTextTop = false;
            this.btnFullScrOption.UseTextWidth = false;
            this.btnFullScrOption.UseVisualStyleBackColor = true;
            this.btnFullScrOption.WrapText = false;
            this.btnFullScrOption.Click += new System.EventHandler(this.btnFullScrOption_Click);
            // 
            // btnPresetResolution
            // 
            this.btnPresetResolution.ControlId = 0;
            this.btnPresetResolution.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresetResolution.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnPresetResolution.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnPresetResolution.DisabledFont = null;
            this.btnPresetResolution.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnPresetResolution.DisabledImage = global::FastScreenRecorder.Properties.Resources.drop_arrow_dis;
            this.btnPresetResolution.DownBackColor = System.Drawing.Color.Empty;
            this.btnPresetResolution.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnPresetResolution.DownFont = null;
            this.btnPresetResolution.DownForecolor = System.Drawing.Color.Empty;
            this.btnPresetResolution.DownImage = null;
            this.btnPresetResolution.HoverBackColor = System.Drawing.Color.Empty;
            this.btnPresetResolution.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnPresetResolution.HoverFont = null;
            this.btnPresetResolution.HoverForecolor = System.Drawing.Color.Empty;
            this.btnPresetResolution.HoverImage = null;
            this.btnPresetResolution.LeftDisabledImage = null;
            this.btnPresetResolution.LeftDownImage = null;
            this.btnPresetResolution.LeftHoverImage = null;
            this.btnPresetResolution.LeftNormalImage = null;
            this.btnPresetResolution.Location = new System.Drawing.Point(200, 77);
            this.btnPresetResolution.Name = "btnPresetResolution";
            this.btnPresetResolution.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnPresetResolution.NormalImage = global::FastScreenRecorder.Properties.Resources.drop_arrow;
            this.btnPresetResolution.ResizableButton = false;
            this.btnPresetResolution.RightDisabledImage = null;
            this.btnPresetResolution.RightDownImage = null;
            this.btnPresetResolution.RightHoverImage = null;
            this.btnPresetResolution.RightNormalImage = null;
            this.btnPresetResolution.Size = new System.Drawing.Size(12, 12);
            this.btnPresetResolution.TabIndex = 87;
            this.btnPresetResolution.TextHeight = 0F;
            this.btnPresetResolution.TextLeft = 0F;
            this.btnPresetResolution.TextTop = 0F;
            this.btnPresetResolution.TextWidth = 0F;
            this.btnPresetResolution.ThreePartImage = false;
            this.btnPresetResolution.UseColorTransition = false;
            this.btnPresetResolution.UseCompatibleTextRendering = true;
            this.btnPresetResolution.UseDefaultAppearance = false;
            this.btnPresetResolution.UseTextHeight = false;
            this.btnPresetResolution.UseTextLeft = false;
            this.btnPresetResolution.UseTextTop = false;
            this.btnPresetResolution.UseTextWidth = false;
            this.btnPresetResolution.UseVisualStyleBackColor = true;
            this.btnPresetResolution.WrapText = false;
            this.btnPresetResolution.Click += new System.EventHandler(this.btnPresetResolution_Click);
            // 
            // tmrRegister
            // 
            this.tmrRegister.Tick += new System.EventHandler(this.tmrRegister_Tick);
            // 
            // tmrFfmpeg
            // 
            this.tmrFfmpeg.Interval = 1000;
            this.tmrFfmpeg.Tick += new System.EventHandler(this.tmrFfmpeg_Tick);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // tmrMessage
            // 
            this.tmrMessage.Interval = 60000;
            this.tmrMessage.Tick += new System.EventHandler(this.tmrMessage_Tick);
            // 
            // mnuOptionsContextMenu
            // 
            this.mnuOptionsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettings,
            this.mnuCheckForUpdate,
            this.mnuRegister,
            this.toolStripSeparator2,
            this.mnuWebsite,
            this.mnuHelp,
            this.mnuAbout});
            this.mnuOptionsContextMenu.Name = "contextMenuStrip1";
            this.mnuOptionsContextMenu.ShowImageMargin = false;
            this.mnuOptionsContextMenu.Size = new System.Drawing.Size(144, 142);
            // 
            // mnuSettings
            // 
            this.mnuSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(143, 22);
            this.mnuSettings.Text = "Options";
            this.mnuSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuSettings.Click += new System.EventHandler(this.mnuSettings_Click);
            // 
            // mnuCheckForUpdate
            // 
            this.mnuCheckForUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuCheckForUpdate.Name = "mnuCheckForUpdate";
            this.mnuCheckForUpdate.Size = new System.Drawing.Size(143, 22);
            this.mnuCheckForUpdate.Text = "Check For Update";
            this.mnuCheckForUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuCheckForUpdate.Click += new System.EventHandler(this.mnuCheckForUpdate_Click);
            // 
            // mnuRegister
            // 
            this.mnuRegister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuRegister.Name = "mnuRegister";
            this.mnuRegister.Size = new System.Drawing.Size(143, 22);
            this.mnuRegister.Text = "Register";
            this.mnuRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuRegister.Click += new System.EventHandler(this.mnuRegister_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(140, 6);
            // 
            // mnuWebsite
            // 
            this.mnuWebsite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuWebsite.Name = "mnuWebsite";
            this.mnuWebsite.Size = new System.Drawing.Size(143, 22);
            this.mnuWebsite.Text = "Website";
            this.mnuWebsite.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuWebsite.Click += new System.EventHandler(this.mnuWebsite_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(143, 22);
            this.mnuHelp.Text = "Help";
            this.mnuHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(143, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tmrHide
            // 
            this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
            // 
            // tmrinitprocess
            // 
            this.tmrinitprocess.Tick += new System.EventHandler(this.tmrinitprocess_Tick);
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.ImageScalingSize = new System.Drawing.Size(22, 14);
            this.mnuLanguage.Name = "contextMenuStrip1";
            this.mnuLanguage.Size = new System.Drawing.Size(61, 4);
            // 
            // mnuWebcam
            // 
            this.mnuWebcam.Name = "mnuMic";
            this.mnuWebcam.ShowImageMargin = false;
            this.mnuWebcam.Size = new System.Drawing.Size(36, 4);
            // 
            // pnlScreenshots
            // 
            this.pnlScreenshots.Controls.Add(this.btnTemp2);
            this.pnlScreenshots.Controls.Add(this.button1);
            this.pnlScreenshots.Controls.Add(this.lblOpenFile);
            this.pnlScreenshots.Controls.Add(this.pictureBox4);
            this.pnlScreenshots.Controls.Add(this.btnOpenFolder);
            this.pnlScreenshots.Controls.Add(this.chkOpenFile);
            this.pnlScreenshots.Controls.Add(this.pictureBox3);
            this.pnlScreenshots.Controls.Add(this.label34);
            this.pnlScreenshots.Controls.Add(this.lblSelectRectangular);
            this.pnlScreenshots.Controls.Add(this.label31);
            this.pnlScreenshots.Controls.Add(this.label32);
            this.pnlScreenshots.Controls.Add(this.label27);
            this.pnlScreenshots.Controls.Add(this.label28);
            this.pnlScreenshots.Controls.Add(this.lblActiveWindow);
            this.pnlScreenshots.Controls.Add(this.lblSelectWindow);
            this.pnlScreenshots.Controls.Add(this.label25);
            this.pnlScreenshots.Controls.Add(this.label26);
            this.pnlScreenshots.Controls.Add(this.label24);
            this.pnlScreenshots.Controls.Add(this.label23);
            this.pnlScreenshots.Controls.Add(this.label22);
            this.pnlScreenshots.Controls.Add(this.lblWithoutTaskbar);
            this.pnlScreenshots.Controls.Add(this.lblScreenshotFull);
            this.pnlScreenshots.Controls.Add(this.panel5);
            this.pnlScreenshots.Controls.Add(this.panel4);
            this.pnlScreenshots.Controls.Add(this.label17);
            this.pnlScreenshots.Controls.Add(this.btnSelectRect);
            this.pnlScreenshots.Controls.Add(this.btnActiveWindow);
            this.pnlScreenshots.Controls.Add(this.btnWindow);
            this.pnlScreenshots.Controls.Add(this.btnFullScreenNoTaskbar);
            this.pnlScreenshots.Controls.Add(this.btnFullscreen);
            this.pnlScreenshots.Location = new System.Drawing.Point(2, 57);
            this.pnlScreenshots.Name = "pnlScreenshots";
            this.pnlScreenshots.Size = new System.Drawing.Size(807, 185);
            this.pnlScreenshots.TabIndex = 106;
            // 
            // btnTemp2
            // 
            this.btnTemp2.Location = new System.Drawing.Point(770, 140);
            this.btnTemp2.Name = "btnTemp2";
            this.btnTemp2.Size = new System.Drawing.Size(30, 23);
            this.btnTemp2.TabIndex = 122;
            this.btnTemp2.Text = "button2";
            this.btnTemp2.UseVisualStyleBackColor = true;
            this.btnTemp2.Visible = false;
            this.btnTemp2.Click += new System.EventHandler(this.btnTemp2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(691, 141);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 107;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.btnCaptureScrolling_Click);
            // 
            // lblOpenFile
            // 
            this.lblOpenFile.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenFile.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOpenFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblOpenFile.Location = new System.Drawing.Point(681, 49);
            this.lblOpenFile.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpenFile.Name = "lblOpenFile";
            this.lblOpenFile.Size = new System.Drawing.Size(113, 46);
            this.lblOpenFile.TabIndex = 121;
            this.lblOpenFile.Text = "Open Screenshot after capture";
            this.lblOpenFile.Click += new System.EventHandler(this.lblOpenFile_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Controls.Add(this.lblMisc);
            this.pictureBox4.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.pictureBox4.Location = new System.Drawing.Point(658, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(144, 22);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 120;
            this.pictureBox4.TabStop = false;
            // 
            // lblMisc
            // 
            this.lblMisc.BackColor = System.Drawing.Color.Transparent;
            this.lblMisc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMisc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblMisc.Location = new System.Drawing.Point(0, 3);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Size = new System.Drawing.Size(144, 15);
            this.lblMisc.TabIndex = 66;
            this.lblMisc.Text = "Misc";
            this.lblMisc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(37)))), ((int)(((byte)(45)))));
            this.btnOpenFolder.ControlId = 0;
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnOpenFolder.DisabledFont = null;
            this.btnOpenFolder.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DisabledImage = null;
            this.btnOpenFolder.DownBackColor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnOpenFolder.DownFont = null;
            this.btnOpenFolder.DownForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DownImage = null;
            this.btnOpenFolder.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOpenFolder.ForeColor = System.Drawing.Color.White;
            this.btnOpenFolder.HoverBackColor = System.Drawing.Color.Empty;
            this.btnOpenFolder.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnOpenFolder.HoverFont = null;
            this.btnOpenFolder.HoverForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.HoverImage = global::FastScreenRecorder.Properties.Resources.btn_folder_h;
            this.btnOpenFolder.LeftDisabledImage = null;
            this.btnOpenFolder.LeftDownImage = null;
            this.btnOpenFolder.LeftHoverImage = null;
            this.btnOpenFolder.LeftNormalImage = null;
            this.btnOpenFolder.Location = new System.Drawing.Point(666, 101);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnOpenFolder.NormalImage = global::FastScreenRecorder.Properties.Resources.btn_folder_n;
            this.btnOpenFolder.ResizableButton = false;
            this.btnOpenFolder.RightDisabledImage = null;
            this.btnOpenFolder.RightDownImage = null;
            this.btnOpenFolder.RightHoverImage = null;
            this.btnOpenFolder.RightNormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(132, 28);
            this.btnOpenFolder.TabIndex = 119;
            this.btnOpenFolder.Text = "Open Folder";
            this.btnOpenFolder.TextHeight = 0F;
            this.btnOpenFolder.TextLeft = 0F;
            this.btnOpenFolder.TextTop = 59F;
            this.btnOpenFolder.TextWidth = 0F;
            this.btnOpenFolder.ThreePartImage = false;
            this.btnOpenFolder.UseColorTransition = false;
            this.btnOpenFolder.UseCompatibleTextRendering = true;
            this.btnOpenFolder.UseDefaultAppearance = false;
            this.btnOpenFolder.UseTextHeight = false;
            this.btnOpenFolder.UseTextLeft = false;
            this.btnOpenFolder.UseTextTop = false;
            this.btnOpenFolder.UseTextWidth = false;
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.WrapText = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // chkOpenFile
            // 
            this.chkOpenFile.AutoSize = true;
            this.chkOpenFile.ForeColor = System.Drawing.Color.White;
            this.chkOpenFile.Location = new System.Drawing.Point(666, 51);
            this.chkOpenFile.Name = "chkOpenFile";
            this.chkOpenFile.Size = new System.Drawing.Size(15, 14);
            this.chkOpenFile.TabIndex = 118;
            this.chkOpenFile.UseVisualStyleBackColor = true;
            this.chkOpenFile.CheckedChanged += new System.EventHandler(this.chkOpenFile_CheckedChanged);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Controls.Add(this.lblCaptureCustom);
            this.pictureBox3.Image = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.pictureBox3.Location = new System.Drawing.Point(500, 10);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(157, 22);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 117;
            this.pictureBox3.TabStop = false;
            // 
            // lblCaptureCustom
            // 
            this.lblCaptureCustom.BackColor = System.Drawing.Color.Transparent;
            this.lblCaptureCustom.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCaptureCustom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblCaptureCustom.Location = new System.Drawing.Point(0, 3);
            this.lblCaptureCustom.Name = "lblCaptureCustom";
            this.lblCaptureCustom.Size = new System.Drawing.Size(157, 15);
            this.lblCaptureCustom.TabIndex = 66;
            this.lblCaptureCustom.Text = "Capture Custom";
            this.lblCaptureCustom.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label34.Location = new System.Drawing.Point(533, 156);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(94, 15);
            this.label34.TabIndex = 116;
            this.label34.Text = "Ctrl+PrtSc";
            this.label34.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSelectRectangular
            // 
            this.lblSelectRectangular.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectRectangular.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectRectangular.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblSelectRectangular.Location = new System.Drawing.Point(501, 50);
            this.lblSelectRectangular.Name = "lblSelectRectangular";
            this.lblSelectRectangular.Size = new System.Drawing.Size(153, 15);
            this.lblSelectRectangular.TabIndex = 115;
            this.lblSelectRectangular.Text = "Select Rectangular";
            this.lblSelectRectangular.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(658, 20);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(1, 145);
            this.label31.TabIndex = 114;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(657, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(1, 145);
            this.label32.TabIndex = 113;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label27.Location = new System.Drawing.Point(269, 156);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(94, 15);
            this.label27.TabIndex = 112;
            this.label27.Text = "Shift+PrtSc";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label28.Location = new System.Drawing.Point(384, 156);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(94, 15);
            this.label28.TabIndex = 111;
            this.label28.Text = "Alt+PrtSc";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblActiveWindow
            // 
            this.lblActiveWindow.BackColor = System.Drawing.Color.Transparent;
            this.lblActiveWindow.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblActiveWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblActiveWindow.Location = new System.Drawing.Point(384, 50);
            this.lblActiveWindow.Name = "lblActiveWindow";
            this.lblActiveWindow.Size = new System.Drawing.Size(99, 15);
            this.lblActiveWindow.TabIndex = 110;
            this.lblActiveWindow.Text = "Active Window";
            this.lblActiveWindow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSelectWindow
            // 
            this.lblSelectWindow.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectWindow.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblSelectWindow.Location = new System.Drawing.Point(253, 50);
            this.lblSelectWindow.Name = "lblSelectWindow";
            this.lblSelectWindow.Size = new System.Drawing.Size(122, 15);
            this.lblSelectWindow.TabIndex = 109;
            this.lblSelectWindow.Text = "Select Window";
            this.lblSelectWindow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(498, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(1, 145);
            this.label25.TabIndex = 108;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(497, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(1, 145);
            this.label26.TabIndex = 107;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(56)))), ((int)(((byte)(64)))));
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(247, 20);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(1, 145);
            this.label24.TabIndex = 106;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label23.Location = new System.Drawing.Point(129, 156);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(94, 15);
            this.label23.TabIndex = 105;
            this.label23.Text = "Ctrl+Alt+PrtSc";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.label22.Location = new System.Drawing.Point(14, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(94, 15);
            this.label22.TabIndex = 104;
            this.label22.Text = "PrtSc";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWithoutTaskbar
            // 
            this.lblWithoutTaskbar.BackColor = System.Drawing.Color.Transparent;
            this.lblWithoutTaskbar.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblWithoutTaskbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblWithoutTaskbar.Location = new System.Drawing.Point(120, 50);
            this.lblWithoutTaskbar.Name = "lblWithoutTaskbar";
            this.lblWithoutTaskbar.Size = new System.Drawing.Size(120, 15);
            this.lblWithoutTaskbar.TabIndex = 103;
            this.lblWithoutTaskbar.Text = "Without Taskbar";
            this.lblWithoutTaskbar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblScreenshotFull
            // 
            this.lblScreenshotFull.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenshotFull.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblScreenshotFull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblScreenshotFull.Location = new System.Drawing.Point(7, 50);
            this.lblScreenshotFull.Name = "lblScreenshotFull";
            this.lblScreenshotFull.Size = new System.Drawing.Size(108, 15);
            this.lblScreenshotFull.TabIndex = 102;
            this.lblScreenshotFull.Text = "Full Screen";
            this.lblScreenshotFull.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel5.Controls.Add(this.lblCaptureWindow);
            this.panel5.Location = new System.Drawing.Point(248, 10);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(250, 22);
            this.panel5.TabIndex = 100;
            // 
            // lblCaptureWindow
            // 
            this.lblCaptureWindow.BackColor = System.Drawing.Color.Transparent;
            this.lblCaptureWindow.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCaptureWindow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblCaptureWindow.Location = new System.Drawing.Point(0, 3);
            this.lblCaptureWindow.Name = "lblCaptureWindow";
            this.lblCaptureWindow.Size = new System.Drawing.Size(250, 15);
            this.lblCaptureWindow.TabIndex = 56;
            this.lblCaptureWindow.Text = "Capture Window";
            this.lblCaptureWindow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::FastScreenRecorder.Properties.Resources.heading_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel4.Controls.Add(this.lblCaptureFullScreen);
            this.panel4.Location = new System.Drawing.Point(3, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(243, 22);
            this.panel4.TabIndex = 99;
            // 
            // lblCaptureFullScreen
            // 
            this.lblCaptureFullScreen.BackColor = System.Drawing.Color.Transparent;
            this.lblCaptureFullScreen.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCaptureFullScreen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblCaptureFullScreen.Location = new System.Drawing.Point(0, 3);
            this.lblCaptureFullScreen.Name = "lblCaptureFullScreen";
            this.lblCaptureFullScreen.Size = new System.Drawing.Size(243, 15);
            this.lblCaptureFullScreen.TabIndex = 56;
            this.lblCaptureFullScreen.Text = "Capture Full Screen";
            this.lblCaptureFullScreen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(22)))), ((int)(((byte)(26)))));
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(246, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(1, 145);
            this.label17.TabIndex = 98;
            // 
            // btnSelectRect
            // 
            this.btnSelectRect.ControlId = 0;
            this.btnSelectRect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectRect.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnSelectRect.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnSelectRect.DisabledFont = null;
            this.btnSelectRect.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnSelectRect.DisabledImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_disable;
            this.btnSelectRect.DownBackColor = System.Drawing.Color.Empty;
            this.btnSelectRect.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnSelectRect.DownFont = null;
            this.btnSelectRect.DownForecolor = System.Drawing.Color.Empty;
            this.btnSelectRect.DownImage = null;
            this.btnSelectRect.HoverBackColor = System.Drawing.Color.Empty;
            this.btnSelectRect.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnSelectRect.HoverFont = null;
            this.btnSelectRect.HoverForecolor = System.Drawing.Color.Empty;
            this.btnSelectRect.HoverImage = null;
            this.btnSelectRect.LeftDisabledImage = null;
            this.btnSelectRect.LeftDownImage = null;
            this.btnSelectRect.LeftHoverImage = null;
            this.btnSelectRect.LeftNormalImage = null;
            this.btnSelectRect.Location = new System.Drawing.Point(544, 76);
            this.btnSelectRect.Name = "btnSelectRect";
            this.btnSelectRect.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnSelectRect.NormalImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_enable;
            this.btnSelectRect.ResizableButton = false;
            this.btnSelectRect.RightDisabledImage = null;
            this.btnSelectRect.RightDownImage = null;
            this.btnSelectRect.RightHoverImage = null;
            this.btnSelectRect.RightNormalImage = null;
            this.btnSelectRect.Size = new System.Drawing.Size(64, 64);
            this.btnSelectRect.TabIndex = 76;
            this.btnSelectRect.TextHeight = 0F;
            this.btnSelectRect.TextLeft = 0F;
            this.btnSelectRect.TextTop = 0F;
            this.btnSelectRect.TextWidth = 0F;
            this.btnSelectRect.ThreePartImage = false;
            this.btnSelectRect.UseColorTransition = false;
            this.btnSelectRect.UseCompatibleTextRendering = true;
            this.btnSelectRect.UseDefaultAppearance = false;
            this.btnSelectRect.UseTextHeight = false;
            this.btnSelectRect.UseTextLeft = false;
            this.btnSelectRect.UseTextTop = false;
            this.btnSelectRect.UseTextWidth = false;
            this.btnSelectRect.UseVisualStyleBackColor = true;
            this.btnSelectRect.WrapText = false;
            this.btnSelectRect.Click += new System.EventHandler(this.btnSelectRect_Click);
            // 
            // btnActiveWindow
            // 
            this.btnActiveWindow.ControlId = 0;
            this.btnActiveWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActiveWindow.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnActiveWindow.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnActiveWindow.DisabledFont = null;
            this.btnActiveWindow.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnActiveWindow.DisabledImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_disable;
            this.btnActiveWindow.DownBackColor = System.Drawing.Color.Empty;
            this.btnActiveWindow.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnActiveWindow.DownFont = null;
            this.btnActiveWindow.DownForecolor = System.Drawing.Color.Empty;
            this.btnActiveWindow.DownImage = null;
            this.btnActiveWindow.HoverBackColor = System.Drawing.Color.Empty;
            this.btnActiveWindow.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnActiveWindow.HoverFont = null;
            this.btnActiveWindow.HoverForecolor = System.Drawing.Color.Empty;
            this.btnActiveWindow.HoverImage = null;
            this.btnActiveWindow.LeftDisabledImage = null;
            this.btnActiveWindow.LeftDownImage = null;
            this.btnActiveWindow.LeftHoverImage = null;
            this.btnActiveWindow.LeftNormalImage = null;
            this.btnActiveWindow.Location = new System.Drawing.Point(397, 76);
            this.btnActiveWindow.Name = "btnActiveWindow";
            this.btnActiveWindow.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnActiveWindow.NormalImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_enable;
            this.btnActiveWindow.ResizableButton = false;
            this.btnActiveWindow.RightDisabledImage = null;
            this.btnActiveWindow.RightDownImage = null;
            this.btnActiveWindow.RightHoverImage = null;
            this.btnActiveWindow.RightNormalImage = null;
            this.btnActiveWindow.Size = new System.Drawing.Size(64, 64);
            this.btnActiveWindow.TabIndex = 75;
            this.btnActiveWindow.TextHeight = 0F;
            this.btnActiveWindow.TextLeft = 0F;
            this.btnActiveWindow.TextTop = 0F;
            this.btnActiveWindow.TextWidth = 0F;
            this.btnActiveWindow.ThreePartImage = false;
            this.btnActiveWindow.UseColorTransition = false;
            this.btnActiveWindow.UseCompatibleTextRendering = true;
            this.btnActiveWindow.UseDefaultAppearance = false;
            this.btnActiveWindow.UseTextHeight = false;
            this.btnActiveWindow.UseTextLeft = false;
            this.btnActiveWindow.UseTextTop = false;
            this.btnActiveWindow.UseTextWidth = false;
            this.btnActiveWindow.UseVisualStyleBackColor = true;
            this.btnActiveWindow.WrapText = false;
            this.btnActiveWindow.Click += new System.EventHandler(this.btnActiveWindow_Click);
            // 
            // btnWindow
            // 
            this.btnWindow.ControlId = 0;
            this.btnWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWindow.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnWindow.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnWindow.DisabledFont = null;
            this.btnWindow.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnWindow.DisabledImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_disable;
            this.btnWindow.DownBackColor = System.Drawing.Color.Empty;
            this.btnWindow.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnWindow.DownFont = null;
            this.btnWindow.DownForecolor = System.Drawing.Color.Empty;
            this.btnWindow.DownImage = null;
            this.btnWindow.HoverBackColor = System.Drawing.Color.Empty;
            this.btnWindow.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnWindow.HoverFont = null;
            this.btnWindow.HoverForecolor = System.Drawing.Color.Empty;
            this.btnWindow.HoverImage = null;
            this.btnWindow.LeftDisabledImage = null;
            this.btnWindow.LeftDownImage = null;
            this.btnWindow.LeftHoverImage = null;
            this.btnWindow.LeftNormalImage = null;
            this.btnWindow.Location = new System.Drawing.Point(279, 76);
            this.btnWindow.Name = "btnWindow";
            this.btnWindow.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnWindow.NormalImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_enable;
            this.btnWindow.ResizableButton = false;
            this.btnWindow.RightDisabledImage = null;
            this.btnWindow.RightDownImage = null;
            this.btnWindow.RightHoverImage = null;
            this.btnWindow.RightNormalImage = null;
            this.btnWindow.Size = new System.Drawing.Size(64, 64);
            this.btnWindow.TabIndex = 74;
            this.btnWindow.TextHeight = 0F;
            this.btnWindow.TextLeft = 0F;
            this.btnWindow.TextTop = 0F;
            this.btnWindow.TextWidth = 0F;
            this.btnWindow.ThreePartImage = false;
            this.btnWindow.UseColorTransition = false;
            this.btnWindow.UseCompatibleTextRendering = true;
            this.btnWindow.UseDefaultAppearance = false;
            this.btnWindow.UseTextHeight = false;
            this.btnWindow.UseTextLeft = false;
            this.btnWindow.UseTextTop = false;
            this.btnWindow.UseTextWidth = false;
            this.btnWindow.UseVisualStyleBackColor = true;
            this.btnWindow.WrapText = false;
            this.btnWindow.Click += new System.EventHandler(this.btnWindow_Click);
            // 
            // btnFullScreenNoTaskbar
            // 
            this.btnFullScreenNoTaskbar.ControlId = 0;
            this.btnFullScreenNoTaskbar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullScreenNoTaskbar.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScreenNoTaskbar.DisabledFont = null;
            this.btnFullScreenNoTaskbar.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.DisabledImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_disable;
            this.btnFullScreenNoTaskbar.DownBackColor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScreenNoTaskbar.DownFont = null;
            this.btnFullScreenNoTaskbar.DownForecolor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.DownImage = null;
            this.btnFullScreenNoTaskbar.HoverBackColor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScreenNoTaskbar.HoverFont = null;
            this.btnFullScreenNoTaskbar.HoverForecolor = System.Drawing.Color.Empty;
            this.btnFullScreenNoTaskbar.HoverImage = null;
            this.btnFullScreenNoTaskbar.LeftDisabledImage = null;
            this.btnFullScreenNoTaskbar.LeftDownImage = null;
            this.btnFullScreenNoTaskbar.LeftHoverImage = null;
            this.btnFullScreenNoTaskbar.LeftNormalImage = null;
            this.btnFullScreenNoTaskbar.Location = new System.Drawing.Point(143, 76);
            this.btnFullScreenNoTaskbar.Name = "btnFullScreenNoTaskbar";
            this.btnFullScreenNoTaskbar.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnFullScreenNoTaskbar.NormalImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_enable;
            this.btnFullScreenNoTaskbar.ResizableButton = false;
            this.btnFullScreenNoTaskbar.RightDisabledImage = null;
            this.btnFullScreenNoTaskbar.RightDownImage = null;
            this.btnFullScreenNoTaskbar.RightHoverImage = null;
            this.btnFullScreenNoTaskbar.RightNormalImage = null;
            this.btnFullScreenNoTaskbar.Size = new System.Drawing.Size(64, 64);
            this.btnFullScreenNoTaskbar.TabIndex = 73;
            this.btnFullScreenNoTaskbar.TextHeight = 0F;
            this.btnFullScreenNoTaskbar.TextLeft = 0F;
            this.btnFullScreenNoTaskbar.TextTop = 0F;
            this.btnFullScreenNoTaskbar.TextWidth = 0F;
            this.btnFullScreenNoTaskbar.ThreePartImage = false;
            this.btnFullScreenNoTaskbar.UseColorTransition = false;
            this.btnFullScreenNoTaskbar.UseCompatibleTextRendering = true;
            this.btnFullScreenNoTaskbar.UseDefaultAppearance = false;
            this.btnFullScreenNoTaskbar.UseTextHeight = false;
            this.btnFullScreenNoTaskbar.UseTextLeft = false;
            this.btnFullScreenNoTaskbar.UseTextTop = false;
            this.btnFullScreenNoTaskbar.UseTextWidth = false;
            this.btnFullScreenNoTaskbar.UseVisualStyleBackColor = true;
            this.btnFullScreenNoTaskbar.WrapText = false;
            this.btnFullScreenNoTaskbar.Click += new System.EventHandler(this.btnFullScreenNoTaskbar_Click);
            // 
            // btnFullscreen
            // 
            this.btnFullscreen.ControlId = 0;
            this.btnFullscreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullscreen.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnFullscreen.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnFullscreen.DisabledFont = null;
            this.btnFullscreen.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnFullscreen.DisabledImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_disable;
            this.btnFullscreen.DownBackColor = System.Drawing.Color.Empty;
            this.btnFullscreen.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnFullscreen.DownFont = null;
            this.btnFullscreen.DownForecolor = System.Drawing.Color.Empty;
            this.btnFullscreen.DownImage = null;
            this.btnFullscreen.HoverBackColor = System.Drawing.Color.Empty;
            this.btnFullscreen.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnFullscreen.HoverFont = null;
            this.btnFullscreen.HoverForecolor = System.Drawing.Color.Empty;
            this.btnFullscreen.HoverImage = null;
            this.btnFullscreen.LeftDisabledImage = null;
            this.btnFullscreen.LeftDownImage = null;
            this.btnFullscreen.LeftHoverImage = null;
            this.btnFullscreen.LeftNormalImage = null;
            this.btnFullscreen.Location = new System.Drawing.Point(29, 76);
            this.btnFullscreen.Name = "btnFullscreen";
            this.btnFullscreen.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnFullscreen.NormalImage = global::FastScreenRecorder.Properties.Resources.capture_icon_bg_enable;
            this.btnFullscreen.ResizableButton = false;
            this.btnFullscreen.RightDisabledImage = null;
            this.btnFullscreen.RightDownImage = null;
            this.btnFullscreen.RightHoverImage = null;
            this.btnFullscreen.RightNormalImage = null;
            this.btnFullscreen.Size = new System.Drawing.Size(64, 64);
            this.btnFullscreen.TabIndex = 72;
            this.btnFullscreen.TextHeight = 0F;
            this.btnFullscreen.TextLeft = 0F;
            this.btnFullscreen.TextTop = 0F;
            this.btnFullscreen.TextWidth = 0F;
            this.btnFullscreen.ThreePartImage = false;
            this.btnFullscreen.UseColorTransition = false;
            this.btnFullscreen.UseCompatibleTextRendering = true;
            this.btnFullscreen.UseDefaultAppearance = false;
            this.btnFullscreen.UseTextHeight = false;
            this.btnFullscreen.UseTextLeft = false;
            this.btnFullscreen.UseTextTop = false;
            this.btnFullscreen.UseTextWidth = false;
            this.btnFullscreen.UseVisualStyleBackColor = true;
            this.btnFullscreen.WrapText = false;
            this.btnFullscreen.Click += new System.EventHandler(this.btnFullscreen_Click);
            // 
            // tmrscrollingwindow
            // 
            this.tmrscrollingwindow.Interval = 1000;
            this.tmrscrollingwindow.Tick += new System.EventHandler(this.tmrscrollingwindow_Tick);
            // 
            // btnFlag
            // 
            this.btnFlag.BackColor = System.Drawing.Color.Black;
            this.btnFlag.ControlId = 0;
            this.btnFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFlag.DisabledBackColor = System.Drawing.Color.Empty;
            this.btnFlag.DisabledBorderSettings = CreateEmptyBorderSettings();
            this.btnFlag.DisabledFont = null;
            this.btnFlag.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnFlag.DisabledImage = null;
            this.btnFlag.DownBackColor = System.Drawing.Color.Empty;
            this.btnFlag.DownBorderSettings = CreateEmptyBorderSettings();
            this.btnFlag.DownFont = null;
            this.btnFlag.DownForecolor = System.Drawing.Color.Empty;
            this.btnFlag.DownImage = null;
            this.btnFlag.HoverBackColor = System.Drawing.Color.Empty;
            this.btnFlag.HoverBorderSettings = CreateEmptyBorderSettings();
            this.btnFlag.HoverFont = null;
            this.btnFlag.HoverForecolor = System.Drawing.Color.Empty;
            this.btnFlag.HoverImage = null;
            this.btnFlag.LeftDisabledImage = null;
            this.btnFlag.LeftDownImage = null;
            this.btnFlag.LeftHoverImage = null;
            this.btnFlag.LeftNormalImage = null;
            this.btnFlag.Location = new System.Drawing.Point(705, 6);
            this.btnFlag.Name = "btnFlag";
            this.btnFlag.NormalBorderSettings = CreateEmptyBorderSettings();
            this.btnFlag.NormalImage = null;
            this.btnFlag.ResizableButton = false;
            this.btnFlag.RightDisabledImage = null;
            this.btnFlag.RightDownImage = null;
            this.btnFlag.RightHoverImage = null;
            this.btnFlag.RightNormalImage = null;
            this.btnFlag.Size = new System.Drawing.Size(44, 18);
            this.btnFlag.TabIndex = 105;
            this.btnFlag.TextHeight = 0F;
            this.btnFlag.TextLeft = 0F;
            this.btnFlag.TextTop = 0F;
            this.btnFlag.TextWidth = 0F;
            this.btnFlag.ThreePartImage = false;
            this.btnFlag.UseColorTransition = false;
            this.btnFlag.UseCompatibleTextRendering = true;
            this.btnFlag.UseDefaultAppearance = false;
            this.btnFlag.UseTextHeight = false;
            this.btnFlag.UseTextLeft = false;
            this.btnFlag.UseTextTop = false;
            this.btnFlag.UseTextWidth = false;
            this.btnFlag.UseVisualStyleBackColor = false;
            this.btnFlag.WrapText = false;
            this.btnFlag.Click += new System.EventHandler(this.btnFlag_Click);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.ClientSize = new System.Drawing.Size(812, 252);
            this.Controls.Add(this.pnlVideo);
            this.Controls.Add(this.btnFlag);
            this.Controls.Add(this.pnlTabs);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.comboBoxChannels);
            this.Controls.Add(this.comboBoxSampleRate);
            this.Controls.Add(this.groupBoxRecordingApi);
            this.Controls.Add(this.pnlScreenshots);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fast Screen Recorder";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picActionHeading)).EndInit();
            this.picActionHeading.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlRes.ResumeLayout(false);
            this.pnlRes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtWidth)).EndInit();
            this.pnlTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nTxtMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTxtHr)).EndInit();
            this.pnlTabs.ResumeLayout(false);
            this.pnlVideo.ResumeLayout(false);
            this.pnlMic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMicHeading)).EndInit();
            this.picMicHeading.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWebcam)).EndInit();
            this.pnlWebcam.ResumeLayout(false);
            this.pnlStopAfter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStopafter)).EndInit();
            this.picStopafter.ResumeLayout(false);
            this.pnlSelectAreaHeading.ResumeLayout(false);
            this.pnlSpeaker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSpeakerHeading)).EndInit();
            this.picSpeakerHeading.ResumeLayout(false);
            this.mnuOptionsContextMenu.ResumeLayout(false);
            this.pnlScreenshots.ResumeLayout(false);
            this.pnlScreenshots.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pictureBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pictureBox3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private static BorderSettings CreateEmptyBorderSettings()
        {
            BorderSettings borderSettings = new BorderSettings();
            borderSettings.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings.BottomBorderWidth = 0;
            borderSettings.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings.LeftBorderWidth = 0;
            borderSettings.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings.RightBorderWidth = 0;
            borderSettings.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings.TopBorderWidth = 0;
            return borderSettings;
        }

        private static TabButton3State.InnerButton CreateHiddenCloseButton()
        {
            TabButton3State.InnerButton innerButton = new TabButton3State.InnerButton();
            innerButton.Bounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            innerButton.ButtonState = eButtonState.Normal;
            innerButton.DownImage = null;
            innerButton.HoverImage = null;
            innerButton.NormalImage = null;
            innerButton.ShowButton = false;
            innerButton.ToolTipText = "";
            return innerButton;
        }
    }
}
