/*
 * Color picker dialog that, when its native window receives WM_INITDIALOG, passes that window's
 * handle to Program.ExcludeFromCapture before the usual hook processing continues.
 */
using System;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public class cCustomColorDialog : ColorDialog
    {
        private const int WM_INITDIALOG = 0x0110;

        protected override IntPtr HookProc(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            if (msg == WM_INITDIALOG)
            {
                Program.ExcludeFromCapture(hWnd);
            }

            return base.HookProc(hWnd, msg, wparam, lparam);
        }
    }
}
