namespace FastScreenRecorder
{
    /// <summary>
    /// Draws a rectangle in rect (cDrawingToolRectangleBase.DrawRectangle).
    /// </summary>
    public class cDrawingToolRectangle : cDrawingToolRectangleBase
    {
        public cDrawingToolRectangle(cDrawingToolParams tempParams) : base(tempParams)
        {
        }
    }
}
