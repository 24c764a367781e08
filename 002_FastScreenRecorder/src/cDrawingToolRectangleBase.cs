using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{     
    public class cDrawingToolRectangleBase : cDrawingToolBaseClass
    {
    	public bool bDrawing;
    	public Point ptPoint;
    	
    	
    	public cDrawingToolRectangleBase(cDrawingToolParams tempParams): base(tempParams)
        {
    		bDrawing = false;
    	}
    	
        public override void UnloadDrawingTool()
        {
        }
        
        
    }
}
