using System;
using System.Drawing;

namespace FastScreenRecorder
{
    /// <summary>
    /// Draws an rectangle in rect as the drawing mode says: outlined, filled, or filled and outlined.
    /// </summary>
    public class cDrawingToolRectangle : cDrawingToolRectangleBase
    {
        public Rectangle rect;
        public Rectangle prevRect;
        public Pen delPen;
        public TextureBrush delBrush;
        public Pen outlinePen;
        public Brush fillBrush;

        public cDrawingToolRectangle(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        /// <summary>
        /// With delPen and delBrush (the picture as it was at the press) the pixels under rect and
        /// its outline are put back; with the outline pen and fill brush the rectangle is drawn.
        /// </summary>
        public void DrawRectangle(Pen oPen, Brush oBrush)
        {
            try
            {
                if (oPen == delPen)
                {
                    int nWidth = (int)Math.Ceiling(delPen.Width);
                    oGraphics.FillRectangle(oBrush, Rectangle.Inflate(rect, nWidth, nWidth));
                    return;
                }
                eDrawingMode oMode = DrawingToolParams.DrawingToolProperties.Drawingmode;
                if (oMode != eDrawingMode.Outline && oBrush != null)
                {
                    oGraphics.FillRectangle(oBrush, rect);
                }
                if (oMode != eDrawingMode.Filled && oPen != null)
                {
                    oGraphics.DrawRectangle(oPen, rect);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawRectangle", ex.Message, "cDrawingToolRectangle");
            }
        }
    }
}
