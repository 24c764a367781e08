using System;
using System.Runtime.InteropServices;

namespace FastScreenRecorder
{
    /// <summary>
    /// The window message by which a second start asks the running one to show itself.
    /// </summary>
    public static class Win32Apis
    {
        public static readonly int msgShowMe = RegisterWindowMessage("WM_SHOWME_" + typeof(Win32Apis).Namespace);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern bool ChangeWindowMessageFilter(int msg, int dwFlag);
    }
}
