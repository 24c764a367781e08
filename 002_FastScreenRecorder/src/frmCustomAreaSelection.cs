/*
 * Lets the user drag out a rectangle on the selected screen with a borderless, 40 percent opaque
 * form covering it. A press adds a Panel at the mouse point and attaches the MouseMove handler,
 * which sizes the panel from that corner. The release records width and height, decides
 * bTakeScreenshot and closes the form with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FastScreenRecorder
{
    public partial class frmCustomAreaSelection : Form
    {
        Panel p = new Panel();

        public bool bTakeScreenshot = true;
        public Rectangle oRectScreen { get { return p.Bounds; } }
        /// <summary>
        /// Top, left, width and height of the selection in form coordinates; t and l are set on
        /// press, w and h on release.
        /// </summary>
        public int t, l, w, h;
        private bool inProgress;
        public frmCustomAreaSelection()
        {
            InitializeComponent();
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.None;
            this.Bounds = Program.GetSelectedScreenBounds();
            this.BackColor = Color.White;
            // The panel's gray matches the transparency key, so the selected area shows as a clear
            // hole through the white overlay.
            TransparencyKey = Color.Gray;
            Opacity = 0.4f;
            p.BackColor = Color.Gray;
            p.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.Cross;
            FormClosing += new FormClosingEventHandler(frmCustomAreaSelection_FormClosing);
            this.MouseDown += new MouseEventHandler(frmCustomAreaSelection_MouseDown);
            this.MouseUp += new MouseEventHandler(frmCustomAreaSelection_MouseUp);
        }

        /// <summary>
        /// On release, the size is recorded and the form closes with OK; a press without a drag
        /// leaves p empty, and no screenshot is taken. oRectScreen is p.Bounds in
        /// form coordinates, which are relative to the selected screen's top-left because the
        /// borderless form covers exactly that screen.
        /// </summary>
        private void frmCustomAreaSelection_MouseUp(object sender, MouseEventArgs e)
        {
            if (inProgress)
            {
                w = p.Width;
                h = p.Height;
                bTakeScreenshot = w > 0 && h > 0;
                // Detaching MouseMove keeps later moves from resizing the recorded panel while the
                // form closes.
                this.MouseMove -= new MouseEventHandler(frmCustomAreaSelection_MouseMove);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void frmCustomAreaSelection_MouseDown(object sender, MouseEventArgs e)
        {
            // inProgress is never cleared, so only the first press on this form starts a
            // selection.
            if (!inProgress)
            {
                inProgress = true;
                this.Controls.Add(p);
                p.Left = l = e.X;
                p.Top = t = e.Y;
                p.Size = Size.Empty;
                this.MouseMove += new MouseEventHandler(frmCustomAreaSelection_MouseMove);
            }
        }

        private void frmCustomAreaSelection_MouseMove(object sender, MouseEventArgs e)
        {
            this.SuspendLayout();
            p.SuspendLayout();
            // Size is the mouse position minus the press corner: pressing at (100, 50) and moving
            // to (400, 250) gives a 300 by 200 panel.
            p.Width = e.X - p.Left;
            p.Height = e.Y - p.Top;
            p.ResumeLayout();
            this.ResumeLayout();
        }

        private void frmCustomAreaSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void frmCustomAreaSelection_Load(object sender, EventArgs e)
        {
            try
            {
                Program.ShowWindowsTopMost(this.Handle);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmCustomAreaSelection_Load", ex.Message,"frmCustomAreaSelection");
            }
        }
    }
}
