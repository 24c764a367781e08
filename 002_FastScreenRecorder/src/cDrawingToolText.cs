/*
 * A drawing tool with no behaviour of its own; unloading it releases nothing.
 */
namespace FastScreenRecorder
{
    public class cDrawingToolText : cDrawingToolBaseClass
    {
        public cDrawingToolText(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        public override void UnloadDrawingTool()
        {
        }
    }
}
