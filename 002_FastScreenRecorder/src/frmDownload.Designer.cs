namespace FastScreenRecorder
{
    partial class frmDownload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnRetry = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUpdateText = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMissingFile = new System.Windows.Forms.Panel();
            this.lblRequiredFile = new System.Windows.Forms.Label();
            this.lblRequiredFileMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlMissingFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(20, 87);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(167, 13);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "Status :  Download Not Started";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 47);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(364, 23);
            this.progressBar1.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(200, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(20, 20);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(168, 13);
            this.lblFileName.TabIndex = 11;
            this.lblFileName.Text = "Currently Downloading :  None";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnRetry
            // 
            this.btnRetry.Enabled = false;
            this.btnRetry.Location = new System.Drawing.Point(119, 13);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(75, 23);
            this.btnRetry.TabIndex = 13;
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.lblFileName);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 111);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnRetry);
            this.panel2.Location = new System.Drawing.Point(1, 111);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 48);
            this.panel2.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblUpdateText);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(396, 111);
            this.panel3.TabIndex = 16;
            // 
            // lblUpdateText
            // 
            this.lblUpdateText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdateText.Location = new System.Drawing.Point(16, 55);
            this.lblUpdateText.Name = "lblUpdateText";
            this.lblUpdateText.Size = new System.Drawing.Size(369, 45);
            this.lblUpdateText.TabIndex = 12;
            this.lblUpdateText.Text = "Status : Checking for required file";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(156, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 19);
            this.label2.TabIndex = 11;
            this.label2.Text = "Please wait";
            // 
            // pnlMissingFile
            // 
            this.pnlMissingFile.Controls.Add(this.lblRequiredFileMessage);
            this.pnlMissingFile.Controls.Add(this.lblRequiredFile);
            this.pnlMissingFile.Location = new System.Drawing.Point(0, 0);
            this.pnlMissingFile.Name = "pnlMissingFile";
            this.pnlMissingFile.Size = new System.Drawing.Size(388, 111);
            this.pnlMissingFile.TabIndex = 17;
            this.pnlMissingFile.Visible = false;
            // 
            // lblRequiredFile
            // 
            this.lblRequiredFile.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredFile.Location = new System.Drawing.Point(-2, 16);
            this.lblRequiredFile.Name = "lblRequiredFile";
            this.lblRequiredFile.Size = new System.Drawing.Size(392, 19);
            this.lblRequiredFile.TabIndex = 12;
            this.lblRequiredFile.Text = "Required File Missing!";
            this.lblRequiredFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRequiredFileMessage
            // 
            this.lblRequiredFileMessage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRequiredFileMessage.Location = new System.Drawing.Point(16, 55);
            this.lblRequiredFileMessage.Name = "lblRequiredFileMessage";
            this.lblRequiredFileMessage.Size = new System.Drawing.Size(369, 45);
            this.lblRequiredFileMessage.TabIndex = 13;
            this.lblRequiredFileMessage.Text = "Application could not download the required file. Check your internet connection and retry again.";
            // 
            // frmDownload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(396, 160);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlMissingFile);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmDownload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Downloading required files";
            this.Load += new System.EventHandler(this.frmDownload_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlMissingFile.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblUpdateText;
        private System.Windows.Forms.Panel pnlMissingFile;
        private System.Windows.Forms.Label lblRequiredFileMessage;
        private System.Windows.Forms.Label lblRequiredFile;
    }
}
