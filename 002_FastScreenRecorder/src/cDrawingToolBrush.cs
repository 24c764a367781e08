/*
 * Drawing tool that adds public per-stroke state to the base class: a drawing flag, current and
 * previous points, a pen, and a tool type. The second constructor sets the tool type and the first
 * leaves it as eBrushToolType.Brush. Its unload step releases nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{
    public class cDrawingToolBrush : cDrawingToolBaseClass
    {
        public bool bDrawing = false;
        public Point ptPoint = Point.Empty;
        public Point prevPoint = Point.Empty;
        public Pen pPen = null;
        public eBrushToolType oBrushToolType = eBrushToolType.Brush;

        public cDrawingToolBrush(cDrawingToolParams tempParams) : base(tempParams)
        {
            bDrawing = false;
        }

        public cDrawingToolBrush(cDrawingToolParams tempParams, eBrushToolType tempType) : base(tempParams)
        {
            bDrawing = false;
            oBrushToolType = tempType;
        }

        public override void UnloadDrawingTool()
        {

        }

    }
}
