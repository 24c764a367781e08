using System;
using System.IO;

namespace FastScreenRecorder
{
    /// <summary>
    /// Appends errors to ErrorLog.txt in %LOCALAPPDATA%\&lt;sApplicationProductWithoutSpace&gt;, the
    /// folder frmFinish and the log link open.
    /// </summary>
    public class cErrorLog
    {
        public string ClassName = string.Empty;
        public bool DisableLogging = false;
        private static readonly object oLock = new object();

        public void Write(string sMethod, string sMessage)
        {
            Write(sMethod, sMessage, ClassName);
        }

        public void Write(string sMethod, string sMessage, string sClassName)
        {
            if (DisableLogging)
            {
                return;
            }
            try
            {
                string sLogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
                Directory.CreateDirectory(sLogFolder);
                lock (oLock)
                {
                    File.AppendAllText(Path.Combine(sLogFolder, "ErrorLog.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " "
                        + sClassName + "." + sMethod + ": " + sMessage + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // The log is the last resort; a failure to write it is ignored.
            }
        }
    }
}
