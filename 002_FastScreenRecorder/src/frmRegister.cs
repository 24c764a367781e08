/*
 * Borderless registration dialog that hosts a RegControl and reacts to its three events. Purchase
 * opens the purchase page with setup source, campaign and an optional affiliate id in the query.
 * Register checks the entered key through Program.RegisterVerify, saves on success, refreshes the
 * main form and shows the returned message. Continue Trial and the close button only close the
 * dialog. On load the dialog is placed next to oCallingForm, clamped onto that form's screen, or
 * else centered on the primary working area; SetRegistrationState then fills the title and status
 * label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using Microsoft.Win32;

namespace FastScreenRecorder
{
    public class frmRegister : System.Windows.Forms.Form
    {
        #region Class Variables
        private System.ComponentModel.IContainer components;
        private RegControl regCont;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox picHeaderLogo;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private Button3State btnClose;
        private Label lblBottom;
        private Label label2;
        private Label lblLeft;
        private Label lblRight;
        private Label lblRegStatus;

        private string m_sTempRegKey = string.Empty;

        /// <summary>
        /// Assign before showing to place the dialog at this form's position; when null the dialog
        /// is centered and brought to the foreground instead.
        /// </summary>
        public Form oCallingForm;
        #endregion Class Variables

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FastScreenRecorder.BorderSettings borderSettings1 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings2 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings3 = new FastScreenRecorder.BorderSettings();
            FastScreenRecorder.BorderSettings borderSettings4 = new FastScreenRecorder.BorderSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblRegStatus = new System.Windows.Forms.Label();
            this.picHeaderLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBottom = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.btnClose = new FastScreenRecorder.Button3State();
            this.regCont = new FastScreenRecorder.RegControl();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.pnlHeader.Size = new System.Drawing.Size(810, 32);
            this.pnlHeader.TabIndex = 56;
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // lblRegStatus
            // 
            this.lblRegStatus.AutoSize = true;
            this.lblRegStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblRegStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblRegStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.lblRegStatus.Location = new System.Drawing.Point(110, 8);
            this.lblRegStatus.Name = "lblRegStatus";
            this.lblRegStatus.Size = new System.Drawing.Size(0, 15);
            this.lblRegStatus.TabIndex = 95;
            this.lblRegStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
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
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(185)))), ((int)(((byte)(254)))));
            this.lblTitle.Location = new System.Drawing.Point(38, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(67, 21);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Register";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Location = new System.Drawing.Point(762, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(40, 15);
            this.panel1.TabIndex = 0;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.lblBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBottom.Location = new System.Drawing.Point(0, 251);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(812, 1);
            this.lblBottom.TabIndex = 57;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(812, 1);
            this.label2.TabIndex = 60;
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.lblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(1, 252);
            this.lblLeft.TabIndex = 59;
            // 
            // lblRight
            // 
            this.lblRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(61)))), ((int)(((byte)(61)))));
            this.lblRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRight.Location = new System.Drawing.Point(811, 0);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(1, 252);
            this.lblRight.TabIndex = 58;
            // 
            // btnClose
            // 
            this.btnClose.ControlId = 0;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DisabledBackColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings1.BottomBorderWidth = 0;
            borderSettings1.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings1.LeftBorderWidth = 0;
            borderSettings1.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings1.RightBorderWidth = 0;
            borderSettings1.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings1.TopBorderWidth = 0;
            this.btnClose.DisabledBorderSettings = borderSettings1;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForecolor = System.Drawing.Color.Empty;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownBackColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings2.BottomBorderWidth = 0;
            borderSettings2.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings2.LeftBorderWidth = 0;
            borderSettings2.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings2.RightBorderWidth = 0;
            borderSettings2.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings2.TopBorderWidth = 0;
            this.btnClose.DownBorderSettings = borderSettings2;
            this.btnClose.DownFont = null;
            this.btnClose.DownForecolor = System.Drawing.Color.Empty;
            this.btnClose.DownImage = global::FastScreenRecorder.Properties.Resources.close_d;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings3.BottomBorderWidth = 0;
            borderSettings3.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings3.LeftBorderWidth = 0;
            borderSettings3.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings3.RightBorderWidth = 0;
            borderSettings3.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings3.TopBorderWidth = 0;
            this.btnClose.HoverBorderSettings = borderSettings3;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForecolor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::FastScreenRecorder.Properties.Resources.close_h;
            this.btnClose.LeftDisabledImage = null;
            this.btnClose.LeftDownImage = null;
            this.btnClose.LeftHoverImage = null;
            this.btnClose.LeftNormalImage = null;
            this.btnClose.Location = new System.Drawing.Point(23, 0);
            this.btnClose.Name = "btnClose";
            borderSettings4.BottomBorderColor = System.Drawing.Color.Empty;
            borderSettings4.BottomBorderWidth = 0;
            borderSettings4.LeftBorderColor = System.Drawing.Color.Empty;
            borderSettings4.LeftBorderWidth = 0;
            borderSettings4.RightBorderColor = System.Drawing.Color.Empty;
            borderSettings4.RightBorderWidth = 0;
            borderSettings4.TopBorderColor = System.Drawing.Color.Empty;
            borderSettings4.TopBorderWidth = 0;
            this.btnClose.NormalBorderSettings = borderSettings4;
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
            // regCont
            // 
            this.regCont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.regCont.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.regCont.Location = new System.Drawing.Point(0, 54);
            this.regCont.Name = "regCont";
            this.regCont.SEnteredKey = "";
            this.regCont.Size = new System.Drawing.Size(807, 185);
            this.regCont.TabIndex = 0;
            this.regCont.ContinueTrialClicked += new FastScreenRecorder.RegControl.delContinueTrialClicked(this.regCont_ContinueTrialClicked);
            this.regCont.PurchaseBtnClicked += new FastScreenRecorder.RegControl.delPurchaseBtnClicked(this.regCont_PurchaseBtnClicked);
            this.regCont.RegisterBtnClicked += new FastScreenRecorder.RegControl.delRegisterBtnClicked(this.regCont_RegisterBtnClicked);
            // 
            // frmRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(44)))), ((int)(((byte)(52)))));
            this.ClientSize = new System.Drawing.Size(812, 252);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.regCont);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Register Now";
            this.Load += new System.EventHandler(this.frmRegister_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region Properties
        public string sTempRegKey
        {
            get { return m_sTempRegKey; }
            set
            {
                m_sTempRegKey = value;
                // Copies the key into the hosted control, so it appears there as soon as this
                // property is assigned.
                regCont.SEnteredKey = m_sTempRegKey;
            }
        }
        #endregion Properties

        #region Constructor
        public frmRegister()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Control Events
        private void regCont_PurchaseBtnClicked(object sender)
        {
            try
            {
                // The query carries setup source, campaign and a fixed step value; the affiliate
                // id is appended only when one is known.
                string sURI = "https://gardatec.com/fast-screen-recorder/purchase.html?utm_source=" + Program.sSetupSource + "&utm_campaign=" + Program.sSetupCampaign + "&step=app_rbuy";
                if (!string.IsNullOrEmpty(Program.sAffiliateId))
                {
                    sURI += "&p_affid=" + Program.sAffiliateId;
                }
                // Process.Start with a URL lets the shell open it in the default browser; any
                // failure is only logged.
                System.Diagnostics.Process.Start(sURI);
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("regCont_PurchaseBtnClicked", ex.Message, "frmRegister");
            }
        }

        private void regCont_RegisterBtnClicked(object sender)
        {
            try
            {
                RegControl oTempControl = (RegControl)sender;
                string sMessage = string.Empty;
                // Captured first because RegisterVerify may change Program.sUserEmail.
                string sPrevEmail = Program.sUserEmail;
                int nRegistered = Program.RegisterVerify(oTempControl.SEnteredKey, out sMessage);

                bool bEmailModified = false;
                // A non-empty email that differs from the previous one is marked modified for
                // saving. An empty result is rolled back to the previous email, so a stored email
                // is never cleared here. Example: previous A and result empty restores A, with
                // bEmailModified false.
                if (!string.IsNullOrEmpty(Program.sUserEmail))
                {
                    if (Program.sUserEmail != sPrevEmail)
                    {
                        bEmailModified = true;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(sPrevEmail))
                    {
                        Program.sUserEmail = sPrevEmail;
                    }
                }

                // A result of 0 is treated as success; only then is the registration saved and the
                // dialog closed after the message.
                if (nRegistered == 0)
                {
                    Program.SaveInRegistry(bEmailModified);
                }

                // The main form is refreshed and the message shown whether or not verification
                // succeeded.
                Program.oMainForm.SetRegistrationState();
                MessageBox.Show(sMessage, Program.sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (nRegistered == 0)
                {
                    this.Close();
                }
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("regCont_RegisterBtnClicked", ex.Message, "frmRegister");
            }
        }

        private void regCont_ContinueTrialClicked(object sender)
        {
            try
            {
                Close();
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("regCont_ContinueTrialClicked", ex.Message, "frmRegister");
            }
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            try
            {
                if (oCallingForm != null)
                {
                    // The target screen is the one containing the caller's top-left corner.
                    Screen myScreen = Screen.FromPoint(oCallingForm.Location);
                    int mainX = oCallingForm.Left;
                    int mainY = oCallingForm.Top;

                    // Right and bottom overflow are corrected first, then left and top, so a
                    // dialog larger than the screen ends up aligned to the screen's top-left.
                    // Example: screen right edge 1920, caller Left 1500, width 812; 1500 + 812
                    // exceeds 1920, so mainX becomes 1108.
                    if (mainY + this.Height > myScreen.Bounds.Bottom)
                    {
                        mainY = myScreen.Bounds.Bottom - this.Height;
                    }
                    if (mainX + this.Width > myScreen.Bounds.Right)
                    {
                        mainX = myScreen.Bounds.Right - this.Width;
                    }

                    if (mainX < myScreen.Bounds.Left)
                    {
                        mainX = myScreen.Bounds.Left;
                    }
                    if (mainY < myScreen.Bounds.Top)
                    {
                        mainY = myScreen.Bounds.Top;
                    }
                    this.Location = new Point(mainX, mainY);
                    this.lblTitle.Text = "Register";
                    // The status label's X follows the title in use: 100 for the short title here,
                    // 190 for the application title below.
                    this.lblRegStatus.Left = 100;
                }
                else
                {
                    // Without a caller, the dialog is centered by halving the spare width and
                    // height of the primary working area.
                    this.Left = (Program.GetPrimaryWorkingAreaWidth() - this.Width) / 2;
                    this.Top = (Program.GetPrimaryWorkingAreaHeight() - this.Height) / 2;
                    this.lblTitle.Text = Program.sAppTitle;
                    this.lblRegStatus.Left = 190;

                    this.Activate();
                    Program.SetForegroundWindow(this.Handle);
                }
                // Runs on both paths, so the title and status label are filled before the dialog
                // first appears.
                SetRegistrationState();
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("frmRegister_Load", ex.Message, "frmRegister");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("regCont_ContinueTrialClicked", ex.Message, "frmRegister");
            }
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Shared by the header panel, the title and the status label, so the borderless
                // window can be dragged by any of them.
                Program.DragForm(this, e);
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, "frmRegister");
            }
        }
        #endregion Control Events

        #region Methods
        internal void SetRegistrationState()
        {
            try
            {
                string sAppProductTitle = string.Format(FastScreenRecorder.Properties.Resources.Main_VersionString, Application.ProductVersion);
                // Leaves a {0} placeholder after the product name, filled later with the
                // registered or unregistered word.
                string sTempOut = Program.sApplicationProduct + " ({0}) - " + sAppProductTitle;

                string stringReg = Properties.Resources.Main_UnRegistered;
                string sRemainingDays = string.Empty;
                if (Program.bRegistered)
                {
                    stringReg = Properties.Resources.Main_Registered;
                    sRemainingDays = string.Format(FastScreenRecorder.Properties.Resources.Main_RemainingDays, Program.nDaysRemaining);
                    // The window title uses the remaining-days text as it is, while the label
                    // strips its "- " and wraps it in parentheses.
                    string sRemainingDaysForAboutText = string.Format(FastScreenRecorder.Properties.Resources.Main_RemainingDays.Replace("- ",""), Program.nDaysRemaining);
                    lblRegStatus.Text = " - " + stringReg + " " + Application.ProductVersion + " (" + sRemainingDaysForAboutText + ")";
                    lblRegStatus.ForeColor = Color.FromArgb(49, 203, 41);
                }
                else
                {
                    // Unregistered shows orange without days, and sRemainingDays stays empty, so
                    // the window title ends with only a trailing space.
                    lblRegStatus.Text = " - " + stringReg + " " + Application.ProductVersion;
                    lblRegStatus.ForeColor = Color.FromArgb(252, 153, 37);
                }
                sTempOut = string.Format(sTempOut, stringReg);
                this.Text = sTempOut + " " + sRemainingDays;
            }
            catch (System.Exception ex)
            {
                Program.oErrorLog.Write("SetRegistrationState", ex.Message, "frmSettings");
            }
        }
        #endregion Methods
    }
}
