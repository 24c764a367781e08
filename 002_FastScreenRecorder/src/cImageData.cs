/*
 * Records one image's file path with its height and width; the parameterless constructor leaves an
 * empty path and zero sizes.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public class cImageData
    {
        public string sImagePath = string.Empty;
        public int nImageHeight = 0;
        public int nImageWidth = 0;

        public cImageData()
        {
        }

        public cImageData(string sTempPath, int nTempHeight, int nTempWidth)
        {
            sImagePath = sTempPath;
            nImageHeight = nTempHeight;
            nImageWidth = nTempWidth;
        }

    }
}
