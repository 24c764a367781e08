/*
 * Pairs a list of image records still to be combined with a list of combined results, both created
 * empty. It also carries integer edge positions, vertical positions and new image sizes, which all
 * start at zero for outside code to fill.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public class cImageDataGroup
    {
        public List<cImageData> lstImagesToCombine;
        public List<cImageData> lstCombinedImages;

        public cImageDataGroup()
        {
            lstImagesToCombine = new List<cImageData>();
            lstCombinedImages = new List<cImageData>();
        }

        public int nLeftPos = 0;
        public int nTopPos = 0;
        public int nRightPos = 0;
        public int nBottomPos = 0;
        public int nVerticalPos = 0;
        public int nLastVerticalPos = 0;
        public int nNewImageWidth = 0;
        public int nNewImageHeight = 0;
        public int nNextImageTopPosForLast = 0;
    }
}
