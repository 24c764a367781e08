/*
 * Wraps the shell32 SHGetSpecialFolderPath call so GetFolderPath can turn a csidl value into a
 * folder path string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FastScreenRecorder
{
    public class cWinApi
    {
        public const int SERVICE_NO_CHANGE = -1;
        private const int CSIDL_COMMON_DESKTOPDIRECTORY = 0x19;
        private const int CSIDL_COMMON_STARTMENU = 0x16;
        private const int MAX_PATH = 260;

        [DllImport("shell32.dll")]
        static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        public static string GetFolderPath(csidl ocsidl)
        {
            string sRetVal = string.Empty;

            StringBuilder szPath = new StringBuilder(MAX_PATH);
            // The buffer holds MAX_PATH characters, and fCreate false leaves a missing folder
            // uncreated. The bool result is not checked, so the buffer contents, empty if nothing
            // was written, are returned.
            SHGetSpecialFolderPath(IntPtr.Zero, szPath, (int)ocsidl, false);
            sRetVal = szPath.ToString();
            return sRetVal;
        }
    }
}
