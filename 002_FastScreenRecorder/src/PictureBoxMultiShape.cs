/*
 * Clips a PictureBox to a plain rectangle, a rounded rectangle or an ellipse by setting its
 * Region. The Region is rebuilt on every resize, because its path is in fixed pixel coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The webcam's picture, clipped to the chosen shape: a plain rectangle, a rectangle with
    /// rounded corners, or an ellipse.
    /// </summary>
    public class PictureBoxMultiShape : PictureBox
    {
        /// <summary>
        /// Rectangle1 is drawn unclipped and Rectangle2 has rounded corners;
        /// Program.dictWebcamShapes holds the names shown for each.
        /// </summary>
        public enum WebcamShapes
        {
            Rectangle1,
            Rectangle2,
            Ellipse
        }

        /// <summary>
        /// A new value takes effect only at the next UpdateShape call or resize.
        /// </summary>
        public WebcamShapes SelectedShape = WebcamShapes.Rectangle1;

        /// <summary>
        /// Clips the picture to SelectedShape at its current size.
        /// </summary>
        public void UpdateShape()
        {
            try
            {
                Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                // Rectangle1 and a control with no area both clear the Region, so the whole box
                // shows and no path is built from an empty rectangle.
                if (SelectedShape == WebcamShapes.Rectangle1 || rect.Width <= 0 || rect.Height <= 0)
                {
                    this.Region = null;
                    return;
                }
                using (GraphicsPath oPath = new GraphicsPath())
                {
                    if (SelectedShape == WebcamShapes.Ellipse)
                    {
                        oPath.AddEllipse(rect);
                    }
                    else
                    {
                        // The corner arcs have a diameter of a quarter of the shorter side, and
                        // never less than 2. Example: at 160x120 the diameter is 120/4 = 30, and
                        // the arcs run clockwise from the top-left corner at 180°, 270°, 0° and
                        // 90°.
                        int nDiameter = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
                        oPath.AddArc(rect.Left, rect.Top, nDiameter, nDiameter, 180, 90);
                        oPath.AddArc(rect.Right - nDiameter, rect.Top, nDiameter, nDiameter, 270, 90);
                        oPath.AddArc(rect.Right - nDiameter, rect.Bottom - nDiameter, nDiameter, nDiameter, 0, 90);
                        oPath.AddArc(rect.Left, rect.Bottom - nDiameter, nDiameter, nDiameter, 90, 90);
                        oPath.CloseFigure();
                    }
                    this.Region = new Region(oPath);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("UpdateShape", ex.Message, "PictureBoxMultiShape");
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The shape is rebuilt after the base handler on every size change, so the clip always
            // matches the current Width and Height.
            UpdateShape();
        }
    }
}
