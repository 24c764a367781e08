using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The frame that shows the area to record over the chosen screen.
    /// </summary>
    public class frmAreaSelection : Form
    {
        public void AdjustAreaSelection()
        {
        }

        public void ChangeResolution()
        {
        }

        public void ChangeResolution(int nWidth, int nHeight)
        {
        }

        public void ChangeResolution(int nWidth, int nHeight, int nLeft, int nTop)
        {
        }

        public void ReCalculateLeftPos(int nWidth)
        {
        }

        public void ReCalculateTopPos(int nHeight)
        {
        }
    }
}
