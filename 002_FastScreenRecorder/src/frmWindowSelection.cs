/*
 * Shows a supplied bitmap as the background of a borderless, maximized, topmost form that closes
 * on any mouse click. Also defines cWindow, which pairs a window handle with a rectangle and a
 * level number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FastScreenRecorder
{
    public partial class frmWindowSelection : Form
    {
        public Bitmap oBitmapForWindow;

        public bool bTakeScreenshot = false;
        public cScreenshot oScreenshot;

        public Rectangle oRectScreen = Rectangle.Empty;

        public frmWindowSelection()
        {
            InitializeComponent();
        }
        private void frmWindowSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // oBitmapForWindow must be assigned before the form is shown, since Load copies it
                // into BackgroundImage only once.
                this.BackgroundImage = oBitmapForWindow;
                Program.ShowWindowsTopMost(this.Handle);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmWindowSelection_Load", ex.Message,"frmWindowSelection");
            }
        }
        private void frmWindowSelection_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void frmWindowSelection_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // No DialogResult is set, so a modal ShowDialog call returns Cancel.
                Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmWindowSelection_MouseClick", ex.Message,"frmWindowSelection");
            }
        }
    }
    public class cWindow
    {
        public IntPtr ptrHwnd = IntPtr.Zero;
        public Rectangle oRectangle = new Rectangle();
        public int nLevel = 0;
        /// <summary>
        /// Static and shared by all instances; the two-argument constructor reads it at
        /// construction time, so changing it affects only objects created afterwards.
        /// </summary>
        public static int nDeafultLevel = 1;
        public bool bWindow = false;
        public cWindow() { }
        public cWindow(IntPtr ptrTempHwnd)
        {
            ptrHwnd = ptrTempHwnd;
        }
        public cWindow(IntPtr ptrTempHwnd, Rectangle oTemprect)
            : this(ptrTempHwnd, oTemprect, nDeafultLevel)
        { }

        public cWindow(IntPtr ptrTempHwnd, Rectangle oTemprect, int nTempLevel)
        {
            ptrHwnd = ptrTempHwnd;
            oRectangle = oTemprect;
            nLevel = nTempLevel;
        }
    }
}
