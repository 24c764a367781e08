namespace FastScreenRecorder
{
    partial class frmCustomAreaSelection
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
            this.SuspendLayout();
            // 
            // frmCustomAreaSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "frmCustomAreaSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmCustomAreaSelection";
            this.Load += new System.EventHandler(this.frmCustomAreaSelection_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
