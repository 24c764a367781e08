/*
 * Shows the end-of-recording window. It asks the main form to stop and save the recording, shows
 * progress while that runs, then offers to open the folder, play the file, record again or convert
 * the file to another container. Load hooks two main-form events and starts a one-shot timer whose
 * tick calls StopSaveRecording on a background thread; CombineProcessProgress feeds the progress
 * bar, and RecordingStopped swaps the saving panel for the saved or error panel and enables the
 * action buttons. Conversion runs ffmpeg twice on a BackgroundWorker: first to read the input's
 * Duration line, then to convert, turning the time= values on stderr into a percentage. State is
 * shared through static Program fields such as sCurrentVideoFileName and bAudioOnly, and a nested
 * static class opens Explorer with a given file selected through shell ID-list calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

namespace FastScreenRecorder
{
    /// <summary>
    /// Borderless window (FormBorderStyle None), so dragging, minimizing and closing are done by
    /// its own header handlers; the saving and saved panels share one spot and only one of them is
    /// visible at a time.
    /// </summary>
    public class frmFinish : Form
    {
        #region Variables

        /// <summary>
        /// Lets ShowProgress re-enter itself through Invoke when it is called from a process or
        /// event thread.
        /// </summary>
        delegate void delShowProgress(double nProgress);
        /// <summary>
        /// Id of the last ffmpeg process started by CombineFile; it is only written into
        /// sTempLogData.
        /// </summary>
        private int nVideoRecordProcessId = -1;
        /// <summary>
        /// Filled by the stderr handler while bGetDuration is set; DoWork clears it before the
        /// probe run and reads TotalSeconds after it, so it stays zero if no Duration line matched.
        /// </summary>
        private TimeSpan m_VideoDuration = TimeSpan.Zero;
        /// <summary>
        /// Timestamped copy of every stderr line of the current ffmpeg run; CombineFile empties it
        /// at the start of each run, so it only ever holds the latest run.
        /// </summary>
        private string sTempLogData = string.Empty;

        #endregion



        #region Constructors

        public frmFinish()
        {
            InitializeComponent();
        }

        #endregion
        #region Form Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private Button3State btnClose;
        private Button3State btnMinimize;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Shown while saving or converting; it overlaps pnlSaved almost exactly, and every place
        /// that changes one of the two panels sets the other one opposite.
        /// </summary>
        private System.Windows.Forms.Panel pnlSaving;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.Label lblVideoSaving;
        /// <summary>
        /// Holds the file name row and the success and error panels; it starts hidden and appears
        /// once saving or a conversion ends.
        /// </summary>
        private System.Windows.Forms.Panel pnlSaved;
        /// <summary>
        /// Its Enabled state doubles as the "saving finished" flag that btnClose_Click tests before
        /// leaving this form.
        /// </summary>
        private Button3State btnOpenFolder;
        private Button3State btnPlayVideo;
        private Button3State btnRecordMore;
        /// <summary>
        /// One-shot trigger for stopping the recording: Load enables it and its own first tick
        /// disables it again. No interval is set, so the WinForms default of 100 ms applies.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Uses the default 0 to 100 range; every caller of ShowProgress caps its value at 99, so
        /// the bar never fills before the panels are swapped.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.PictureBox picHeaderLogo;
        private System.Windows.Forms.Panel pnlConvert;
        private Button3State btnConvert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.PictureBox picConvertIcon;
        private System.Windows.Forms.Label lblFileNameValue;
        private System.Windows.Forms.Label lblFileNameheading;
        private System.Windows.Forms.Panel pnlSuccess;
        private System.Windows.Forms.Label lblSaved;
        private System.Windows.Forms.PictureBox picSaved;
        /// <summary>
        /// Sits on top of pnlSuccess in the same area; RecordingStopped shows exactly one of the
        /// two.
        /// </summary>
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOpenLocation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSaved2;
        private System.Windows.Forms.Label lblRegStatus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The main form outlives this one, so its events let go of this form.
                Program.oMainForm.RecordingStopped -= oMainForm_RecordingStopped;
                Program.oMainForm.CombineProcessProgress -= oMainForm_CombineProcessProgress;
                // Dispose releases the Process object's resources; it does not end the ffmpeg
                // process itself.
                if (oVideoRecordProcess != null)
                {
                    oVideoRecordProcess.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a 625 by 202 client area framed by four one-pixel labels, a black
        /// header at the top, the saving and saved panels at nearly the same spot below it, and the
        /// convert box plus three 122 by 89 action buttons along the bottom. The three action
        /// buttons start disabled and pnlSaved and pnlError start hidden, which is the state the
        /// code expects until RecordingStopped runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BorderSettings borderSettings1 = new BorderSettings();
            BorderSettings borderSettings2 = new BorderSettings();
            BorderSettings borderSettings3 = new BorderSettings();
            BorderSettings borderSettings4 = new BorderSettings();
            BorderSettings borderSettings5 = new BorderSettings();
            BorderSettings borderSettings6 = new BorderSettings();
            BorderSettings borderSettings7 = new BorderSettings();
            BorderSettings borderSettings8 = new BorderSettings();
            BorderSettings borderSettings9 = new BorderSettings();
            BorderSettings borderSettings10 = new BorderSettings();
            BorderSettings borderSettings11 = new BorderSettings();
            BorderSettings borderSettings12 = new BorderSettings();
            BorderSettings borderSettings13 = new BorderSettings();
            BorderSettings borderSettings14 = new BorderSettings();
            BorderSettings borderSettings15 = new BorderSettings();
            BorderSettings borderSettings16 = new BorderSettings();
            BorderSettings borderSettings17 = new BorderSettings();
            BorderSettings borderSettings18 = new BorderSettings();
            BorderSettings borderSettings19 = new BorderSettings();
            BorderSettings borderSettings20 = new BorderSettings();
            BorderSettings borderSettings21 = new BorderSettings();
            BorderSettings borderSettings22 = new BorderSettings();
            BorderSettings borderSettings23 = new BorderSettings();
            BorderSettings borderSettings24 = new BorderSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFinish));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblRegStatus = new System.Windows.Forms.Label();
            this.picHeaderLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.pnlSaving = new System.Windows.Forms.Panel();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblVideoSaving = new System.Windows.Forms.Label();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.pnlSaved = new System.Windows.Forms.Panel();
            this.pnlSuccess = new System.Windows.Forms.Panel();
            this.lblSaved2 = new System.Windows.Forms.Label();
            this.lblSaved = new System.Windows.Forms.Label();
            this.picSaved = new System.Windows.Forms.PictureBox();
            this.lblFileNameValue = new System.Windows.Forms.Label();
            this.lblFileNameheading = new System.Windows.Forms.Label();
            this.pnlError = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOpenLocation = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.picError = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlConvert = new System.Windows.Forms.Panel();
            this.picConvertIcon = new System.Windows.Forms.PictureBox();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConvert = new Button3State();
            this.btnRecordMore = new Button3State();
            this.btnPlayVideo = new Button3State();
            this.btnOpenFolder = new Button3State();
            this.btnClose = new Button3State();
            this.btnMinimize = new Button3State();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlSaving.SuspendLayout();
            this.pnlSaved.SuspendLayout();
            this.pnlSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSaved)).BeginInit();
            this.pnlError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            this.pnlConvert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Black;
            this.pnlHeader.Controls.Add(this.lblRegStatus);
            this.pnlHeader.Controls.Add(this.picHeaderLogo);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Location = new System.Drawing.Point(1, 1);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(623, 27);
            this.pnlHeader.TabIndex = 60;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // lblRegStatus
            // 
            this.lblRegStatus.AutoSize = true;
            this.lblRegStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblRegStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegStatus.ForeColor = System.Drawing.Color.FromArgb(208, 208, 208);
            this.lblRegStatus.Location = new System.Drawing.Point(90, 8);
            this.lblRegStatus.Name = "lblRegStatus";
            this.lblRegStatus.Size = new System.Drawing.Size(0, 15);
            this.lblRegStatus.TabIndex = 95;
            this.lblRegStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // picHeaderLogo
            // 
            this.picHeaderLogo.Image = Properties.Resources.fsr_header_icon;
            this.picHeaderLogo.Location = new System.Drawing.Point(9, 1);
            this.picHeaderLogo.Name = "picHeaderLogo";
            this.picHeaderLogo.Size = new System.Drawing.Size(26, 26);
            this.picHeaderLogo.TabIndex = 92;
            this.picHeaderLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(74, 185, 254);
            this.lblTitle.Location = new System.Drawing.Point(38, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Finish";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnMinimize);
            this.panel1.Location = new System.Drawing.Point(579, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 15);
            this.panel1.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(0, 201);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(625, 1);
            this.label23.TabIndex = 56;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(61, 61, 61);
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(625, 1);
            this.label2.TabIndex = 59;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(1, 202);
            this.label26.TabIndex = 58;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label24.Location = new System.Drawing.Point(624, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(1, 202);
            this.label24.TabIndex = 57;
            // 
            // pnlSaving
            // 
            this.pnlSaving.Controls.Add(this.pbProgress);
            this.pnlSaving.Controls.Add(this.lblVideoSaving);
            this.pnlSaving.Controls.Add(this.lblPleaseWait);
            this.pnlSaving.Location = new System.Drawing.Point(6, 30);
            this.pnlSaving.Name = "pnlSaving";
            this.pnlSaving.Size = new System.Drawing.Size(606, 66);
            this.pnlSaving.TabIndex = 61;
            // 
            // pbProgress
            // 
            this.pbProgress.BackColor = System.Drawing.Color.White;
            this.pbProgress.Location = new System.Drawing.Point(115, 9);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(166, 18);
            this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbProgress.TabIndex = 3;
            // 
            // lblVideoSaving
            // 
            this.lblVideoSaving.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoSaving.ForeColor = System.Drawing.Color.FromArgb(227, 36, 73);
            this.lblVideoSaving.Location = new System.Drawing.Point(292, 8);
            this.lblVideoSaving.Name = "lblVideoSaving";
            this.lblVideoSaving.Size = new System.Drawing.Size(303, 31);
            this.lblVideoSaving.TabIndex = 2;
            this.lblVideoSaving.Text = "Recorded Video is Saving";
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.ForeColor = System.Drawing.Color.White;
            this.lblPleaseWait.Location = new System.Drawing.Point(4, 10);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(79, 15);
            this.lblPleaseWait.TabIndex = 0;
            this.lblPleaseWait.Text = "Please Wait ...";
            // 
            // pnlSaved
            // 
            this.pnlSaved.Controls.Add(this.pnlSuccess);
            this.pnlSaved.Controls.Add(this.lblFileNameValue);
            this.pnlSaved.Controls.Add(this.lblFileNameheading);
            this.pnlSaved.Controls.Add(this.pnlError);
            this.pnlSaved.Location = new System.Drawing.Point(6, 32);
            this.pnlSaved.Name = "pnlSaved";
            this.pnlSaved.Size = new System.Drawing.Size(606, 66);
            this.pnlSaved.TabIndex = 62;
            this.pnlSaved.Visible = false;
            // 
            // pnlSuccess
            // 
            this.pnlSuccess.Controls.Add(this.lblSaved2);
            this.pnlSuccess.Controls.Add(this.lblSaved);
            this.pnlSuccess.Controls.Add(this.picSaved);
            this.pnlSuccess.Location = new System.Drawing.Point(2, 0);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Size = new System.Drawing.Size(602, 39);
            this.pnlSuccess.TabIndex = 70;
            // 
            // lblSaved2
            // 
            this.lblSaved2.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.lblSaved2.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSaved2.ForeColor = System.Drawing.Color.FromArgb(14, 190, 141);
            this.lblSaved2.Location = new System.Drawing.Point(50, 19);
            this.lblSaved2.Margin = new System.Windows.Forms.Padding(0);
            this.lblSaved2.Name = "lblSaved2";
            this.lblSaved2.Size = new System.Drawing.Size(544, 19);
            this.lblSaved2.TabIndex = 5;
            this.lblSaved2.Text = "Recorded Video is Saved! Recorded Video is Saved! Recorded Video is Saved! Recorded Video is Saved! Recorded Video is Saved! Recorded Video is Saved! Recorded Video is Saved!";
            // 
            // lblSaved
            // 
            this.lblSaved.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.lblSaved.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSaved.ForeColor = System.Drawing.Color.FromArgb(14, 190, 141);
            this.lblSaved.Location = new System.Drawing.Point(50, -1);
            this.lblSaved.Margin = new System.Windows.Forms.Padding(0);
            this.lblSaved.Name = "lblSaved";
            this.lblSaved.Size = new System.Drawing.Size(544, 19);
            this.lblSaved.TabIndex = 4;
            this.lblSaved.Text = "Recorded Video is Saved!";
            // 
            // picSaved
            // 
            this.picSaved.Image = Properties.Resources.Finish_tick;
            this.picSaved.Location = new System.Drawing.Point(8, 0);
            this.picSaved.Name = "picSaved";
            this.picSaved.Size = new System.Drawing.Size(35, 35);
            this.picSaved.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSaved.TabIndex = 3;
            this.picSaved.TabStop = false;
            // 
            // lblFileNameValue
            // 
            this.lblFileNameValue.AutoSize = true;
            this.lblFileNameValue.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.lblFileNameValue.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileNameValue.ForeColor = System.Drawing.Color.White;
            this.lblFileNameValue.Location = new System.Drawing.Point(81, 45);
            this.lblFileNameValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblFileNameValue.Name = "lblFileNameValue";
            this.lblFileNameValue.Size = new System.Drawing.Size(83, 15);
            this.lblFileNameValue.TabIndex = 69;
            this.lblFileNameValue.Text = "Recorded.mkv";
            // 
            // lblFileNameheading
            // 
            this.lblFileNameheading.AutoSize = true;
            this.lblFileNameheading.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.lblFileNameheading.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileNameheading.ForeColor = System.Drawing.Color.White;
            this.lblFileNameheading.Location = new System.Drawing.Point(9, 45);
            this.lblFileNameheading.Margin = new System.Windows.Forms.Padding(0);
            this.lblFileNameheading.Name = "lblFileNameheading";
            this.lblFileNameheading.Size = new System.Drawing.Size(66, 15);
            this.lblFileNameheading.TabIndex = 68;
            this.lblFileNameheading.Text = "File Name :";
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.label4);
            this.pnlError.Controls.Add(this.btnOpenLocation);
            this.pnlError.Controls.Add(this.label3);
            this.pnlError.Controls.Add(this.picError);
            this.pnlError.Location = new System.Drawing.Point(0, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(602, 47);
            this.pnlError.TabIndex = 71;
            this.pnlError.Visible = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.label4.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(255, 113, 37);
            this.label4.Location = new System.Drawing.Point(50, 22);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(390, 21);
            this.label4.TabIndex = 8;
            this.label4.Text = "Email \"ErrorLog.txt\" file to Support team.";
            // 
            // btnOpenLocation
            // 
            this.btnOpenLocation.Location = new System.Drawing.Point(446, 21);
            this.btnOpenLocation.Name = "btnOpenLocation";
            this.btnOpenLocation.Size = new System.Drawing.Size(153, 26);
            this.btnOpenLocation.TabIndex = 7;
            this.btnOpenLocation.Text = "Open Log file Location";
            this.btnOpenLocation.UseVisualStyleBackColor = true;
            this.btnOpenLocation.Click += new System.EventHandler(this.btnOpenLocation_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.label3.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(255, 113, 37);
            this.label3.Location = new System.Drawing.Point(50, -1);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(543, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "Unexpected Error Occured.";
            // 
            // picError
            // 
            this.picError.Image = Properties.Resources.alert_icon;
            this.picError.Location = new System.Drawing.Point(8, 0);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(35, 35);
            this.picError.TabIndex = 4;
            this.picError.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlConvert
            // 
            this.pnlConvert.BackgroundImage = Properties.Resources.convert_bg_n;
            this.pnlConvert.Controls.Add(this.picConvertIcon);
            this.pnlConvert.Controls.Add(this.cmbFormat);
            this.pnlConvert.Controls.Add(this.label1);
            this.pnlConvert.Controls.Add(this.btnConvert);
            this.pnlConvert.Location = new System.Drawing.Point(13, 100);
            this.pnlConvert.Name = "pnlConvert";
            this.pnlConvert.Size = new System.Drawing.Size(202, 89);
            this.pnlConvert.TabIndex = 66;
            // 
            // picConvertIcon
            // 
            this.picConvertIcon.BackColor = System.Drawing.Color.Transparent;
            this.picConvertIcon.Image = Properties.Resources.convert_icon;
            this.picConvertIcon.Location = new System.Drawing.Point(9, 23);
            this.picConvertIcon.Name = "picConvertIcon";
            this.picConvertIcon.Size = new System.Drawing.Size(42, 42);
            this.picConvertIcon.TabIndex = 131;
            this.picConvertIcon.TabStop = false;
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(62, 43);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(66, 23);
            this.cmbFormat.TabIndex = 130;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(57, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 76;
            this.label1.Text = "Convert video in";
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.FromArgb(210, 231, 252);
            this.btnConvert.ControlId = 0;
            this.btnConvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConvert.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderWidth = 0;
            borderSettings1.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings1.LeftBorderWidth = 0;
            borderSettings1.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings1.RightBorderWidth = 0;
            borderSettings1.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings1.TopBorderWidth = 0;
            this.btnConvert.DisabledBorderSettings = borderSettings1;
            this.btnConvert.DisabledFont = null;
            this.btnConvert.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnConvert.DisabledImage = Properties.Resources.ok_btn_disable;
            this.btnConvert.DownBackColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderWidth = 0;
            borderSettings2.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings2.LeftBorderWidth = 0;
            borderSettings2.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings2.RightBorderWidth = 0;
            borderSettings2.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings2.TopBorderWidth = 0;
            this.btnConvert.DownBorderSettings = borderSettings2;
            this.btnConvert.DownFont = null;
            this.btnConvert.DownForecolor = System.Drawing.Color.Empty;
            this.btnConvert.DownImage = null;
            this.btnConvert.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnConvert.ForeColor = System.Drawing.Color.White;
            this.btnConvert.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderWidth = 0;
            borderSettings3.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings3.LeftBorderWidth = 0;
            borderSettings3.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings3.RightBorderWidth = 0;
            borderSettings3.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings3.TopBorderWidth = 0;
            this.btnConvert.HoverBorderSettings = borderSettings3;
            this.btnConvert.HoverFont = null;
            this.btnConvert.HoverForecolor = System.Drawing.Color.Empty;
            this.btnConvert.HoverImage = Properties.Resources.ok_btn_h;
            this.btnConvert.LeftDisabledImage = null;
            this.btnConvert.LeftDownImage = null;
            this.btnConvert.LeftHoverImage = null;
            this.btnConvert.LeftNormalImage = null;
            this.btnConvert.Location = new System.Drawing.Point(134, 44);
            this.btnConvert.Name = "btnConvert";
            borderSettings4.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings4.BottomBorderWidth = 0;
            borderSettings4.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings4.LeftBorderWidth = 0;
            borderSettings4.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings4.RightBorderWidth = 0;
            borderSettings4.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings4.TopBorderWidth = 0;
            this.btnConvert.NormalBorderSettings = borderSettings4;
            this.btnConvert.NormalImage = Properties.Resources.ok_btn_n;
            this.btnConvert.ResizableButton = false;
            this.btnConvert.RightDisabledImage = null;
            this.btnConvert.RightDownImage = null;
            this.btnConvert.RightHoverImage = null;
            this.btnConvert.RightNormalImage = null;
            this.btnConvert.Size = new System.Drawing.Size(58, 21);
            this.btnConvert.TabIndex = 75;
            this.btnConvert.Text = "OK";
            this.btnConvert.TextHeight = 0F;
            this.btnConvert.TextLeft = 0F;
            this.btnConvert.TextTop = 0F;
            this.btnConvert.TextWidth = 0F;
            this.btnConvert.ThreePartImage = false;
            this.btnConvert.UseColorTransition = false;
            this.btnConvert.UseCompatibleTextRendering = true;
            this.btnConvert.UseDefaultAppearance = false;
            this.btnConvert.UseTextHeight = false;
            this.btnConvert.UseTextLeft = false;
            this.btnConvert.UseTextTop = false;
            this.btnConvert.UseTextWidth = false;
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.WrapText = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnRecordMore
            // 
            this.btnRecordMore.ControlId = 0;
            this.btnRecordMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecordMore.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings5.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings5.BottomBorderWidth = 0;
            borderSettings5.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings5.LeftBorderWidth = 0;
            borderSettings5.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings5.RightBorderWidth = 0;
            borderSettings5.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings5.TopBorderWidth = 0;
            this.btnRecordMore.DisabledBorderSettings = borderSettings5;
            this.btnRecordMore.DisabledFont = null;
            this.btnRecordMore.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnRecordMore.DisabledImage = Properties.Resources.openFolder_btn_disable;
            this.btnRecordMore.DownBackColor = System.Drawing.Color.Empty;
            borderSettings6.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings6.BottomBorderWidth = 0;
            borderSettings6.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings6.LeftBorderWidth = 0;
            borderSettings6.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings6.RightBorderWidth = 0;
            borderSettings6.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings6.TopBorderWidth = 0;
            this.btnRecordMore.DownBorderSettings = borderSettings6;
            this.btnRecordMore.DownFont = null;
            this.btnRecordMore.DownForecolor = System.Drawing.Color.Empty;
            this.btnRecordMore.DownImage = Properties.Resources.recVideo_btn_active;
            this.btnRecordMore.Enabled = false;
            this.btnRecordMore.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings7.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings7.BottomBorderWidth = 0;
            borderSettings7.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings7.LeftBorderWidth = 0;
            borderSettings7.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings7.RightBorderWidth = 0;
            borderSettings7.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings7.TopBorderWidth = 0;
            this.btnRecordMore.HoverBorderSettings = borderSettings7;
            this.btnRecordMore.HoverFont = null;
            this.btnRecordMore.HoverForecolor = System.Drawing.Color.Empty;
            this.btnRecordMore.HoverImage = Properties.Resources.recVideo_btn_active;
            this.btnRecordMore.LeftDisabledImage = null;
            this.btnRecordMore.LeftDownImage = null;
            this.btnRecordMore.LeftHoverImage = null;
            this.btnRecordMore.LeftNormalImage = null;
            this.btnRecordMore.Location = new System.Drawing.Point(490, 100);
            this.btnRecordMore.Name = "btnRecordMore";
            borderSettings8.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings8.BottomBorderWidth = 0;
            borderSettings8.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings8.LeftBorderWidth = 0;
            borderSettings8.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings8.RightBorderWidth = 0;
            borderSettings8.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings8.TopBorderWidth = 0;
            this.btnRecordMore.NormalBorderSettings = borderSettings8;
            this.btnRecordMore.NormalImage = Properties.Resources.recVideo_btn_n;
            this.btnRecordMore.ResizableButton = false;
            this.btnRecordMore.RightDisabledImage = null;
            this.btnRecordMore.RightDownImage = null;
            this.btnRecordMore.RightHoverImage = null;
            this.btnRecordMore.RightNormalImage = null;
            this.btnRecordMore.Size = new System.Drawing.Size(122, 89);
            this.btnRecordMore.TabIndex = 65;
            this.btnRecordMore.Text = "Record More";
            this.btnRecordMore.TextHeight = 0F;
            this.btnRecordMore.TextLeft = 0F;
            this.btnRecordMore.TextTop = 59F;
            this.btnRecordMore.TextWidth = 0F;
            this.btnRecordMore.ThreePartImage = false;
            this.btnRecordMore.UseColorTransition = false;
            this.btnRecordMore.UseCompatibleTextRendering = true;
            this.btnRecordMore.UseDefaultAppearance = false;
            this.btnRecordMore.UseTextHeight = false;
            this.btnRecordMore.UseTextLeft = false;
            this.btnRecordMore.UseTextTop = true;
            this.btnRecordMore.UseTextWidth = false;
            this.btnRecordMore.UseVisualStyleBackColor = true;
            this.btnRecordMore.WrapText = false;
            this.btnRecordMore.Click += new System.EventHandler(this.btnRecordMore_Click);
            // 
            // btnPlayVideo
            // 
            this.btnPlayVideo.ControlId = 0;
            this.btnPlayVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlayVideo.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings9.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings9.BottomBorderWidth = 0;
            borderSettings9.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings9.LeftBorderWidth = 0;
            borderSettings9.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings9.RightBorderWidth = 0;
            borderSettings9.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings9.TopBorderWidth = 0;
            this.btnPlayVideo.DisabledBorderSettings = borderSettings9;
            this.btnPlayVideo.DisabledFont = null;
            this.btnPlayVideo.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnPlayVideo.DisabledImage = Properties.Resources.openFolder_btn_disable;
            this.btnPlayVideo.DownBackColor = System.Drawing.Color.Empty;
            borderSettings10.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings10.BottomBorderWidth = 0;
            borderSettings10.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings10.LeftBorderWidth = 0;
            borderSettings10.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings10.RightBorderWidth = 0;
            borderSettings10.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings10.TopBorderWidth = 0;
            this.btnPlayVideo.DownBorderSettings = borderSettings10;
            this.btnPlayVideo.DownFont = null;
            this.btnPlayVideo.DownForecolor = System.Drawing.Color.Empty;
            this.btnPlayVideo.DownImage = Properties.Resources.playVideo_btn_active;
            this.btnPlayVideo.Enabled = false;
            this.btnPlayVideo.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings11.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings11.BottomBorderWidth = 0;
            borderSettings11.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings11.LeftBorderWidth = 0;
            borderSettings11.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings11.RightBorderWidth = 0;
            borderSettings11.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings11.TopBorderWidth = 0;
            this.btnPlayVideo.HoverBorderSettings = borderSettings11;
            this.btnPlayVideo.HoverFont = null;
            this.btnPlayVideo.HoverForecolor = System.Drawing.Color.Empty;
            this.btnPlayVideo.HoverImage = Properties.Resources.playVideo_btn_active;
            this.btnPlayVideo.LeftDisabledImage = null;
            this.btnPlayVideo.LeftDownImage = null;
            this.btnPlayVideo.LeftHoverImage = null;
            this.btnPlayVideo.LeftNormalImage = null;
            this.btnPlayVideo.Location = new System.Drawing.Point(358, 100);
            this.btnPlayVideo.Name = "btnPlayVideo";
            borderSettings12.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings12.BottomBorderWidth = 0;
            borderSettings12.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings12.LeftBorderWidth = 0;
            borderSettings12.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings12.RightBorderWidth = 0;
            borderSettings12.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings12.TopBorderWidth = 0;
            this.btnPlayVideo.NormalBorderSettings = borderSettings12;
            this.btnPlayVideo.NormalImage = Properties.Resources.playVideo_btn_n;
            this.btnPlayVideo.ResizableButton = false;
            this.btnPlayVideo.RightDisabledImage = null;
            this.btnPlayVideo.RightDownImage = null;
            this.btnPlayVideo.RightHoverImage = null;
            this.btnPlayVideo.RightNormalImage = null;
            this.btnPlayVideo.Size = new System.Drawing.Size(122, 89);
            this.btnPlayVideo.TabIndex = 64;
            this.btnPlayVideo.Text = "Play Video";
            this.btnPlayVideo.TextHeight = 0F;
            this.btnPlayVideo.TextLeft = 0F;
            this.btnPlayVideo.TextTop = 59F;
            this.btnPlayVideo.TextWidth = 0F;
            this.btnPlayVideo.ThreePartImage = false;
            this.btnPlayVideo.UseColorTransition = false;
            this.btnPlayVideo.UseCompatibleTextRendering = true;
            this.btnPlayVideo.UseDefaultAppearance = false;
            this.btnPlayVideo.UseTextHeight = false;
            this.btnPlayVideo.UseTextLeft = false;
            this.btnPlayVideo.UseTextTop = true;
            this.btnPlayVideo.UseTextWidth = false;
            this.btnPlayVideo.UseVisualStyleBackColor = true;
            this.btnPlayVideo.WrapText = false;
            this.btnPlayVideo.Click += new System.EventHandler(this.btnPlayVideo_Click);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.ControlId = 0;
            this.btnOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFolder.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings13.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings13.BottomBorderWidth = 0;
            borderSettings13.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings13.LeftBorderWidth = 0;
            borderSettings13.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings13.RightBorderWidth = 0;
            borderSettings13.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings13.TopBorderWidth = 0;
            this.btnOpenFolder.DisabledBorderSettings = borderSettings13;
            this.btnOpenFolder.DisabledFont = null;
            this.btnOpenFolder.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DisabledImage = Properties.Resources.openFolder_btn_disable;
            this.btnOpenFolder.DownBackColor = System.Drawing.Color.Empty;
            borderSettings14.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings14.BottomBorderWidth = 0;
            borderSettings14.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings14.LeftBorderWidth = 0;
            borderSettings14.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings14.RightBorderWidth = 0;
            borderSettings14.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings14.TopBorderWidth = 0;
            this.btnOpenFolder.DownBorderSettings = borderSettings14;
            this.btnOpenFolder.DownFont = null;
            this.btnOpenFolder.DownForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.DownImage = Properties.Resources.openFolder_btn_active;
            this.btnOpenFolder.Enabled = false;
            this.btnOpenFolder.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings15.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings15.BottomBorderWidth = 0;
            borderSettings15.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings15.LeftBorderWidth = 0;
            borderSettings15.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings15.RightBorderWidth = 0;
            borderSettings15.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings15.TopBorderWidth = 0;
            this.btnOpenFolder.HoverBorderSettings = borderSettings15;
            this.btnOpenFolder.HoverFont = null;
            this.btnOpenFolder.HoverForecolor = System.Drawing.Color.Empty;
            this.btnOpenFolder.HoverImage = Properties.Resources.openFolder_btn_active;
            this.btnOpenFolder.LeftDisabledImage = null;
            this.btnOpenFolder.LeftDownImage = null;
            this.btnOpenFolder.LeftHoverImage = null;
            this.btnOpenFolder.LeftNormalImage = null;
            this.btnOpenFolder.Location = new System.Drawing.Point(226, 100);
            this.btnOpenFolder.Name = "btnOpenFolder";
            borderSettings16.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings16.BottomBorderWidth = 0;
            borderSettings16.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings16.LeftBorderWidth = 0;
            borderSettings16.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings16.RightBorderWidth = 0;
            borderSettings16.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings16.TopBorderWidth = 0;
            this.btnOpenFolder.NormalBorderSettings = borderSettings16;
            this.btnOpenFolder.NormalImage = Properties.Resources.openFolder_btn_n;
            this.btnOpenFolder.ResizableButton = false;
            this.btnOpenFolder.RightDisabledImage = null;
            this.btnOpenFolder.RightDownImage = null;
            this.btnOpenFolder.RightHoverImage = null;
            this.btnOpenFolder.RightNormalImage = null;
            this.btnOpenFolder.Size = new System.Drawing.Size(122, 89);
            this.btnOpenFolder.TabIndex = 63;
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
            this.btnOpenFolder.UseTextTop = true;
            this.btnOpenFolder.UseTextWidth = false;
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.WrapText = false;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnClose
            // 
            this.btnClose.ControlId = 0;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings17.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings17.BottomBorderWidth = 0;
            borderSettings17.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings17.LeftBorderWidth = 0;
            borderSettings17.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings17.RightBorderWidth = 0;
            borderSettings17.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings17.TopBorderWidth = 0;
            this.btnClose.DisabledBorderSettings = borderSettings17;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownBackColor = System.Drawing.Color.Empty;
            borderSettings18.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings18.BottomBorderWidth = 0;
            borderSettings18.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings18.LeftBorderWidth = 0;
            borderSettings18.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings18.RightBorderWidth = 0;
            borderSettings18.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings18.TopBorderWidth = 0;
            this.btnClose.DownBorderSettings = borderSettings18;
            this.btnClose.DownFont = null;
            this.btnClose.DownForecolor = System.Drawing.Color.Empty;
            this.btnClose.DownImage = Properties.Resources.close_d;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings19.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings19.BottomBorderWidth = 0;
            borderSettings19.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings19.LeftBorderWidth = 0;
            borderSettings19.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings19.RightBorderWidth = 0;
            borderSettings19.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings19.TopBorderWidth = 0;
            this.btnClose.HoverBorderSettings = borderSettings19;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForecolor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = Properties.Resources.close_h;
            this.btnClose.LeftDisabledImage = null;
            this.btnClose.LeftDownImage = null;
            this.btnClose.LeftHoverImage = null;
            this.btnClose.LeftNormalImage = null;
            this.btnClose.Location = new System.Drawing.Point(23, 0);
            this.btnClose.Name = "btnClose";
            borderSettings20.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings20.BottomBorderWidth = 0;
            borderSettings20.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings20.LeftBorderWidth = 0;
            borderSettings20.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings20.RightBorderWidth = 0;
            borderSettings20.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings20.TopBorderWidth = 0;
            this.btnClose.NormalBorderSettings = borderSettings20;
            this.btnClose.NormalImage = Properties.Resources.close_n;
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
            borderSettings21.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings21.BottomBorderWidth = 0;
            borderSettings21.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings21.LeftBorderWidth = 0;
            borderSettings21.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings21.RightBorderWidth = 0;
            borderSettings21.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings21.TopBorderWidth = 0;
            this.btnMinimize.DisabledBorderSettings = borderSettings21;
            this.btnMinimize.DisabledFont = null;
            this.btnMinimize.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DisabledImage = null;
            this.btnMinimize.DownBackColor = System.Drawing.Color.Empty;
            borderSettings22.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings22.BottomBorderWidth = 0;
            borderSettings22.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings22.LeftBorderWidth = 0;
            borderSettings22.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings22.RightBorderWidth = 0;
            borderSettings22.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings22.TopBorderWidth = 0;
            this.btnMinimize.DownBorderSettings = borderSettings22;
            this.btnMinimize.DownFont = null;
            this.btnMinimize.DownForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.DownImage = Properties.Resources.minimize_d;
            this.btnMinimize.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings23.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings23.BottomBorderWidth = 0;
            borderSettings23.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings23.LeftBorderWidth = 0;
            borderSettings23.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings23.RightBorderWidth = 0;
            borderSettings23.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings23.TopBorderWidth = 0;
            this.btnMinimize.HoverBorderSettings = borderSettings23;
            this.btnMinimize.HoverFont = null;
            this.btnMinimize.HoverForecolor = System.Drawing.Color.Empty;
            this.btnMinimize.HoverImage = Properties.Resources.minimize_h;
            this.btnMinimize.LeftDisabledImage = null;
            this.btnMinimize.LeftDownImage = null;
            this.btnMinimize.LeftHoverImage = null;
            this.btnMinimize.LeftNormalImage = null;
            this.btnMinimize.Location = new System.Drawing.Point(0, 0);
            this.btnMinimize.Name = "btnMinimize";
            borderSettings24.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings24.BottomBorderWidth = 0;
            borderSettings24.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings24.LeftBorderWidth = 0;
            borderSettings24.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings24.RightBorderWidth = 0;
            borderSettings24.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings24.TopBorderWidth = 0;
            this.btnMinimize.NormalBorderSettings = borderSettings24;
            this.btnMinimize.NormalImage = Properties.Resources.minimize_n;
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
            // frmFinish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(37, 44, 52);
            this.ClientSize = new System.Drawing.Size(625, 202);
            this.Controls.Add(this.pnlSaved);
            this.Controls.Add(this.pnlSaving);
            this.Controls.Add(this.pnlConvert);
            this.Controls.Add(this.btnRecordMore);
            this.Controls.Add(this.btnPlayVideo);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmFinish";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fast Screen Recorder";
            this.Load += new System.EventHandler(this.frmFinish_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlSaving.ResumeLayout(false);
            this.pnlSaving.PerformLayout();
            this.pnlSaved.ResumeLayout(false);
            this.pnlSaved.PerformLayout();
            this.pnlSuccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSaved)).EndInit();
            this.pnlError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            this.pnlConvert.ResumeLayout(false);
            this.pnlConvert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConvertIcon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion



        #region Form and Controls Events

        /// <summary>
        /// The header panel, the title and the status label all route MouseDown here, so the
        /// borderless window can be dragged by its header.
        /// </summary>
        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Program.DragForm(this, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Needed because the form has no system caption buttons.
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnMinimize_Click", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Returns to the main form. If btnOpenFolder is still disabled, saving or a conversion has
        /// not finished, so the user must confirm and Program.StopPreviousProcess is called first;
        /// answering No leaves everything as it was.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnOpenFolder.Enabled == false)
                {
                    DialogResult Result = MessageBox.Show(Properties.Resources.Finish_NotSaved, Program.sAppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    if (Result == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        Program.StopPreviousProcess();
                    }
                }

                // The remaining steps match btnRecordMore_Click: reset the running flags, close
                // this form, bring the main form back as a normal window and restore the capture
                // area.
                Program.bStopProcessRunning = false;
                this.Close();
                Program.bRecordingStarted = false;
                Program.oMainForm.Show();
                Program.oMainForm.RefreshAudioDevices();
                if (Program.oMainForm.WindowState == FormWindowState.Minimized)
                {
                    Program.oMainForm.WindowState = FormWindowState.Normal;
                }
                // The temporary offset and resolution values are copied back into the active ones,
                // so the next recording starts from them.
                Program.nToUseOffSetX = Program.nToUseTempOffSetX;
                Program.nToUseOffsetY = Program.nToUseTempOffsetY;
                Program.nToUseSelectedResHeight = Program.nToUseTempSelectedResHeight;
                Program.nToUseSelectedResWidth = Program.nToUseTempSelectedResWidth;
                // Area selection and the webcam overlay are brought back only for screen
                // recording; audio-only sessions have neither.
                if (Program.bAudioOnly == false)
                {
                    Program.oMainForm.ShowAreaSelection();
                    Program.oMainForm.ShowHideWebcam();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnClose_Click", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Fills the format list, sets texts for audio or video mode and adds the button icons,
        /// then hooks the main form's events and starts the stop timer.
        /// </summary>
        private void frmFinish_Load(object sender, EventArgs e)
        {
            try
            {
                // The list is bound to Program.dictFormats, and each item is a KeyValuePair, so
                // Value is displayed and Key is the extension that btnConvert_Click reads from
                // SelectedValue.
                cmbFormat.DisplayMember = "Value";
                cmbFormat.ValueMember = "Key";
                BindingSource bindingSource = new BindingSource(Program.dictFormats, null);
                cmbFormat.DataSource = bindingSource;
                // Selection works because KeyValuePair compares by value. The dictionary must hold
                // an "mp4" key; otherwise the indexer throws and the catch skips the rest of Load,
                // including the event hookup and the timer.
                cmbFormat.SelectedItem = new KeyValuePair<string, string>("mp4", Program.dictFormats["mp4"]);

                this.Text = Program.sAppTitle;
                lblTitle.Text = "Finish";
                lblPleaseWait.Text = Properties.Resources.Finish_PleaseWait;
                btnOpenFolder.Text = Properties.Resources.Finish_OpenFolder;
                btnRecordMore.Text = Properties.Resources.Finish_RecordMore;
                // In audio-only mode the convert box is disabled and greyed, and
                // RunWorkerCompleted keeps it that way.
                if (Program.bAudioOnly == true)
                {
                    lblVideoSaving.Text = Properties.Resources.Finish_SavingAudio;
                    lblSaved.Text = Properties.Resources.Finish_SavedAudio;
                    lblSaved2.Text = Properties.Resources.Finish_PlayVideoAudio + " " + Properties.Resources.Finish_TakeOtherAction;
                    btnPlayVideo.Text = Properties.Resources.Finish_PlayVideoBtnAudio;

                    cmbFormat.Enabled = false;
                    btnConvert.Enabled = false;
                    pnlConvert.BackgroundImage = Properties.Resources.convert_bg_disable;
                    picConvertIcon.Image = Properties.Resources.convert_dis;
                }
                else
                {
                    lblVideoSaving.Text = Properties.Resources.Finish_Saving;
                    lblSaved.Text = Properties.Resources.Finish_Saved;
                    lblSaved2.Text = Properties.Resources.Finish_PlayVideo + " " + Properties.Resources.Finish_TakeOtherAction;
                    btnPlayVideo.Text = Properties.Resources.Finish_PlayVideoBtn;
                }

                // Each action button gets an icon pair for its normal and disabled state, placed
                // at the given offset inside the button.
                ImageSettings oImageSettings = new ImageSettings();
                oImageSettings.ImageNormal = Properties.Resources.folder_icon;
                oImageSettings.ImageDisabled = Properties.Resources.folder_dis;
                oImageSettings.ImageTop = 6;
                oImageSettings.ImageLeft = 37;
                btnOpenFolder.AdvancedImageSettings.Add(oImageSettings);

                oImageSettings = new ImageSettings();
                oImageSettings.ImageNormal = Properties.Resources.play_icon;
                oImageSettings.ImageDisabled = Properties.Resources.play_dis;
                oImageSettings.ImageTop = 6;
                oImageSettings.ImageLeft = 37;
                btnPlayVideo.AdvancedImageSettings.Add(oImageSettings);

                oImageSettings = new ImageSettings();
                oImageSettings.ImageNormal = Properties.Resources.recording_icon;
                oImageSettings.ImageDisabled = Properties.Resources.recording_icon_dis;
                oImageSettings.ImageTop = 14;
                oImageSettings.ImageLeft = 45;
                btnRecordMore.AdvancedImageSettings.Add(oImageSettings);

                //Register Events
                Program.oMainForm.RecordingStopped += oMainForm_RecordingStopped;
                // Both handlers must be attached before the timer fires, because the stop it
                // triggers is what raises these events; Dispose detaches them again.
                Program.oMainForm.CombineProcessProgress += new frmMain.delCombineProcessProgress(oMainForm_CombineProcessProgress);
                //Start Timer for Recording Stop
                timer1.Enabled = true;
                //Show Windows Top Most
                Program.ShowWindowsTopMost(this.Handle);
                
                // The bar and background colours are set through Win32 messages, with COLORREF
                // values produced by ColorTranslator.ToWin32.
                SendMessage(pbProgress.Handle, PBM_SETBARCOLOR, 0, ColorTranslator.ToWin32(Color.FromArgb(0, 210, 173)));
                SendMessage(pbProgress.Handle, PBM_SETBKCOLOR, 0, ColorTranslator.ToWin32(Color.White));
                pbProgress.Style = ProgressBarStyle.Continuous;

                // When a webcam overlay was recorded, its container is cleared, the area and
                // webcam windows are hidden, its interfaces are closed and the references are
                // nulled, so later null checks treat them as gone.
                if (Program.bRecordWebcam == true && Program.bWebcamDeviceFound == true && Program.bAudioOnly == false && Program.oWebcam != null)
                {//Hide webcam and move it to invisible control                    
                    Program.oWebcam.oContainer = null;
                    if (Program.oMainForm.oAreaSelection != null && Program.oMainForm.oAreaSelection.IsDisposed == false)
                    {
                        Program.oMainForm.oAreaSelection.Hide();
                    }
                    if (Program.oWebcamForm != null && Program.oWebcamForm.IsDisposed == false)
                    {
                        Program.oWebcamForm.Hide();
                    }
                    Program.oWebcam.CloseInterfaces();
                    Program.oMainForm.oAreaSelection = null;
                    Program.oWebcamForm = null;
                }
                // Fills the header status label and the window title; it overwrites the title set
                // a few lines above.
                SetRegistrationState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmFinish_Load", ex.Message, "frmFinish");
            }
        }
        
        #endregion

        #region Background Process Methods

        /// <summary>
        /// Handles the main form's progress reports while it combines recorded segments; it may run
        /// off the UI thread, which ShowProgress takes care of.
        /// </summary>
        private void oMainForm_CombineProcessProgress(object sender)
        {
            try
            {
                //Show Progress as per Time available
                if (Program.nPreviousElapsedTime > 0)
                {
                    // Share of the elapsed recording time already combined, as a percentage. The
                    // guard above avoids dividing by zero, and the cap at 99 keeps the bar short
                    // of full until RecordingStopped replaces the panel.
                    double nProgress = (((Program.nPreviousSegmentsTime + Program.nCurrentSegmentTime) / Program.nPreviousElapsedTime) * 100);
                    if (nProgress > 99)
                    {
                        nProgress = 99;
                    }
                    ShowProgress(nProgress);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMainForm_CombineProcessProgress", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Thread-safe setter for the bar: off the UI thread it re-invokes itself synchronously
        /// through Invoke, and on the UI thread it writes the rounded value.
        /// </summary>
        private void ShowProgress(double nProgress)
        {
            try
            {
                //Update Elapsed Time Progress On UI
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new delShowProgress(ShowProgress), new object[] { nProgress });
                }
                else
                {
                    // Convert.ToInt32 rounds to the nearest integer, so 9.19 shows as 9; a value
                    // below 0 or above 100 makes the setter throw, and the catch only logs that.
                    pbProgress.Value = Convert.ToInt32(nProgress);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowProgress", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Raised by the main form when stopping and saving are done, possibly on the background
        /// thread started by timer1_Tick, so the UI work is marshalled to the UI thread.
        /// </summary>
        void oMainForm_RecordingStopped(object sender)
        {
            try
            {
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new MethodInvoker(RecordingStopped));
                }
                else
                {
                    RecordingStopped();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMainForm_RecordingStopped", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Switches to the finished view: the saved panel replaces the saving panel and the three
        /// action buttons become usable.
        /// </summary>
        private void RecordingStopped()
        {
            try
            {
                //Stop Progress
                pnlSaved.Visible = true;
                pnlSaving.Visible = false;
                btnOpenFolder.Enabled = true;
                btnPlayVideo.Enabled = true;
                btnRecordMore.Enabled = true;
                // The file name row is shown only when the recorded file exists on disk.
                if (string.IsNullOrEmpty(Program.sCurrentVideoFileName) == false && File.Exists(Program.sCurrentVideoFileName))
                {
                    lblFileNameheading.Visible = true;
                    lblFileNameValue.Visible = true;
                    lblFileNameValue.Text = Path.GetFileName(Program.sCurrentVideoFileName);
                }
                else
                {
                    lblFileNameheading.Visible = false;
                    lblFileNameValue.Visible = false;
                }

                //ErrorLog - Check if ErrorLog.txt exists
                if (Program.bErrorProcessRunning == true)
                {
                    // Program.bErrorProcessRunning selects the error panel. Explorer is then
                    // opened with ErrorLog.txt selected in the program's local application data
                    // folder, if both the folder and the file exist.
                    pnlError.Visible = true;
                    pnlSuccess.Visible = false;
                    // Failures while locating or highlighting the log are ignored, so the finished
                    // view still appears.
                    try
                    {
                        string sDataLocation = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
                        if (Directory.Exists(sDataLocation))
                        {
                            string sErrorFile = System.IO.Path.Combine(sDataLocation, "ErrorLog.txt");
                            if (File.Exists(sErrorFile))
                            {
                                OpenInExplorer.HighlightFile(sErrorFile);
                            }
                        }
                    }
                    catch (Exception)
                    {//ignore
                    }
                }
                else
                {
                    pnlSuccess.Visible = true;
                    pnlError.Visible = false;
                }                
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("RecordingStopped", ex.Message, "frmFinish");
            }
        }

        #endregion

        #region User Interface Events

        /// <summary>
        /// First tick after Load. The timer is turned off at once so this runs one time only, and
        /// the stop runs on a background thread so the window stays responsive while the main form
        /// saves.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Enabled = false;
                Thread t = new Thread(new ThreadStart(StopRecording));
                // A background thread does not keep the process alive if the application exits in
                // the middle of a save.
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("timer1_Tick", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Nothing here updates the UI; the finished view appears only when the main form raises
        /// RecordingStopped.
        /// </summary>
        private void StopRecording()
        {
            try
            {
                //Stop Recording
                Program.oMainForm.StopSaveRecording();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopRecording", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Same return path as btnClose_Click but without the unsaved check, since this button is
        /// only enabled once saving or a conversion has ended.
        /// </summary>
        private void btnRecordMore_Click(object sender, EventArgs e)
        {
            try
            {
                Program.bStopProcessRunning = false;
                this.Close();
                Program.bRecordingStarted = false; //Reset Recording Started
                Program.oMainForm.Show();
                Program.oMainForm.RefreshAudioDevices();
                if (Program.oMainForm.WindowState == FormWindowState.Minimized)
                {
                    Program.oMainForm.WindowState = FormWindowState.Normal;
                }
                Program.nToUseOffSetX = Program.nToUseTempOffSetX;
                Program.nToUseOffsetY = Program.nToUseTempOffsetY;
                Program.nToUseSelectedResHeight = Program.nToUseTempSelectedResHeight;
                Program.nToUseSelectedResWidth = Program.nToUseTempSelectedResWidth;
                if (Program.bAudioOnly == false)
                {
                    Program.oMainForm.ShowAreaSelection();
                    Program.oMainForm.ShowHideWebcam();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRecordMore_Click", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Selects the recording in Explorer. If the file is gone (moved, deleted or no name set),
        /// the recording folder is opened through the shell instead.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {                
                if (File.Exists(Program.sCurrentVideoFileName) == false)
                {//Video File is not present -> If user deleted or moved it -> Open Video Folder
                    Process.Start(Program.sRecordingLocation);                    
                }
                else
                {
                    OpenInExplorer.HighlightFile(Program.sCurrentVideoFileName);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnOpenFolder_Click", ex.Message, "frmFinish");
            }
        }
        private void btnPlayVideo_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is wrapped in quotes so that a path with spaces stays one argument when
                // it is handed to the player.
                PlayVideo("\"" + Program.sCurrentVideoFileName + "\"");
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPlayVideo_Click", ex.Message, "frmFinish");
            }
        }
        /// <summary>
        /// Public and static so it can be called without this form. It looks up the external player
        /// once per run, then starts it with the file as its arguments, or lets the shell open the
        /// file with its default application. Every error is swallowed without logging.
        /// </summary>
        public static void PlayVideo(string sVideoFile)
        {
            try
            {
                RegistryKey oKeySoftware = null;
                RegistryKey oKeyFVP = null;
                try
                {
                    // Program.bFvpChecked is set before the lookup, so a failed lookup is not
                    // retried and bFvpInstalled keeps its previous value.
                    if (Program.bFvpChecked == false)
                    {
                        Program.bFvpChecked = true; //To avoid checking again and again
                        //Check If FVP is Installed
                        oKeySoftware = Registry.CurrentUser.OpenSubKey("Software", false);
                        if (oKeySoftware != null)
                        {
                            // The OpenSubKey overload without a writable flag opens the key
                            // read-only; its Path value must name an existing file for the player
                            // to be used.
                            oKeyFVP = oKeySoftware.OpenSubKey(String.Format(@"{0}", @"GardaTec\FastVideoPlayer"));
                            if (oKeyFVP != null)
                            {
                                //Read Path to Check If Exists
                                Program.sFvpPath = Program.GetStringFromRegistry(oKeyFVP, "Path");
                                if (File.Exists(Program.sFvpPath) == true)
                                {
                                    Program.bFvpInstalled = true;
                                }
                                // Keys are closed and nulled on the normal path, so the finally
                                // block only closes what an exception left open.
                                oKeyFVP.Close();
                                oKeyFVP = null;
                            }
                            oKeySoftware.Close();
                            oKeySoftware = null;
                        }
                    }

                    if (Program.bFvpInstalled == true)
                    {
                        Process.Start(Program.sFvpPath, sVideoFile);
                    }
                    else
                    {
                        // Without the player, the shell opens the file with whatever application
                        // is associated with its extension.
                        Process.Start(sVideoFile);
                    }
                }
                catch (Exception)
                {//Ignore
                }
                finally
                {
                    if (oKeyFVP != null)
                    {
                        oKeyFVP.Close();
                        oKeyFVP = null;
                    }
                    if (oKeySoftware != null)
                    {
                        oKeySoftware.Close();
                        oKeySoftware = null;
                    }
                }
            }
            catch (Exception)
            {//Ignore
            }
        }

        #endregion

        /// <summary>
        /// Converts the current recording into the chosen container. It builds the ffmpeg argument
        /// line, locks the UI into the saving view and hands the arguments to a BackgroundWorker.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbFormat.SelectedValue != null)
                {
                    // SelectedValue is the dictionary key, such as "mp4", used both as the new
                    // extension and to choose the argument set below.
                    string sFormat = Convert.ToString(cmbFormat.SelectedValue);
                    // Output goes next to the input with only the extension changed; for example,
                    // C:\Videos\clip.mkv with "avi" gives C:\Videos\clip.avi. It is stored in
                    // Program.sCurrentConvertFileName for RunWorkerCompleted.
                    string sOutFileName = Path.Combine(Path.GetDirectoryName(Program.sCurrentVideoFileName), Path.GetFileNameWithoutExtension(Program.sCurrentVideoFileName) + "." + sFormat);
                    Program.sCurrentConvertFileName = sOutFileName;
                    
                    string sParams = string.Empty;
                    // Every variant ends in -y, which overwrites an existing output without a
                    // prompt; with standard input redirected, nobody could answer one. The mp4
                    // line copies the video stream and re-encodes only the audio as AAC, and
                    // unknown formats let ffmpeg pick codecs from the extension.
                    if (sFormat == "mp4")
                    {
                        sParams = " -hide_banner -loglevel info -rtbufsize 512M -thread_queue_size 1024 -i \"" + Program.sCurrentVideoFileName + "\" -f mp4 -c:v copy -c:a aac -pix_fmt yuv420p -movflags +faststart -strict experimental -y \"" + sOutFileName + "\"";
                    }
                    else if (sFormat == "avi")
                    {
                        sParams = " -hide_banner -loglevel info -rtbufsize 512M -thread_queue_size 1024 -i \"" + Program.sCurrentVideoFileName + "\" -f avi -q 0 -preset ultrafast -pix_fmt yuv420p -movflags +faststart -strict experimental -y \"" + sOutFileName + "\"";
                    }
                    else if (sFormat == "wmv")
                    {
                        sParams = " -hide_banner -loglevel info -rtbufsize 512M -thread_queue_size 1024 -i \"" + Program.sCurrentVideoFileName + "\" -q:v 0 -vcodec wmv2 -pix_fmt yuv420p -movflags +faststart -strict experimental -y \"" + sOutFileName + "\"";
                    }
                    else if (sFormat == "mov")
                    {
                        sParams = " -hide_banner -loglevel info -rtbufsize 512M -thread_queue_size 1024 -i \"" + Program.sCurrentVideoFileName + "\" -pix_fmt yuv420p -movflags +faststart -strict experimental -y \"" + sOutFileName + "\"";
                    }
                    else
                    {
                        sParams = " -hide_banner -loglevel info -rtbufsize 512M -thread_queue_size 1024 -i \"" + Program.sCurrentVideoFileName + "\" -y \"" + sOutFileName + "\"";
                    }

                    // Every action stays disabled until RunWorkerCompleted; the disabled
                    // btnOpenFolder also makes btnClose_Click ask before leaving.
                    cmbFormat.Enabled = false;
                    btnConvert.Enabled = false;
                    btnOpenFolder.Enabled = false;
                    btnPlayVideo.Enabled = false;
                    btnRecordMore.Enabled = false;
                    
                    // The saving panel is reused for conversion progress, restarting at zero with
                    // the converting text.
                    pnlSaving.Visible = true;
                    pnlSaved.Visible = false;
                    pbProgress.Value = 0;
                    lblVideoSaving.Text = Properties.Resources.Finish_Converting;

                    pnlConvert.BackgroundImage = Properties.Resources.convert_bg_disable;
                    picConvertIcon.Image = Properties.Resources.convert_dis;
                    
                    // A new worker is created for each conversion; RunWorkerCompleted is raised on
                    // the UI thread because the worker was started from it.
                    oBackgroundWorker = new BackgroundWorker();
                    oBackgroundWorker.DoWork += new DoWorkEventHandler(oBackgroundWorker_DoWork);
                    oBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(oBackgroundWorker_RunWorkerCompleted);
                    oBackgroundWorker.WorkerSupportsCancellation = true;
                    oBackgroundWorker.RunWorkerAsync(sParams);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnConvert_Click", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Latest ffmpeg process from CombineFile; DoWork reads its ExitCode after the conversion
        /// run.
        /// </summary>
        private System.Diagnostics.Process oVideoRecordProcess = null;
        /// <summary>
        /// These two flags tell the stderr handler whether to parse the probe's Duration line or
        /// the conversion's time= values; DoWork sets each one only around its own CombineFile
        /// call.
        /// </summary>
        private bool bGetDuration = false;
        private bool bGetTimeForProgress = false;
        /// <summary>
        /// Total input length in seconds from the probe run; it is the divisor for conversion
        /// progress.
        /// </summary>
        private double nVideoDuration = 0;
        /// <summary>
        /// Last time= value seen, in seconds; progress is redrawn only when it changes.
        /// </summary>
        private double nCurrentVideoDuration = 0;

        #region Background Process Methods

        BackgroundWorker oBackgroundWorker;

        /// <summary>
        /// Runs two ffmpeg calls in sequence on the worker thread: a probe that has only an input,
        /// whose stderr carries the Duration line, then the conversion itself with the arguments
        /// from btnConvert_Click.
        /// </summary>
        private void oBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //First Get Video Duration
                bGetDuration = true;
                m_VideoDuration = TimeSpan.Zero;
                // Only the Duration line matters here; the probe's exit code is not used.
                // CombineFile blocks until ffmpeg ends, so m_VideoDuration is final when it is
                // read below.
                CombineFile(" -hide_banner -i \"" + Program.sCurrentVideoFileName + "\"", Program.sFFMPEGPath, Path.GetDirectoryName(Program.sCurrentVideoFileName));
                bGetDuration = false;
                // If no Duration was found, this stays 0; any positive time= value then divides to
                // infinity and is capped at 99 percent.
                nVideoDuration = m_VideoDuration.TotalSeconds;

                //Now Actual Conversion
                bGetTimeForProgress = true;
                string sParams = Convert.ToString(e.Argument);
                CombineFile(sParams, Program.sFFMPEGPath, Path.GetDirectoryName(Program.sCurrentVideoFileName));
                bGetTimeForProgress = false;
                // The conversion succeeded only when ffmpeg ended with exit code 0.
                e.Result = oVideoRecordProcess.ExitCode == 0;
            }
            catch (Exception ex)
            {
                // If anything throws, e.Result stays null, which Convert.ToBoolean turns into
                // false, so the completion handler reports failure.
                Program.oErrorLog.Write("oBackgroundWorker_DoWork", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Runs on the UI thread once DoWork returns. It re-enables the convert box unless in
        /// audio-only mode, re-enables the actions and swaps back to the saved panel.
        /// </summary>
        private void oBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (Program.bAudioOnly == false)
                {
                    cmbFormat.Enabled = true;
                    btnConvert.Enabled = true;
                    pnlConvert.BackgroundImage = Properties.Resources.convert_bg_n;
                    picConvertIcon.Image = Properties.Resources.convert_icon;
                }
                else
                {
                    cmbFormat.Enabled = false;
                    btnConvert.Enabled = false;
                    pnlConvert.BackgroundImage = Properties.Resources.convert_bg_disable;
                    picConvertIcon.Image = Properties.Resources.convert_dis;
                }
                
                btnOpenFolder.Enabled = true;
                btnPlayVideo.Enabled = true;
                btnRecordMore.Enabled = true;
                pnlSaving.Visible = false;
                pnlSaved.Visible = true;

                // After a successful conversion the label and the buttons act on the converted
                // file; after a failed one they stay on the recording.
                if (Convert.ToBoolean(e.Result))
                {
                    Program.sCurrentVideoFileName = Program.sCurrentConvertFileName;
                    lblFileNameValue.Text = Path.GetFileName(Program.sCurrentConvertFileName);
                    lblSaved.Text = Properties.Resources.Finish_Converted;
                }
                else
                {
                    // A null result from an exception in DoWork lands here too and shows the
                    // generic error text.
                    lblSaved.Text = Properties.Resources.Main_UnKnownError;
                }
                // The second line is reset to the video wording in both cases.
                lblSaved2.Text = Properties.Resources.Finish_PlayVideo + " " + Properties.Resources.Finish_TakeOtherAction;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oBackgroundWorker_RunWorkerCompleted", ex.Message, "frmFinish");
            }
        }

        #endregion

        #region CombineFile

        /// <summary>
        /// Starts ffmpeg with the given arguments and working directory, hidden and with all three
        /// streams redirected, reads stderr and stdout asynchronously and blocks the calling worker
        /// thread until ffmpeg exits. Start failures are logged and swallowed, so callers cannot
        /// tell them apart by the return.
        /// </summary>
        private void CombineFile(string sParams, string sFFMPEGPath, string sWorkingDirectory)
        {
            //Start Process
            try
            {
                //Reset
                sTempLogData = string.Empty;
                ProcessStartInfo oInfo = new ProcessStartInfo(sFFMPEGPath);
                oInfo.Arguments = sParams;
                oInfo.CreateNoWindow = true;
                oInfo.ErrorDialog = false;
                oInfo.RedirectStandardOutput = true;
                oInfo.RedirectStandardError = true;
                // UseShellExecute must be false for stream redirection to work.
                oInfo.UseShellExecute = false;
                oInfo.RedirectStandardInput = true;
                oInfo.WindowStyle = ProcessWindowStyle.Hidden;
                oInfo.WorkingDirectory = sWorkingDirectory;

                //Record
                if (oVideoRecordProcess != null)
                {
                    oVideoRecordProcess.Dispose();
                }
                oVideoRecordProcess = new Process();
                oVideoRecordProcess.StartInfo = oInfo;
                oVideoRecordProcess.EnableRaisingEvents = true;
                oVideoRecordProcess.Exited += new EventHandler(oVideoRecordProcess_Exited);
                oVideoRecordProcess.OutputDataReceived += new DataReceivedEventHandler(oVideoRecordProcess_OutputDataReceived);
                oVideoRecordProcess.ErrorDataReceived += new DataReceivedEventHandler(oVideoRecordProcess_ErrorDataReceived);
                oVideoRecordProcess.Start();
                // Asynchronous reading must begin after Start; the events then arrive on
                // thread-pool threads, which is why the stderr handler goes through ShowProgress.
                oVideoRecordProcess.BeginErrorReadLine();
                oVideoRecordProcess.BeginOutputReadLine();
                nVideoRecordProcessId = oVideoRecordProcess.Id;

                sTempLogData += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " nVideoRecordProcessId:" + nVideoRecordProcessId + System.Environment.NewLine;
                // WaitForExit without a timeout also waits until the redirected streams reach end
                // of file, so every stderr line has been handled before DoWork reads the parsed
                // values.
                oVideoRecordProcess.WaitForExit();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CombineFile", "error=" + ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// ffmpeg writes both its input description and its progress lines to stderr, so all
        /// parsing happens here. Which parse runs depends on bGetDuration and bGetTimeForProgress;
        /// with neither set, the line is only logged. A null Data marks the end of the stream and
        /// is skipped by the empty checks.
        /// </summary>
        private void oVideoRecordProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                sTempLogData += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e.Data + System.Environment.NewLine;

                if (bGetDuration == true)
                {
                    //Duration: 00:15:23.91, start: 0.000000, bitrate: 116 kb/s                    
                    if (string.IsNullOrEmpty(e.Data) == false && e.Data.Contains("Duration") == true)
                    {
                        //Output Contains Duration
                        string[] sAllArg = e.Data.Split(',');

                        // The line is split at commas and only the piece holding "Duration" is
                        // parsed; the loop stops at that piece whether or not it matched.
                        foreach (string sTempArg in sAllArg)
                        {
                            if (sTempArg.Contains("Duration"))
                            { //Duration: 00:15:23.91, start: 0.000000, bitrate: 116 kb/s
                                // Lazy groups take the hours, the minutes and the seconds text up
                                // to whitespace or the end; for example, " Duration: 00:15:23.91"
                                // gives 00, 15 and 23.91.
                                string sPattern = @"Duration:\ (.*?):(.*?):(.*?)(\s|$)";//For Time Extract from received Output
                                Match oTempMatch = Regex.Match(sTempArg, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                                if (oTempMatch != null && string.IsNullOrEmpty(oTempMatch.Value) == false && oTempMatch.Groups.Count > 3)
                                {//Match Found
                                    double nTempMSecondCounter = 0;
                                    //Calculate Whole number of seconds
                                    double nTempVideoDuration = (Convert.ToSingle(oTempMatch.Groups[1].Value) * 3600);
                                    nTempVideoDuration += (Convert.ToSingle(oTempMatch.Groups[2].Value) * 60);

                                    // Seconds are split at the dot. Whole seconds are added
                                    // directly, and a fraction of one to three digits is scaled by
                                    // its length, so 00:15:23.91 totals 900 + 23 + 91/100 = 923.91
                                    // seconds; longer fractions add nothing.
                                    string [] sTempSeconds = oTempMatch.Groups[3].Value.Split('.');
                                    
                                    if (string.IsNullOrEmpty(sTempSeconds[0]) == false)
                                    {
                                        nTempVideoDuration += Convert.ToSingle(sTempSeconds[0]);
                                    }

                                    if (sTempSeconds.Length > 1 && string.IsNullOrEmpty(sTempSeconds[1]) == false)
                                    {
                                        if (sTempSeconds[1].Length == 1)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 10;
                                        }
                                        else if (sTempSeconds[1].Length == 2)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 100;
                                        }
                                        else if (sTempSeconds[1].Length == 3)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 1000;
                                        }
                                    }

                                    nTempVideoDuration += nTempMSecondCounter;

                                    m_VideoDuration = TimeSpan.FromSeconds(nTempVideoDuration);
                                }
                                break;
                            }
                        }
                    }
                }
                else if (bGetTimeForProgress == true)
                {
                    string sData = e.Data;
                    //frame= 2530 fps= 79 q=-1.0 q=3.1 Lsize=   24177kB time=00:01:24.94 bitrate=2332.6kbits/s speed=2.64x
                    if (string.IsNullOrEmpty(sData) == false)
                    {
                        // Lower-casing only serves the prefix test; the regex below runs on the
                        // original text with IgnoreCase.
                        sData = sData.ToLower();
                        //frame= 5656  time=00:02:48.29 bitrate=N/A speed=   2x
                        //frame = 0 fps = 0.0 q = 0.0 size = 11kB time = 00:00:05.60  bitrate = 16.6kbits/s speed = 5.66x
                        if (sData.StartsWith("frame=") == true || sData.StartsWith("size=") == true)
                        {
                            // Allows spaces after "time="; for example, "time=00:01:24.94
                            // bitrate=..." yields 00, 01 and 24.94, that is 60 + 24.94 = 84.94
                            // seconds.
                            string sPattern = @"time=[ ]{0,}(.*?):(.*?):(.*?)(\s|$)";//For Time Extract from received Output
                            
                            Match oTempMatch = Regex.Match(e.Data, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                            if (oTempMatch != null && string.IsNullOrEmpty(oTempMatch.Value) == false && oTempMatch.Groups.Count > 3)
                            {//Match Found
                                double nTempMSecondCounter = 0;
                                //Calculate Whole number of seconds
                                double nCurrentVideoDurationTemp = (Convert.ToSingle(oTempMatch.Groups[1].Value) * 3600);
                                nCurrentVideoDurationTemp += (Convert.ToSingle(oTempMatch.Groups[2].Value) * 60);
                                string[] sTempSeconds = oTempMatch.Groups[3].Value.Split('.');
                                if (sTempSeconds.Length > 0)
                                {
                                    if (string.IsNullOrEmpty(sTempSeconds[0]) == false)
                                    {
                                        nCurrentVideoDurationTemp += Convert.ToSingle(sTempSeconds[0]);
                                    }

                                    if (sTempSeconds.Length > 1 && string.IsNullOrEmpty(sTempSeconds[1]) == false)
                                    {
                                        if (sTempSeconds[1].Length == 1)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 10;
                                        }
                                        else if (sTempSeconds[1].Length == 2)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 100;
                                        }
                                        else if (sTempSeconds[1].Length == 3)
                                        {
                                            nTempMSecondCounter = Convert.ToSingle(sTempSeconds[1]) / 1000;
                                        }
                                    }
                                    nCurrentVideoDurationTemp += nTempMSecondCounter;
                                    // Repeated identical times skip the redraw.
                                    if (nCurrentVideoDuration != nCurrentVideoDurationTemp)
                                    {
                                        nCurrentVideoDuration = nCurrentVideoDurationTemp;

                                        //Show Progress as per So-far converted video
                                        if (nCurrentVideoDuration > 0)
                                        {
                                            // Percentage of the probed length converted so far,
                                            // capped at 99: 84.94 of 923.91 seconds is about 9.19,
                                            // shown as 9.
                                            double nProgressTemp = (((nCurrentVideoDuration) / nVideoDuration) * 100);
                                            if (nProgressTemp > 99)
                                            {
                                                nProgressTemp = 99;
                                            }
                                            ShowProgress(nProgressTemp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oProcess_ErrorDataReceived", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// stdout is drained by BeginOutputReadLine, but its lines are discarded here.
        /// </summary>
        private void oVideoRecordProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Exited is raised because EnableRaisingEvents is set, but completion is detected by
        /// WaitForExit instead, so nothing happens here.
        /// </summary>
        private void oVideoRecordProcess_Exited(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Used only to send the progress bar colour messages in Load; the return value is ignored.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern bool SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The bar colour message is WM_USER + 9; the background message is the common-control
        /// value CCM_FIRST + 1.
        /// </summary>
        private const int PBM_SETBARCOLOR = WM_USER + 9;
        private const int WM_USER = 0x400;
        private const int CCM_FIRST = 0x2000;
        private const int PBM_SETBKCOLOR = CCM_FIRST + 1;

        /// <summary>
        /// Opens the application's data folder, where ErrorLog.txt is looked for, through the
        /// shell; does nothing if the folder does not exist.
        /// </summary>
        private void btnOpenLocation_Click(object sender, EventArgs e)
        {
            try
            {
                string sDataLocation = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
                if (Directory.Exists(sDataLocation))
                {
                    Process.Start(sDataLocation);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnOpenLocation_Click", ex.Message, "frmFinish");
            }
        }

        /// <summary>
        /// Builds the header status text and the window title from the registration state. The
        /// title template holds a {0} placeholder for the status, filled after the branch;
        /// registered users see the remaining days in both the label and the title, unregistered
        /// ones only the status and version.
        /// </summary>
        internal void SetRegistrationState()
        {
            try
            {
                string sVersion = Properties.Resources.Main_VersionString;
                sVersion = string.Format(sVersion, Application.ProductVersion);
                string sTitle = Program.sApplicationProduct + " ({0}) - " + sVersion;
                string sStatus = Properties.Resources.Main_UnRegistered;
                string sDaysRemaining = string.Empty;
                if (Program.bRegistered == true)
                {
                    sStatus = Properties.Resources.Main_Registered;
                    sDaysRemaining = string.Format(Properties.Resources.Main_RemainingDays, Program.nDaysRemaining);

                    // The same remaining-days text without its "- " prefix, so it reads naturally
                    // inside the label's parentheses.
                    string sDaysRemainingTemp = string.Format(Properties.Resources.Main_RemainingDays.Replace("- ", ""), Program.nDaysRemaining);
                    lblRegStatus.Text = " - " + sStatus + " " + Application.ProductVersion + " (" + sDaysRemainingTemp + ")";
                    lblRegStatus.ForeColor = Color.FromArgb(49, 203, 41);
                }
                else
                {
                    lblRegStatus.Text = " - " + sStatus + " " + Application.ProductVersion;
                    lblRegStatus.ForeColor = Color.FromArgb(252, 153, 37);
                }

                sTitle = string.Format(sTitle, sStatus);

                //Title Bar
                this.Text = sTitle + " " + sDaysRemaining;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetRegistrationState", ex.Message, "frmSettings");
            }
        }

        /// <summary>
        /// Provides a static method to start Windows Explorer and highlight a specified file.
        /// </summary>
        static class OpenInExplorer
        {
            /// <summary>
            /// Starts Windows Explorer with a specific file highlighted.
            /// </summary>
            /// <param name="path">The path of the file to highlight. Can be partial.</param>
            public static void HighlightFile(string path)
            {
                // A null or empty path returns without opening Explorer.
                if (String.IsNullOrEmpty(path))
                {
                    return;
                }

                const bool linkToSomething = false;
                // The path is parsed into an absolute item ID list; if parsing throws, the
                // exception leaves before the try, so there is nothing to free.
                IntPtr pidl = PathToAbsolutePIDL(path);
                try
                {
                    // With no child array, the shell treats the single absolute ID list as the
                    // item to select and opens its parent folder.
                    SHOpenFolderAndSelectItems(pidl, null, linkToSomething);
                }
                finally
                {
                    // The ID list was allocated by the shell and must be released with ILFree even
                    // if opening the folder fails.
                    NativeMethods.ILFree(pidl);
                }
            }

            /// <summary>
            /// Asks a shell folder to parse a display name into an ID list relative to it; relative
            /// to the desktop, a full file system path yields an absolute one. Parse errors surface
            /// as exceptions because this interface method does not preserve the HRESULT.
            /// </summary>
            static IntPtr GetShellFolderChildrenRelativePIDL(IShellFolder parentFolder, string displayName)
            {
                // get PIDL from folder and display name
                uint cchEaten;
                IntPtr ptrPIDL;
                uint pdwAttributes = 0;
                // call managed wrapper method: ParseDisplayName
                parentFolder.ParseDisplayName(IntPtr.Zero, null, displayName, out cchEaten, out ptrPIDL, ref pdwAttributes);
                return ptrPIDL;
            }
            /// <summary>
            /// The absolute form comes from parsing against the desktop folder, the root of the
            /// shell namespace.
            /// </summary>
            static IntPtr PathToAbsolutePIDL(string path)
            {
                // get desktop folder
                IShellFolder desktopFolder = NativeMethods.SHGetDesktopFolder();
                return GetShellFolderChildrenRelativePIDL(desktopFolder, path);
            }

            /// <summary>
            /// Held in a static field because BindToObject takes the interface ID by ref.
            /// </summary>
            static Guid IID_IShellFolder = typeof(IShellFolder).GUID;
            /// <summary>
            /// Binds a child ID list to its IShellFolder and turns a failing HRESULT into an
            /// exception.
            /// </summary>
            static IShellFolder PIDLToShellFolder(IShellFolder parent, IntPtr pidl)
            {
                IShellFolder result;
                int errorCode = parent.BindToObject(pidl, null, ref IID_IShellFolder, out result);
                Marshal.ThrowExceptionForHR(errorCode);
                return result;
            }
            static IShellFolder PIDLToShellFolder(IntPtr pidl)
            {
                return PIDLToShellFolder(NativeMethods.SHGetDesktopFolder(), pidl);
            }
            /// <summary>
            /// Maps edit to the flag value 1 described on the native wrapper's dwFlags, and
            /// otherwise to 0.
            /// </summary>
            static void SHOpenFolderAndSelectItems(IntPtr pidlFolder, IntPtr[] apidl, bool edit)
            {
                NativeMethods.SHOpenFolderAndSelectItems(pidlFolder, apidl, edit ? 1 : 0);
            }
            /// <summary>
            /// P/Invoke declarations for the three shell32 calls, with wrappers that turn failing
            /// HRESULTs into exceptions.
            /// </summary>
            static class NativeMethods
            {
                #region SHOpenFolderAndSelectItems

                /// <summary>
                /// Opens a Windows Explorer window with specified items in a particular folder selected.
                /// </summary>
                /// <param name="pidlFolder">A pointer to an ITEMIDLIST structure that uniquely identifies the folder to be browsed.</param>
                /// <param name="apidl">An array of pointers to ITEMIDLIST structures, each of which uniquely identifies a file within the folder pointed to by pidlFolder.</param>
                /// <param name="dwFlags">If set to OFASI_EDIT, the item specified by apidl[0] is displayed in edit mode.</param>
                public static void SHOpenFolderAndSelectItems(IntPtr pidlFolder, IntPtr[] apidl, int dwFlags)
                {
                    // The item count comes from the array, so null means zero items.
                    uint cidl = (uint)(apidl != null ? apidl.Length : 0);
                    int hr = SHOpenFolderAndSelectItems_(pidlFolder, cidl, apidl, dwFlags);
                    Marshal.ThrowExceptionForHR(hr);
                }

                [DllImport("shell32.dll", EntryPoint = "SHOpenFolderAndSelectItems")]
                extern static int SHOpenFolderAndSelectItems_([In] IntPtr pidlFolder, uint cidl, [MarshalAs(UnmanagedType.LPArray), In, Optional] IntPtr[] apidl, int dwFlags);

                #endregion

                #region SHGetDesktopFolder

                [DllImport("shell32.dll", EntryPoint = "SHGetDesktopFolder", CharSet = CharSet.Unicode, SetLastError = true)]
                static extern int SHGetDesktopFolder_([MarshalAs(UnmanagedType.Interface)] out IShellFolder ppshf);

                /// <summary>
                /// Returns the desktop folder as a COM object and throws if the shell call fails.
                /// </summary>
                public static IShellFolder SHGetDesktopFolder()
                {
                    IShellFolder ppshf;
                    Marshal.ThrowExceptionForHR(SHGetDesktopFolder_(out ppshf));
                    return ppshf;
                }

                #endregion

                #region ILFree

                /// <summary>
                /// Frees an ID list allocated by the shell, such as the one ParseDisplayName
                /// returns.
                /// </summary>
                [DllImport("shell32.dll", EntryPoint = "ILFree")]
                public extern static void ILFree([In] IntPtr pidl);

                #endregion
            }

            #region IEnumIDList interface

            /// <summary>
            /// Declared so that IShellFolder.EnumObjects has a return type; PreserveSig keeps each
            /// method returning its raw HRESULT.
            /// </summary>
            [ComImport]
            [Guid("000214F2-0000-0000-C000-000000000046")]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            interface IEnumIDList
            {
                [PreserveSig]
                int Next(uint celt, IntPtr rgelt, out uint pceltFetched);
                [PreserveSig]
                int Skip([In] uint celt);
                [PreserveSig]
                int Reset();
                [PreserveSig]
                int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumIDList ppenum);
            }

            #endregion

            #region IShellFolder interface

            /// <summary>
            /// COM vtable layout: the methods must stay in this exact order, since calls go by slot
            /// and not by name; methods without PreserveSig throw on failing HRESULTs.
            /// </summary>
            [ComImport, Guid("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            [ComConversionLoss]
            interface IShellFolder
            {
                void ParseDisplayName(IntPtr hwnd, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, [In, Out] ref uint pdwAttributes);
                [PreserveSig]
                int EnumObjects([In] IntPtr hwnd, [In] SHCONT grfFlags, [MarshalAs(UnmanagedType.Interface)] out IEnumIDList ppenumIDList);
                [PreserveSig]
                int BindToObject([In] IntPtr pidl, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IShellFolder ppv);
                void BindToStorage([In] ref IntPtr pidl, [In, MarshalAs(UnmanagedType.Interface)] System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [In] ref Guid riid, out IntPtr ppv);
                void CompareIDs([In] IntPtr lParam, [In] ref IntPtr pidl1, [In] ref IntPtr pidl2);
                void CreateViewObject([In] IntPtr hwndOwner, [In] ref Guid riid, out IntPtr ppv);
                void GetAttributesOf([In] uint cidl, [In] IntPtr apidl, [In, Out] ref uint rgfInOut);
                void GetUIObjectOf([In] IntPtr hwndOwner, [In] uint cidl, [In] IntPtr apidl, [In] ref Guid riid, [In, Out] ref uint rgfReserved, out IntPtr ppv);
                void GetDisplayNameOf([In] ref IntPtr pidl, [In] uint uFlags, out IntPtr pName);
                void SetNameOf([In] IntPtr hwnd, [In] ref IntPtr pidl, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, [In] uint uFlags, [Out] IntPtr ppidlOut);
            }

            #endregion

            #region Enums

            /// <summary>
            /// Flag values for the grfFlags parameter of EnumObjects; the Flags attribute lets them
            /// be combined.
            /// </summary>
            [Flags]
            enum SHCONT : ushort
            {
                SHCONTF_CHECKING_FOR_CHILDREN = 0x0010,
                SHCONTF_FOLDERS = 0x0020,
                SHCONTF_NONFOLDERS = 0x0040,
                SHCONTF_INCLUDEHIDDEN = 0x0080,
                SHCONTF_INIT_ON_FIRST_NEXT = 0x0100,
                SHCONTF_NETPRINTERSRCH = 0x0200,
                SHCONTF_SHAREABLE = 0x0400,
                SHCONTF_STORAGE = 0x0800,
                SHCONTF_NAVIGATION_ENUM = 0x1000,
                SHCONTF_FASTITEMS = 0x2000,
                SHCONTF_FLATLIST = 0x4000,
                SHCONTF_ENABLE_ASYNC = 0x8000,
            }

            #endregion
        }
    }
}
