using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The webcam's picture, clipped to the chosen shape.
    /// </summary>
    public class PictureBoxMultiShape : PictureBox
    {
        public enum WebcamShapes
        {
            Rectangle1,
            Rectangle2,
            Ellipse
        }

        public WebcamShapes SelectedShape;

        public void UpdateShape()
        {
        }
    }
}
