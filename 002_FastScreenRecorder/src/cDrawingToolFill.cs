using System.Drawing;

namespace FastScreenRecorder
{
    public class cDrawingToolFill : cDrawingToolBaseClass
    {
        public cDrawingToolFill(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        public override void UnloadDrawingTool()
        {
        }

        public void LockBitmap()
        {
        }

        public void UnlockBitmap()
        {
        }

        public Color GetPixel(int x, int y)
        {
            return Color.Empty;
        }

        public void FloodFillScanlineStack(int x, int y, Color oFillColor, Color oTargetColor)
        {
        }
    }
}
