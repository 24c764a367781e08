/*
 * Bundles what a drawing tool works against: the bitmap being drawn on, the picture box showing
 * it, and the tool properties such as colors and brush type. The constructor stores the three
 * references as passed. cDrawingToolBaseClass.GetBrush reads the properties and the bitmap size
 * from here.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{
    public class cDrawingToolParams
    {
        private Bitmap m_DrawingBitmap;
        private PictureBox m_DrawingPictureBox;
        private cDrawingToolProperties m_DrawingToolProperties;

        public cDrawingToolProperties DrawingToolProperties
        {
            get { return m_DrawingToolProperties; }
            set { m_DrawingToolProperties = value; }
        }
        public PictureBox DrawingPictureBox
        {
            get { return m_DrawingPictureBox; }
            set { m_DrawingPictureBox = value; }
        }
        public Bitmap DrawingBitmap
        {
            get { return m_DrawingBitmap; }
            set { m_DrawingBitmap = value; }
        }


        public cDrawingToolParams(Bitmap mTempBitmap,PictureBox mTemppicturebox, cDrawingToolProperties mTempProps)
        {
            m_DrawingBitmap = mTempBitmap;
            m_DrawingPictureBox = mTemppicturebox;
            m_DrawingToolProperties = mTempProps;
        }
    }
}
