/*
 * Shows a borderless upgrade offer with three ways out: Purchase opens the store page in the
 * browser, Register only closes, and Continue Trial or the close button also only close. Purchase
 * and Register set the public flag bShowRegisterDialog before closing, so the flag is the one
 * result the form exposes once it is gone. On load the form centres itself on the primary working
 * area and clamps to the screen bounds. It then brings itself to the front, records under
 * HKCU\Software that the offer was shown, and fills the header status through
 * SetRegistrationState.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FastScreenRecorder.Properties;
using Microsoft.Win32;
using System.Diagnostics;

namespace FastScreenRecorder
{
    public class frmRegisterNag2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label lblBottom;
        private Button3State btnClose;
        private Label lblLeft;
        private Label lblRight;
        private Panel pnlHeader;
        private PictureBox picHeaderLogo;
        private Label lblTitle;
        private Panel panel1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label lblFeature3;
        private Label lblFeature2;
        private Label lblFeature1;
        private Label lblUpgrade;
        private Label lblUsing;
        private Label label1;
        private PictureBox pic30days;
        private PictureBox picBox;
        private LinkLabel lnkContinuetrial;
        private cCustomColorButton btnRegister;
        private cCustomColorButton btnPurchase;
        private Label lblRegStatus;
        /// <summary>
        /// Starts false and is set to true only by the Purchase and Register handlers, in each case
        /// before Close runs; the close button and Continue Trial leave it false.
        /// </summary>
        public bool bShowRegisterDialog = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// With FormBorderStyle None, the four 1-pixel gray labels draw the border around the
        /// 812x252 client area. The header panel, title and status label all send MouseDown to
        /// pnlHeader_MouseDown, so a drag can start on any of them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegisterNag2));
            label2 = new Label();
            lblBottom = new Label();
            lblLeft = new Label();
            lblRight = new Label();
            pnlHeader = new Panel();
            lblRegStatus = new Label();
            picHeaderLogo = new PictureBox();
            lblTitle = new Label();
            panel1 = new Panel();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            lblFeature3 = new Label();
            lblFeature2 = new Label();
            lblFeature1 = new Label();
            lblUpgrade = new Label();
            lblUsing = new Label();
            label1 = new Label();
            pic30days = new PictureBox();
            picBox = new PictureBox();
            lnkContinuetrial = new LinkLabel();
            btnClose = new Button3State();
            btnRegister = new cCustomColorButton();
            btnPurchase = new cCustomColorButton();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picHeaderLogo)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pic30days)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picBox)).BeginInit();
            this.SuspendLayout();
            label2.BackColor = Color.FromArgb(61, 61, 61);
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(0, 0);
            label2.Name = "label2";
            label2.Size = new Size(812, 1);
            label2.TabIndex = 144;
            lblBottom.BackColor = Color.FromArgb(61, 61, 61);
            lblBottom.ImeMode = ImeMode.NoControl;
            lblBottom.Location = new Point(0, 251);
            lblBottom.Name = "lblBottom";
            lblBottom.Size = new Size(812, 1);
            lblBottom.TabIndex = 141;
            lblLeft.BackColor = Color.FromArgb(61, 61, 61);
            lblLeft.ImeMode = ImeMode.NoControl;
            lblLeft.Location = new Point(0, 0);
            lblLeft.Name = "lblLeft";
            lblLeft.Size = new Size(1, 252);
            lblLeft.TabIndex = 143;
            lblRight.BackColor = Color.FromArgb(61, 61, 61);
            lblRight.ImeMode = ImeMode.NoControl;
            lblRight.Location = new Point(811, 0);
            lblRight.Name = "lblRight";
            lblRight.Size = new Size(1, 252);
            lblRight.TabIndex = 142;
            pnlHeader.BackColor = Color.Black;
            pnlHeader.Controls.Add(lblRegStatus);
            pnlHeader.Controls.Add(picHeaderLogo);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(panel1);
            pnlHeader.Location = new Point(1, 1);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(810, 32);
            pnlHeader.TabIndex = 140;
            pnlHeader.MouseDown += new MouseEventHandler(pnlHeader_MouseDown);
            lblRegStatus.AutoSize = true;
            lblRegStatus.BackColor = Color.Transparent;
            lblRegStatus.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblRegStatus.ForeColor = Color.FromArgb(208, 208, 208);
            lblRegStatus.Location = new Point(190, 8);
            lblRegStatus.Name = "lblRegStatus";
            lblRegStatus.Size = new Size(0, 15);
            lblRegStatus.TabIndex = 95;
            lblRegStatus.MouseDown += new MouseEventHandler(pnlHeader_MouseDown);
            picHeaderLogo.Image = Resources.fsr_header_icon;
            picHeaderLogo.Location = new Point(9, 1);
            picHeaderLogo.Name = "picHeaderLogo";
            picHeaderLogo.Size = new Size(26, 26);
            picHeaderLogo.TabIndex = 91;
            picHeaderLogo.TabStop = false;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblTitle.ForeColor = Color.FromArgb(74, 185, 254);
            lblTitle.Location = new Point(38, 3);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(155, 21);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Fast Screen Recorder";
            lblTitle.MouseDown += new MouseEventHandler(pnlHeader_MouseDown);
            panel1.Controls.Add(btnClose);
            panel1.Location = new Point(762, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(40, 15);
            panel1.TabIndex = 0;
            pictureBox3.Image = Resources.WhiteTick;
            pictureBox3.Location = new Point(193, 140);
            pictureBox3.Margin = new Padding(0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(16, 16);
            pictureBox3.TabIndex = 139;
            pictureBox3.TabStop = false;
            pictureBox2.Image = Resources.WhiteTick;
            pictureBox2.Location = new Point(193, 163);
            pictureBox2.Margin = new Padding(0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(16, 16);
            pictureBox2.TabIndex = 138;
            pictureBox2.TabStop = false;
            pictureBox1.Image = Resources.WhiteTick;
            pictureBox1.Location = new Point(193, 117);
            pictureBox1.Margin = new Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 16);
            pictureBox1.TabIndex = 137;
            pictureBox1.TabStop = false;
            lblFeature3.AutoSize = true;
            lblFeature3.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblFeature3.ForeColor = Color.White;
            lblFeature3.Location = new Point(210, 165);
            lblFeature3.Name = "lblFeature3";
            lblFeature3.Size = new Size(187, 15);
            lblFeature3.TabIndex = 136;
            lblFeature3.Text = "30 Days Money Back Guarantee!";
            lblFeature2.AutoSize = true;
            lblFeature2.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblFeature2.ForeColor = Color.White;
            lblFeature2.Location = new Point(210, 141);
            lblFeature2.Name = "lblFeature2";
            lblFeature2.Size = new Size(232, 15);
            lblFeature2.TabIndex = 135;
            lblFeature2.Text = "Minimum price gurantee of the product.";
            lblFeature1.AutoSize = true;
            lblFeature1.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblFeature1.ForeColor = Color.White;
            lblFeature1.Location = new Point(210, 118);
            lblFeature1.Name = "lblFeature1";
            lblFeature1.Size = new Size(362, 15);
            lblFeature1.TabIndex = 134;
            lblFeature1.Text = "Get 2 registration keys at the price of one. Validity(1 Year /1 pc).";
            lblUpgrade.AutoSize = true;
            lblUpgrade.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblUpgrade.ForeColor = Color.FromArgb(0, 157, 255);
            lblUpgrade.Location = new Point(186, 87);
            lblUpgrade.Name = "lblUpgrade";
            lblUpgrade.Size = new Size(261, 21);
            lblUpgrade.TabIndex = 133;
            lblUpgrade.Text = "Buy 1 Get 1 Free and Save Money";
            lblUsing.AutoSize = true;
            lblUsing.Font = new Font("Segoe UI", 26F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblUsing.ForeColor = Color.FromArgb(252, 153, 37);
            lblUsing.Location = new Point(181, 48);
            lblUsing.Name = "lblUsing";
            lblUsing.Size = new Size(461, 36);
            lblUsing.TabIndex = 132;
            lblUsing.Text = "Hey! It's time to upgrade application";
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
            label1.ForeColor = Color.White;
            label1.Location = new Point(699, 231);
            label1.Name = "label1";
            label1.Size = new Size(73, 12);
            label1.TabIndex = 131;
            label1.Text = "Recommended";
            pic30days.Image = Resources._30day_shield;
            pic30days.Location = new Point(187, 190);
            pic30days.Margin = new Padding(0);
            pic30days.Name = "pic30days";
            pic30days.Size = new Size(110, 50);
            pic30days.TabIndex = 130;
            pic30days.TabStop = false;
            picBox.Image = Resources.fsr_box_for_nag;
            picBox.Location = new Point(11, 41);
            picBox.Margin = new Padding(0);
            picBox.Name = "picBox";
            picBox.Size = new Size(150, 200);
            picBox.TabIndex = 129;
            picBox.TabStop = false;
            lnkContinuetrial.ActiveLinkColor = Color.White;
            lnkContinuetrial.AutoSize = true;
            lnkContinuetrial.Cursor = Cursors.Hand;
            lnkContinuetrial.Font = new Font("Segoe UI", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            lnkContinuetrial.LinkColor = Color.White;
            lnkContinuetrial.Location = new Point(439, 207);
            lnkContinuetrial.Name = "lnkContinuetrial";
            lnkContinuetrial.Size = new Size(87, 17);
            lnkContinuetrial.TabIndex = 128;
            lnkContinuetrial.TabStop = true;
            lnkContinuetrial.Text = "Continue Trial";
            lnkContinuetrial.VisitedLinkColor = Color.White;
            lnkContinuetrial.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkContinuetrial_LinkClicked);
            btnClose.ControlId = 0;
            btnClose.Cursor = Cursors.Hand;
            btnClose.DisabledBackColor = Color.Empty;
            BorderSettings borderSettings1 = new BorderSettings();
            borderSettings1.BottomBorderColor = Color.Empty;
            borderSettings1.BottomBorderWidth = 0;
            borderSettings1.LeftBorderColor = Color.Empty;
            borderSettings1.LeftBorderWidth = 0;
            borderSettings1.RightBorderColor = Color.Empty;
            borderSettings1.RightBorderWidth = 0;
            borderSettings1.TopBorderColor = Color.Empty;
            borderSettings1.TopBorderWidth = 0;
            btnClose.DisabledBorderSettings = borderSettings1;
            btnClose.DisabledFont = null;
            btnClose.DisabledForecolor = Color.Empty;
            btnClose.DisabledImage = null;
            btnClose.DownBackColor = Color.Empty;
            BorderSettings borderSettings2 = new BorderSettings();
            borderSettings2.BottomBorderColor = Color.Empty;
            borderSettings2.BottomBorderWidth = 0;
            borderSettings2.LeftBorderColor = Color.Empty;
            borderSettings2.LeftBorderWidth = 0;
            borderSettings2.RightBorderColor = Color.Empty;
            borderSettings2.RightBorderWidth = 0;
            borderSettings2.TopBorderColor = Color.Empty;
            borderSettings2.TopBorderWidth = 0;
            btnClose.DownBorderSettings = borderSettings2;
            btnClose.DownFont = null;
            btnClose.DownForecolor = Color.Empty;
            btnClose.DownImage = Properties.Resources.close_d;
            btnClose.HoverBackColor = Color.Empty;
            BorderSettings borderSettings3 = new BorderSettings();
            borderSettings3.BottomBorderColor = Color.Empty;
            borderSettings3.BottomBorderWidth = 0;
            borderSettings3.LeftBorderColor = Color.Empty;
            borderSettings3.LeftBorderWidth = 0;
            borderSettings3.RightBorderColor = Color.Empty;
            borderSettings3.RightBorderWidth = 0;
            borderSettings3.TopBorderColor = Color.Empty;
            borderSettings3.TopBorderWidth = 0;
            btnClose.HoverBorderSettings = borderSettings3;
            btnClose.HoverFont = null;
            btnClose.HoverForecolor = Color.Empty;
            btnClose.HoverImage = Properties.Resources.close_h;
            btnClose.LeftDisabledImage = null;
            btnClose.LeftDownImage = null;
            btnClose.LeftHoverImage = null;
            btnClose.LeftNormalImage = null;
            btnClose.Location = new Point(23, 0);
            btnClose.Name = "btnClose";
            BorderSettings borderSettings4 = new BorderSettings();
            borderSettings4.BottomBorderColor = Color.Empty;
            borderSettings4.BottomBorderWidth = 0;
            borderSettings4.LeftBorderColor = Color.Empty;
            borderSettings4.LeftBorderWidth = 0;
            borderSettings4.RightBorderColor = Color.Empty;
            borderSettings4.RightBorderWidth = 0;
            borderSettings4.TopBorderColor = Color.Empty;
            borderSettings4.TopBorderWidth = 0;
            btnClose.NormalBorderSettings = borderSettings4;
            btnClose.NormalImage = Properties.Resources.close_n;
            btnClose.ResizableButton = false;
            btnClose.RightDisabledImage = null;
            btnClose.RightDownImage = null;
            btnClose.RightHoverImage = null;
            btnClose.RightNormalImage = null;
            btnClose.Size = new Size(13, 13);
            btnClose.TabIndex = 57;
            btnClose.TextHeight = 0F;
            btnClose.TextLeft = 0F;
            btnClose.TextTop = 0F;
            btnClose.TextWidth = 0F;
            btnClose.ThreePartImage = false;
            btnClose.UseColorTransition = false;
            btnClose.UseCompatibleTextRendering = true;
            btnClose.UseDefaultAppearance = false;
            btnClose.UseTextHeight = false;
            btnClose.UseTextLeft = false;
            btnClose.UseTextTop = false;
            btnClose.UseTextWidth = false;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.WrapText = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            btnRegister.BackColor = Color.White;
            btnRegister.BorderColor = Color.FromArgb(0, 128, 15);
            btnRegister.Cursor = Cursors.Hand;
            btnRegister.DisabledColor = Color.White;
            btnRegister.DownColor = Color.FromArgb(28, 168, 23);
            btnRegister.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            btnRegister.ForeColor = Color.White;
            btnRegister.HoverColor = Color.FromArgb(49, 203, 41);
            btnRegister.Location = new Point(536, 199);
            btnRegister.Name = "btnRegister";
            btnRegister.NormalColor = Color.FromArgb(2, 138, 0);
            btnRegister.Size = new Size(128, 32);
            btnRegister.TabIndex = 127;
            btnRegister.Text = "Register Now";
            btnRegister.UseCompatibleTextRendering = true;
            btnRegister.UseVisualStyleBackColor = false;
            btnRegister.Click += new EventHandler(btnRegister_Click);
            btnPurchase.BackColor = Color.White;
            btnPurchase.BorderColor = Color.FromArgb(195, 64, 0);
            btnPurchase.Cursor = Cursors.Hand;
            btnPurchase.DisabledColor = Color.White;
            btnPurchase.DownColor = Color.FromArgb(245, 104, 1);
            btnPurchase.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            btnPurchase.ForeColor = Color.White;
            btnPurchase.HoverColor = Color.FromArgb(232, 63, 0);
            btnPurchase.Location = new Point(669, 199);
            btnPurchase.Name = "btnPurchase";
            btnPurchase.NormalColor = Color.FromArgb(240, 79, 1);
            btnPurchase.Size = new Size(128, 32);
            btnPurchase.TabIndex = 126;
            btnPurchase.Text = "Purchase Now";
            btnPurchase.UseCompatibleTextRendering = true;
            btnPurchase.UseVisualStyleBackColor = false;
            btnPurchase.Click += new EventHandler(btnPurchase_Click);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(37, 44, 52);
            ClientSize = new Size(812, 252);
            Controls.Add(label2);
            Controls.Add(lblBottom);
            Controls.Add(lblLeft);
            Controls.Add(lblRight);
            Controls.Add(pnlHeader);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Controls.Add(lblFeature3);
            Controls.Add(lblFeature2);
            Controls.Add(lblFeature1);
            Controls.Add(lblUpgrade);
            Controls.Add(lblUsing);
            Controls.Add(label1);
            Controls.Add(pic30days);
            Controls.Add(picBox);
            Controls.Add(lnkContinuetrial);
            Controls.Add(btnRegister);
            Controls.Add(btnPurchase);
            DoubleBuffered = true;
            Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRegisterNag2";
            StartPosition = FormStartPosition.Manual;
            Text = "Register Now";
            Load += new EventHandler(frmRegisterNag2_Load);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picHeaderLogo)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pic30days)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public frmRegisterNag2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A failure in Close is written to the error log and not rethrown, a pattern every handler
        /// here follows.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnClose_Click", ex.Message, "frmRegisterNag2");
            }
        }

        private void frmRegisterNag2_Load(object sender, EventArgs e)
        {
            // Centres on the working area, for example (1366 - 812) / 2 = 277; a working area
            // narrower than the form gives a negative value, which is clamped to 0 below.
            int iLeft = (Program.GetPrimaryWorkingAreaWidth() - this.Width) / 2;
            int iTop = (Program.GetPrimaryWorkingAreaHeight() - this.Height) / 2;

            if (iLeft < 0)
            {
                iLeft = 0;
            }
            if (iTop < 0)
            {
                iTop = 0;
            }

            // Make sure this dialog is not positioned outside the visible screen area
            int nScreenWidth = Program.GetPrimaryBoundsWidth();
            int nScreenHeight = Program.GetPrimaryBoundsHeight();
            // This clamp runs after the zero clamp, so if the form is taller or wider than the
            // screen bounds this result wins.
            if (((iTop + this.Height) > nScreenHeight))
            {
                iTop = (nScreenHeight - this.Height);
            }
            if (((iLeft + this.Width) > nScreenWidth))
            {
                iLeft = (nScreenWidth - this.Width);
            }

            this.Location = new Point(iLeft, iTop);
            // Activate and SetForegroundWindow together raise the dialog above other windows when
            // it appears.
            this.Activate();
            Program.SetForegroundWindow(this.Handle);

            // Save that the offer was shown
            RegistryKey oParentKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
            // Declared outside the try so the finally block can close it even when CreateSubKey or
            // SetValue throws.
            RegistryKey oSettingsKey = null;
            try
            {
                if (oParentKey != null)
                {
                    // CreateSubKey opens the subkey if it exists and creates it otherwise.
                    oSettingsKey = oParentKey.CreateSubKey(Program.sRegistrySubLocation);
                    if (oSettingsKey != null)
                    {
                        // A bool passed to SetValue is stored as the string "True".
                        oSettingsKey.SetValue("Offer11Shown", true);
                    }
                }

                // This runs inside the same try, so a registry exception skips it and leaves the
                // header status label empty.
                SetRegistrationState();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmRegisterNag2_Load", ex.Message, "frmRegisterNag2");
            }
            finally
            {
                // Closes the child key before the parent, and each only when it was opened.
                if (oSettingsKey != null)
                {
                    oSettingsKey.Close();
                    oSettingsKey = null;
                }
                if (oParentKey != null)
                {
                    oParentKey.Close();
                    oParentKey = null;
                }
            }
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            try
            {
                // The campaign values come from Program fields, and the affiliate id is appended
                // only when it is non-empty.
                string sPurchaseUrl = "https://store.example/screen-recorder/purchase.html?utm_source=" + Program.sSetupSource + "&utm_campaign=" + Program.sSetupCampaign + "&step=app_rbuy2";
                if (!String.IsNullOrEmpty(Program.sAffiliateId))
                {
                    sPurchaseUrl += "&p_affid=" + Program.sAffiliateId;
                }
                // If starting the browser throws, the flag stays false and the form stays open.
                Process.Start(sPurchaseUrl);
                this.bShowRegisterDialog = true;
                this.Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPurchase_Click", ex.Message, "frmRegisterNag1");
            }
        }
        /// <summary>
        /// Closes without setting bShowRegisterDialog, so the trial simply continues.
        /// </summary>
        private void lnkContinuetrial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPurchase_Click", ex.Message, "frmRegisterNag1");
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // Only sets the flag and closes; this form has no registration UI of its own.
                this.bShowRegisterDialog = true;
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnRegister_Click", ex.Message, "frmRegisterNag1");
            }
        }

        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Program.DragForm receives the mouse event so the captionless form can be moved
                // from its header.
                Program.DragForm(this, e);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("pnlHeader_MouseDown", ex.Message, "frmRegisterNag1");
            }
        }

        /// <summary>
        /// Builds two texts: the form caption, where the product name, a "{0}" slot and the version
        /// string are later filled with the registration word, and the header status label, green
        /// with remaining days when registered and orange without them otherwise.
        /// </summary>
        internal void SetRegistrationState()
        {
            try
            {
                string sVersionStr = string.Format(FastScreenRecorder.Properties.Resources.Main_VersionString, Application.ProductVersion);
                string sAppCaption = Program.sApplicationProduct + " ({0}) - " + sVersionStr;
                string sRegWord = FastScreenRecorder.Properties.Resources.Main_UnRegistered;
                string sDaysText = String.Empty;
                if (Program.bRegistered)
                {
                    sRegWord = FastScreenRecorder.Properties.Resources.Main_Registered;
                    sDaysText = string.Format(FastScreenRecorder.Properties.Resources.Main_RemainingDays, Program.nDaysRemaining);

                    // Removes "- " from the remaining-days format before filling in
                    // nDaysRemaining, because this text goes inside the label's parentheses after
                    // its own leading " - ".
                    string sDays = string.Format(FastScreenRecorder.Properties.Resources.Main_RemainingDays.Replace("- ", ""), Program.nDaysRemaining);
                    lblRegStatus.Text = " - " + sRegWord + " " + Application.ProductVersion + " (" + sDays + ")";
                    lblRegStatus.ForeColor = Color.FromArgb(49, 203, 41);
                }
                else
                {
                    lblRegStatus.Text = " - " + sRegWord + " " + Application.ProductVersion;
                    lblRegStatus.ForeColor = Color.FromArgb(252, 153, 37);
                }
                sAppCaption = string.Format(sAppCaption, sRegWord);
                this.Text = sAppCaption + " " + sDaysText;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetRegistrationState", ex.Message, "frmSettings");
            }
        }
    }
}
