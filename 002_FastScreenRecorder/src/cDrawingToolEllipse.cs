using System.Drawing;

namespace FastScreenRecorder
{
    public class cDrawingToolEllipse : cDrawingToolRectangleBase
    {
        public Rectangle rect;
        public Rectangle prevRect;
        public Pen delPen;
        public TextureBrush delBrush;
        public Pen outlinePen;
        public Brush fillBrush;

        public cDrawingToolEllipse(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        public void DrawRectangle(Pen oPen, Brush oBrush)
        {
        }
    }
}
