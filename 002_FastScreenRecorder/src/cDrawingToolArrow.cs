/*
 * Arrow drawing tool built on the shared drawing-tool base; it holds drawing state (a flag, point,
 * pen and rectangle) and its unload step does nothing.
 */
using System.Drawing;


namespace FastScreenRecorder
{
    public class cDrawingToolArrow : cDrawingToolBaseClass
    {
        public bool bDrawing = false;
        public Point ptPoint = new Point();
        public Pen pPen;
        public Rectangle delRect = new Rectangle();

        public cDrawingToolArrow(cDrawingToolParams tempParams)
            : base(tempParams)
        {

            bDrawing = false;


        }
        public override void UnloadDrawingTool()
        {

        }

    }
}
