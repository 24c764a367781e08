namespace FastScreenRecorder
{
    partial class frmWindowSelection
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLeft
            // 
            this.lblLeft.BackColor = System.Drawing.Color.Red;
            this.lblLeft.Location = new System.Drawing.Point(0, 0);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(2, 13);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Visible = false;
            // 
            // lblRight
            // 
            this.lblRight.BackColor = System.Drawing.Color.Red;
            this.lblRight.Location = new System.Drawing.Point(141, 124);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(2, 13);
            this.lblRight.TabIndex = 1;
            this.lblRight.Visible = false;
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.Color.Red;
            this.lblTop.Location = new System.Drawing.Point(91, 20);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(13, 2);
            this.lblTop.TabIndex = 2;
            this.lblTop.Visible = false;
            // 
            // lblBottom
            // 
            this.lblBottom.BackColor = System.Drawing.Color.Red;
            this.lblBottom.Location = new System.Drawing.Point(91, 35);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(13, 2);
            this.lblBottom.TabIndex = 3;
            this.lblBottom.Visible = false;
            // 
            // frmWindowSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.ControlBox = false;
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.lblLeft);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWindowSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmWindowSelection_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmWindowSelection_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmWindowSelection_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblBottom;
    }
}
