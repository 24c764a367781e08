namespace FastScreenRecorder
{
    partial class frmWebcamForm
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.DoubleBuffered = true;
            this.Name = "frmWebcamFrom";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmWebcamForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWebcamForm_FormClosing);
            this.Resize += new System.EventHandler(this.frmWebcamForm_Resize);
            this.ResumeLayout(false);
        }
    }
}
