/*
 * Holds public state for a pencil drawing tool built on the shared tool base class: a drawing flag
 * that starts false, a Graphics, current and previous points, and a pen; unloading releases
 * nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{     
    public class cDrawingToolPencil : cDrawingToolBaseClass
    {
    	public bool bDrawing;
    	public Graphics bmpGraphics;
    	public Point ptPoint;
    	public Point prevPoint;
    	public Pen pPen;
    	
    	public cDrawingToolPencil(cDrawingToolParams tempParams): base(tempParams)
        {
    		bDrawing = false;
    	}
    	
        public override void UnloadDrawingTool()
        {
        }        
    }
}
