/*
 * Shows a borderless dialog that offers to turn webcam and microphone access back on when
 * Program's privacy flags report them as blocked. On load it centres itself over the main form,
 * keeps itself inside that form's screen, and shows a row only for each blocked device. Ticking
 * the boxes decides whether ENABLE is clickable. Clicking ENABLE packs the ticked, blocked devices
 * into a numeric code and relaunches the application's own executable with elevation, waiting for
 * that process to finish before the dialog closes. Each event handler catches exceptions and
 * writes them to Program.oErrorLog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace FastScreenRecorder
{
    public class frmPrivacy : Form
    {
        private IContainer components;
        private Panel pnlHeader;
        private PictureBox picHeaderLogo;
        private Label lblTitle;
        private Panel panel1;
        private Button3State btnClose;
        private Button3State btnMinimize;
        private Label label23;
        private Label label2;
        private Label label26;
        private Label label24;
        private PictureBox picMic;
        private Label lblMicHeading;
        private Panel pnlButtons;
        private Button3State btnEnable;
        private Button3State btnCancel;
        private CheckBox chkMicrophone;
        private Panel pnlWebcam;
        private CheckBox chkWebcam;
        private Label lblWebcamHeading;
        private PictureBox picWebcam;
        private Panel pnlMicrophone;
        private Label label1;

        public frmPrivacy()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each call returns a new BorderSettings, so every state of every button gets its own
        /// object rather than a shared one.
        /// </summary>
        private static BorderSettings CreateEmptyBorderSettings()
        {
            BorderSettings oBorder = new BorderSettings();
            oBorder.BottomBorderColor = Color.Empty;
            oBorder.BottomBorderWidth = 0;
            oBorder.LeftBorderColor = Color.Empty;
            oBorder.LeftBorderWidth = 0;
            oBorder.RightBorderColor = Color.Empty;
            oBorder.RightBorderWidth = 0;
            oBorder.TopBorderColor = Color.Empty;
            oBorder.TopBorderWidth = 0;
            return oBorder;
        }

        /// <summary>
        /// Sets every appearance property of a Button3State to empty, zero, null or false. Only the
        /// three state images and the visual-style flag vary per caller. The header buttons pass a
        /// pressed image; CLOSE and ENABLE pass null for it.
        /// </summary>
        private static void SetupStateButton(Button3State oButton, Image oNormalImage, Image oHoverImage, Image oDownImage, bool bUseVisualStyleBackColor)
        {
            oButton.ControlId = 0;
            oButton.Cursor = Cursors.Hand;
            oButton.DisabledBackColor = Color.Empty;
            oButton.DisabledBorderSettings = CreateEmptyBorderSettings();
            oButton.DisabledFont = null;
            oButton.DisabledForecolor = Color.Empty;
            oButton.DisabledImage = null;
            oButton.DownBackColor = Color.Empty;
            oButton.DownBorderSettings = CreateEmptyBorderSettings();
            oButton.DownFont = null;
            oButton.DownForecolor = Color.Empty;
            oButton.DownImage = oDownImage;
            oButton.HoverBackColor = Color.Empty;
            oButton.HoverBorderSettings = CreateEmptyBorderSettings();
            oButton.HoverFont = null;
            oButton.HoverForecolor = Color.Empty;
            oButton.HoverImage = oHoverImage;
            oButton.LeftDisabledImage = null;
            oButton.LeftDownImage = null;
            oButton.LeftHoverImage = null;
            oButton.LeftNormalImage = null;
            oButton.NormalBorderSettings = CreateEmptyBorderSettings();
            oButton.NormalImage = oNormalImage;
            oButton.ResizableButton = false;
            oButton.RightDisabledImage = null;
            oButton.RightDownImage = null;
            oButton.RightHoverImage = null;
            oButton.RightNormalImage = null;
            oButton.TextHeight = 0f;
            oButton.TextLeft = 0f;
            oButton.TextTop = 0f;
            oButton.TextWidth = 0f;
            oButton.ThreePartImage = false;
            oButton.UseColorTransition = false;
            oButton.UseCompatibleTextRendering = true;
            oButton.UseDefaultAppearance = false;
            oButton.UseTextHeight = false;
            oButton.UseTextLeft = false;
            oButton.UseTextTop = false;
            oButton.UseTextWidth = false;
            oButton.UseVisualStyleBackColor = bUseVisualStyleBackColor;
            oButton.WrapText = false;
        }

        /// <summary>
        /// Layout stays suspended until every child is added. The header panel and the title label
        /// both route MouseDown to the same drag handler, so grabbing either one moves the window.
        /// The webcam row starts at Top 26 and the microphone row at Top 64; frmPrivacy_Load
        /// repositions them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPrivacy));
            pnlHeader = new Panel();
            picHeaderLogo = new PictureBox();
            lblTitle = new Label();
            panel1 = new Panel();
            btnClose = new Button3State();
            btnMinimize = new Button3State();
            label23 = new Label();
            label2 = new Label();
            label26 = new Label();
            label24 = new Label();
            picMic = new PictureBox();
            lblMicHeading = new Label();
            pnlButtons = new Panel();
            btnCancel = new Button3State();
            btnEnable = new Button3State();
            chkMicrophone = new CheckBox();
            pnlWebcam = new Panel();
            chkWebcam = new CheckBox();
            lblWebcamHeading = new Label();
            picWebcam = new PictureBox();
            pnlMicrophone = new Panel();
            label1 = new Label();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)picHeaderLogo).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)picMic).BeginInit();
            pnlButtons.SuspendLayout();
            pnlWebcam.SuspendLayout();
            ((ISupportInitialize)picWebcam).BeginInit();
            pnlMicrophone.SuspendLayout();
            SuspendLayout();

            // pnlHeader
            pnlHeader.BackColor = Color.Black;
            pnlHeader.Controls.Add(picHeaderLogo);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(panel1);
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(375, 27);
            pnlHeader.TabIndex = 61;
            pnlHeader.MouseDown += new MouseEventHandler(pnlHeader_MouseDown);

            // picHeaderLogo
            picHeaderLogo.Image = Properties.Resources.fsr_header_icon;
            picHeaderLogo.Location = new Point(9, 1);
            picHeaderLogo.Name = "picHeaderLogo";
            picHeaderLogo.Size = new Size(26, 26);
            picHeaderLogo.TabIndex = 92;
            picHeaderLogo.TabStop = false;

            // lblTitle
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(38, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(98, 17);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Privacy Settings";
            lblTitle.MouseDown += new MouseEventHandler(pnlHeader_MouseDown);

            // panel1
            panel1.Controls.Add(btnClose);
            panel1.Controls.Add(btnMinimize);
            panel1.Location = new Point(329, 7);
            panel1.Name = "panel1";
            panel1.Size = new Size(40, 15);
            panel1.TabIndex = 0;

            // btnClose
            SetupStateButton(btnClose, Properties.Resources.close_n, Properties.Resources.close_h, Properties.Resources.close_d, true);
            btnClose.Location = new Point(23, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(13, 13);
            btnClose.TabIndex = 57;
            btnClose.Click += new EventHandler(btnClose_Click);

            // btnMinimize
            SetupStateButton(btnMinimize, Properties.Resources.minimize_n, Properties.Resources.minimize_h, Properties.Resources.minimize_d, true);
            btnMinimize.Location = new Point(0, 0);
            btnMinimize.Name = "btnMinimize";
            btnMinimize.Size = new Size(13, 13);
            btnMinimize.TabIndex = 56;
            btnMinimize.Visible = false;

            // label23
            label23.BackColor = Color.FromArgb(74, 74, 74);
            label23.ImeMode = ImeMode.NoControl;
            label23.Location = new Point(0, 199);
            label23.Name = "label23";
            label23.Size = new Size(375, 1);
            label23.TabIndex = 62;

            // label2
            label2.BackColor = Color.FromArgb(61, 61, 61);
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(375, 1);
            label2.TabIndex = 65;

            // label26
            label26.BackColor = Color.FromArgb(74, 74, 74);
            label26.ImeMode = ImeMode.NoControl;
            label26.Location = new Point(0, 0);
            label26.Name = "label26";
            label26.Size = new Size(1, 186);
            label26.TabIndex = 64;

            // label24
            label24.BackColor = Color.FromArgb(74, 74, 74);
            label24.ImeMode = ImeMode.NoControl;
            label24.Location = new Point(374, 0);
            label24.Name = "label24";
            label24.Size = new Size(1, 186);
            label24.TabIndex = 63;

            // picMic
            picMic.Image = Properties.Resources.mic_on;
            picMic.Location = new Point(34, 1);
            picMic.Name = "picMic";
            picMic.Size = new Size(32, 32);
            picMic.TabIndex = 97;
            picMic.TabStop = false;

            // lblMicHeading
            lblMicHeading.AutoSize = true;
            lblMicHeading.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblMicHeading.ForeColor = Color.White;
            lblMicHeading.Location = new Point(75, 10);
            lblMicHeading.Name = "lblMicHeading";
            lblMicHeading.Size = new Size(86, 15);
            lblMicHeading.TabIndex = 110;
            lblMicHeading.Text = "MICROPHONE";

            // pnlButtons
            pnlButtons.BackColor = Color.FromArgb(21, 24, 29);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnEnable);
            pnlButtons.Location = new Point(1, 139);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(373, 60);
            pnlButtons.TabIndex = 114;

            // btnCancel
            btnCancel.BackColor = Color.FromArgb(210, 231, 252);
            SetupStateButton(btnCancel, Properties.Resources.btn_cancel_n, Properties.Resources.btn_cancel_h, null, false);
            btnCancel.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.ForeColor = Color.Black;
            btnCancel.Location = new Point(85, 16);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(97, 29);
            btnCancel.TabIndex = 77;
            btnCancel.Text = "CLOSE";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // btnEnable
            btnEnable.BackColor = Color.FromArgb(210, 231, 252);
            SetupStateButton(btnEnable, Properties.Resources.btn_start_n, Properties.Resources.btn_start_h, null, false);
            btnEnable.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnEnable.ForeColor = Color.Black;
            btnEnable.Location = new Point(191, 16);
            btnEnable.Name = "btnEnable";
            btnEnable.Size = new Size(97, 29);
            btnEnable.TabIndex = 76;
            btnEnable.Text = "ENABLE";
            btnEnable.Click += new EventHandler(btnEnable_Click);

            // chkMicrophone
            chkMicrophone.AutoSize = true;
            chkMicrophone.Checked = true;
            chkMicrophone.CheckState = CheckState.Checked;
            chkMicrophone.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            chkMicrophone.ForeColor = Color.White;
            chkMicrophone.Location = new Point(13, 10);
            chkMicrophone.Name = "chkMicrophone";
            chkMicrophone.Size = new Size(15, 14);
            chkMicrophone.TabIndex = 116;
            chkMicrophone.UseVisualStyleBackColor = true;
            chkMicrophone.CheckedChanged += new EventHandler(chkMicrophone_CheckedChanged);

            // pnlWebcam
            pnlWebcam.Controls.Add(chkWebcam);
            pnlWebcam.Controls.Add(lblWebcamHeading);
            pnlWebcam.Controls.Add(picWebcam);
            pnlWebcam.Location = new Point(3, 26);
            pnlWebcam.Name = "pnlWebcam";
            pnlWebcam.Size = new Size(368, 36);
            pnlWebcam.TabIndex = 117;

            // chkWebcam
            chkWebcam.AutoSize = true;
            chkWebcam.Checked = true;
            chkWebcam.CheckState = CheckState.Checked;
            chkWebcam.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            chkWebcam.ForeColor = Color.White;
            chkWebcam.Location = new Point(13, 10);
            chkWebcam.Name = "chkWebcam";
            chkWebcam.Size = new Size(15, 14);
            chkWebcam.TabIndex = 119;
            chkWebcam.UseVisualStyleBackColor = true;
            chkWebcam.CheckedChanged += new EventHandler(chkWebcam_CheckedChanged);

            // lblWebcamHeading
            lblWebcamHeading.AutoSize = true;
            lblWebcamHeading.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            lblWebcamHeading.ForeColor = Color.White;
            lblWebcamHeading.Location = new Point(75, 10);
            lblWebcamHeading.Name = "lblWebcamHeading";
            lblWebcamHeading.Size = new Size(59, 15);
            lblWebcamHeading.TabIndex = 117;
            lblWebcamHeading.Text = "WEBCAM";

            // picWebcam
            picWebcam.Image = Properties.Resources.camera_on;
            picWebcam.Location = new Point(34, 1);
            picWebcam.Name = "picWebcam";
            picWebcam.Size = new Size(32, 32);
            picWebcam.TabIndex = 116;
            picWebcam.TabStop = false;

            // pnlMicrophone
            pnlMicrophone.Controls.Add(picMic);
            pnlMicrophone.Controls.Add(chkMicrophone);
            pnlMicrophone.Controls.Add(lblMicHeading);
            pnlMicrophone.Location = new Point(3, 64);
            pnlMicrophone.Name = "pnlMicrophone";
            pnlMicrophone.Size = new Size(368, 36);
            pnlMicrophone.TabIndex = 118;

            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            label1.ForeColor = Color.White;
            label1.Location = new Point(9, 113);
            label1.Name = "label1";
            label1.Size = new Size(253, 15);
            label1.TabIndex = 119;
            label1.Text = "Note: Administrator permission are required";

            // frmPrivacy
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(37, 44, 52);
            ClientSize = new Size(375, 200);
            ControlBox = false;
            Controls.Add(label1);
            Controls.Add(pnlMicrophone);
            Controls.Add(pnlWebcam);
            Controls.Add(pnlButtons);
            Controls.Add(label23);
            Controls.Add(label2);
            Controls.Add(label26);
            Controls.Add(label24);
            Controls.Add(pnlHeader);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrivacy";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Fast Screen Recorder";
            Load += new EventHandler(frmPrivacy_Load);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((ISupportInitialize)picHeaderLogo).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)picMic).EndInit();
            pnlButtons.ResumeLayout(false);
            pnlWebcam.ResumeLayout(false);
            pnlWebcam.PerformLayout();
            ((ISupportInitialize)picWebcam).EndInit();
            pnlMicrophone.ResumeLayout(false);
            pnlMicrophone.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Program.DragForm receives the mouse event so the form can be moved by its custom
                // header, since FormBorderStyle is None.
                Program.DragForm(this, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, Name);
            }
        }

        private void frmPrivacy_Load(object sender, EventArgs e)
        {
            try
            {
                // Example with the main form at (100,100) and size 800x600, and this dialog at
                // 375x200: top = 100 + (600-200)/2 = 300, and left = 100 + (800-375)/2 = 100 + 212
                // = 312, using integer division.
                Screen oScreen = Screen.FromPoint(Program.oMainForm.Location);
                int lTop = Program.oMainForm.Location.Y + (Program.oMainForm.Height - Height) / 2;
                int lLeft = Program.oMainForm.Location.X + (Program.oMainForm.Width - Width) / 2;

                // Bottom and right are clamped first, then left and top. If the dialog is larger
                // than the screen, the top-left edge is kept on screen. Example: screen right
                // 1920, main form X 1800, width 200, gives left = 1800 + (-175)/2 = 1713; 1713 +
                // 375 exceeds 1920, so left becomes 1545.
                if (lTop + Height > oScreen.Bounds.Bottom)
                {
                    lTop = oScreen.Bounds.Bottom - Height;
                }
                if (lLeft + Width > oScreen.Bounds.Right)
                {
                    lLeft = oScreen.Bounds.Right - Width;
                }
                if (lLeft < oScreen.Bounds.Left)
                {
                    lLeft = oScreen.Bounds.Left;
                }
                if (lTop < oScreen.Bounds.Top)
                {
                    lTop = oScreen.Bounds.Top;
                }
                Location = new Point(lLeft, lTop);

                // The webcam row appears only when the camera is not yet allowed, so
                // already-allowed devices are never offered.
                if (!Program.bCameraAllowedFromPrivacy)
                {
                    pnlWebcam.Visible = true;
                }
                else
                {
                    pnlWebcam.Visible = false;
                }

                if (!Program.bMicAllowedFromPrivacy)
                {
                    pnlMicrophone.Visible = true;
                    // The webcam row spans 26 to 62, so Top 70 places the microphone row below it.
                    // If the webcam row is hidden, the microphone row takes its slot at the top.
                    if (pnlWebcam.Visible)
                    {
                        pnlMicrophone.Top = 70;
                    }
                    else
                    {
                        pnlMicrophone.Top = pnlWebcam.Top;
                    }
                }
                else
                {
                    pnlMicrophone.Visible = false;
                }

                // Activates the dialog, brings it to the foreground and makes it topmost, so it
                // appears above the main form.
                Activate();
                Program.SetForegroundWindow(Handle);
                Program.ShowWindowsTopMost(Handle);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmPrivacy_Load", ex.Message, Name);
            }
        }

        /// <summary>
        /// Closes the dialog without changing anything, the same as the header close button.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnCancel_Click", ex.Message, Name);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnClose_Click", ex.Message, Name);
            }
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            try
            {
                // Bit code: 1 means webcam, 2 means microphone, 3 means both. A device that is
                // already allowed adds nothing even if its box is ticked. When the code stays 0,
                // nothing runs and the dialog remains open.
                int iResp = 0;
                if (!Program.bCameraAllowedFromPrivacy && chkWebcam.Checked)
                {
                    iResp = iResp + 1;
                }
                if (!Program.bMicAllowedFromPrivacy && chkMicrophone.Checked)
                {
                    iResp = iResp + 2;
                }
                if (iResp > 0)
                {
                    // The code is passed to the application's own executable as "prenable N". The
                    // runas verb requires UseShellExecute to be true and requests elevation. If
                    // the elevation prompt is declined, Start throws; the catch below logs the
                    // error and the dialog stays open.
                    ProcessStartInfo procStartInfo = new ProcessStartInfo(Application.ExecutablePath, "prenable " + iResp);
                    procStartInfo.Verb = "runas";
                    procStartInfo.UseShellExecute = true;
                    Process process = new Process();
                    process.StartInfo = procStartInfo;
                    process.Start();
                    // Blocks the UI thread until the elevated process exits, and only then closes
                    // the dialog.
                    process.WaitForExit();
                    process.Dispose();
                    Close();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnEnable_Click", ex.Message, Name);
            }
        }

        /// <summary>
        /// Both checkbox handlers recompute whether ENABLE can be clicked from the current state of
        /// both boxes.
        /// </summary>
        private void chkWebcam_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableButtonEnable();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("chkWebcam_CheckedChanged", ex.Message, Name);
            }
        }

        private void chkMicrophone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnableDisableButtonEnable();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("chkMicrophone_CheckedChanged", ex.Message, Name);
            }
        }

        /// <summary>
        /// ENABLE stays clickable while the box of at least one blocked device is ticked. Both
        /// boxes start ticked.
        /// </summary>
        private void EnableDisableButtonEnable()
        {
            try
            {
                // A ticked box counts only when its device is still blocked. For example, with the
                // microphone already allowed, ENABLE depends on the webcam box alone.
                if((chkMicrophone.Checked && !Program.bMicAllowedFromPrivacy) || (chkWebcam.Checked && !Program.bCameraAllowedFromPrivacy))
                {
                    btnEnable.Enabled = true;
                }
                else
                {
                    btnEnable.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("EnableDisableButtonEnable", ex.Message, Name);
            }
        }
    }//end of class frmPrivacy
}//end of namespace FastScreenRecorder
