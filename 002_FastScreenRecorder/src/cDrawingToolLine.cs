/*
 * Holds public state for a line drawing tool built on the shared tool base class: a drawing flag
 * that starts false, a point, a texture brush, a pen and a rectangle; unloading releases nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{     
    public class cDrawingToolLine : cDrawingToolBaseClass
    {
    	public bool bDrawing;
    	public Point ptPoint;
    	public TextureBrush delBrush;
    	public Pen pPen;
    	public Rectangle delRect;
    	public cDrawingToolLine(cDrawingToolParams tempParams): base(tempParams)
        {
    		bDrawing = false;
    	}
    	
        public override void UnloadDrawingTool()
        {
        }        
    }
}
