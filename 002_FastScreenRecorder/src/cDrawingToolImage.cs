/*
 * Owns one bitmap together with the file name it was last read from or written to. The constructor
 * makes a blank 32-bit bitmap filled with a background color. OpenFromFile replaces that bitmap
 * with an image loaded from disk, and SaveBitmap writes it out. Both file methods report success
 * as a bool and change the stored name only when they succeed. The finalizer disposes whatever
 * bitmap is held at that time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public class cDrawingToolImage
    {
        private Bitmap m_ImageBitmap;
        private string m_sFileName = string.Empty;

        public Bitmap ImageBitmap
        {
            get { return m_ImageBitmap; }
            set { m_ImageBitmap = value; }
        }

        public string sFileName
        {
            get { return m_sFileName; }
            set { m_sFileName = value; }
        }


        public cDrawingToolImage(Size tempsize, Color tempBackColor)
        {
            // If creating the bitmap throws, for example for a zero width or height, the exception
            // is swallowed and ImageBitmap stays null.
            try
            {
                m_sFileName = string.Empty;
                m_ImageBitmap = new Bitmap(tempsize.Width,tempsize.Height,System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(m_ImageBitmap);
                g.Clear(tempBackColor);
                g.Dispose();
            }
            catch (System.Exception ex)
            {
            }
        }
        ~cDrawingToolImage()
        {
            if(m_ImageBitmap != null)
            {
                m_ImageBitmap.Dispose();
            }
        }

        public bool OpenFromFile(string sTempFile)
        {
            bool bRet = false;
            try
            {
                // An empty or missing path returns false and leaves the current bitmap and file
                // name untouched.
                if (!string.IsNullOrEmpty(sTempFile) && System.IO.File.Exists(sTempFile))
                {
                    // The bitmap is read from a copy of the file's bytes, so the file stays free
                    // and can be saved over; the previous bitmap is released.
                    if (m_ImageBitmap != null)
                    {
                        m_ImageBitmap.Dispose();
                    }
                    m_ImageBitmap = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(sTempFile)));
                    m_sFileName = sTempFile;
                    bRet = true;
                }              
            }
            catch (System.Exception ex)
            {

            }
            return bRet;
        }

        public bool SaveBitmap(string sTempFile)
        {
            bool bRet = false;
            try
            {                
                // If Save throws, or no bitmap is held, false is returned and sFileName keeps its
                // old value.
                m_ImageBitmap.Save(sTempFile);
                m_sFileName = sTempFile;
                bRet = true;
            }
            catch (System.Exception ex)
            {

            }
            return bRet;
        }
        
    }
}
