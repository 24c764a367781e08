/*
 * A drawing tool with no drawing of its own and nothing to release when unloaded.
 */
namespace FastScreenRecorder
{
    public class cDrawingToolPointer : cDrawingToolBaseClass
    {
        public cDrawingToolPointer(cDrawingToolParams tempParams) : base(tempParams)
        {
        }

        public override void UnloadDrawingTool()
        {
        }
    }
}
