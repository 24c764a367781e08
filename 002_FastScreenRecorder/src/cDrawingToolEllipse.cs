/*
 * Gives the rectangle tool base an elliptical shape: the fill and outline steps it calls are
 * answered with the ellipse inscribed in the same rect, drawn through the shared oGraphics.
 */
using System.Drawing;

namespace FastScreenRecorder
{
    /// <summary>
    /// Draws an ellipse in rect (cDrawingToolRectangleBase.DrawRectangle).
    /// </summary>
    public class cDrawingToolEllipse : cDrawingToolRectangleBase
    {
        public cDrawingToolEllipse(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        protected override void FillShape(Brush oBrush)
        {
            oGraphics.FillEllipse(oBrush, rect);
        }

        protected override void DrawShape(Pen oPen)
        {
            oGraphics.DrawEllipse(oPen, rect);
        }
    }
}
