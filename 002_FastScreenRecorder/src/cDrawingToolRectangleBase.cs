using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{     
    public class cDrawingToolRectangleBase : cDrawingToolBaseClass
    {
    	public bool bDrawing;
    	public Point ptPoint;
        public Rectangle rect;
        public Rectangle prevRect;
        public Pen delPen;
        public TextureBrush delBrush;
        public Pen outlinePen;
        public Brush fillBrush;
    	
    	
    	public cDrawingToolRectangleBase(cDrawingToolParams tempParams): base(tempParams)
        {
    		bDrawing = false;
    	}
    	
        public override void UnloadDrawingTool()
        {
        }

        /// <summary>
        /// With delPen and delBrush (the picture as it was at the press) the pixels under rect and
        /// its outline are put back; with the outline pen and fill brush the shape is drawn as the
        /// drawing mode says: outlined, filled, or filled and outlined.
        /// </summary>
        public void DrawRectangle(Pen oPen, Brush oBrush)
        {
            try
            {
                // Passing delPen selects the erase path. The rectangle grows by the pen width on
                // every side to cover an outline that extends past rect. For example, width 2.5
                // rounds up to 3, so a 10x10 rect at (5,5) becomes 16x16 at (2,2).
                if (oPen == delPen)
                {
                    int nWidth = (int)Math.Ceiling(delPen.Width);
                    oGraphics.FillRectangle(oBrush, Rectangle.Inflate(rect, nWidth, nWidth));
                    return;
                }
                eDrawingMode oMode = DrawingToolParams.DrawingToolProperties.Drawingmode;
                // Outline mode skips the fill and Filled mode skips the outline; any other mode
                // does both. A null brush or pen skips its part.
                if (oMode != eDrawingMode.Outline && oBrush != null)
                {
                    FillShape(oBrush);
                }
                if (oMode != eDrawingMode.Filled && oPen != null)
                {
                    DrawShape(oPen);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("DrawRectangle", ex.Message, GetType().Name);
            }
        }

        /// <summary>
        /// This is virtual so derived tools can fill and stroke other shapes within rect.
        /// </summary>
        protected virtual void FillShape(Brush oBrush)
        {
            oGraphics.FillRectangle(oBrush, rect);
        }

        protected virtual void DrawShape(Pen oPen)
        {
            oGraphics.DrawRectangle(oPen, rect);
        }
    }
}
