/*
 * Takes screenshots, saves settings and checks privacy for the main form. A custom-area capture
 * grabs the selected screen into oBitmapForWindow before the selection dialog opens, then crops
 * that frozen bitmap to the chosen rectangle and saves it as a PNG. A scrolling-window capture
 * runs on tmrscrollingwindow. Each tick photographs the window remembered in ptrPrevious (which
 * ProcessMouseMoveEvent sets while highlighting) and sends one wheel scroll, until the bottom is
 * reached or focus leaves that window; then the frames are combined. Other handlers write
 * preferences under HKCU\Software, work out microphone and webcam consent from the Windows privacy
 * registry keys, and limit screen and webcam-shape choices when Program.bRegistered is false, all
 * through static Program state. A small holder class for undo and redo snapshots closes the file.
 */
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Diagnostics;
using NAudio.MediaFoundation;
using DirectShowLib;
using System.Management;
using System.Timers;
using NAudio.Wave;
using NAudio.Lame;
using System.Drawing.Text;



namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Windows message id that is posted to a window when one of its registered hotkeys is
        /// pressed.
        /// </summary>
        private static int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Index values for the GDI GetDeviceCaps call. This file reads DESKTOPHORZRES and
        /// DESKTOPVERTRES, which give the desktop size in physical pixels regardless of display
        /// scaling.
        /// </summary>
        public enum DeviceCap : int
        {
            DRIVERVERSION = 0,     //   Device driver version   
            TECHNOLOGY = 2,     //   Device classification   
            HORZSIZE = 4,     //   Horizontal size in millimeters   
            VERTSIZE = 6,     //   Vertical size in millimeters   
            HORZRES = 8,     //   Horizontal width in pixels   
            VERTRES = 10,     //   Vertical height in pixels   
            BITSPIXEL = 12,     //   Number of bits per pixel   
            PLANES = 14,     //   Number of planes   
            NUMBRUSHES = 16,     //   Number of brushes the device has   
            NUMPENS = 18,     //   Number of pens the device has   
            NUMMARKERS = 20,     //   Number of markers the device has   
            NUMFONTS = 22,     //   Number of fonts the device has   
            NUMCOLORS = 24,     //   Number of colors the device supports   
            PDEVICESIZE = 26,     //   Size required for device descriptor   
            CURVECAPS = 28,     //   Curve capabilities   
            LINECAPS = 30,     //   Line capabilities   
            POLYGONALCAPS = 32,     //   Polygonal capabilities   
            TEXTCAPS = 34,     //   Text capabilities   
            CLIPCAPS = 36,     //   Clipping capabilities   
            RASTERCAPS = 38,     //   Bitblt capabilities   
            ASPECTX = 40,     //   Length of the X leg   
            ASPECTY = 42,     //   Length of the Y leg   
            ASPECTXY = 44,     //   Length of the hypotenuse   
            SHADEBLENDCAPS = 45,   //   Shading and Blending caps   
            LOGPIXELSX = 88,     //   Logical pixels/inch in X   
            LOGPIXELSY = 90,     //   Logical pixels/inch in Y   
            SIZEPALETTE = 104,    //   Number of entries in physical palette   
            NUMRESERVED = 106,    //   Number of reserved entries in palette   
            COLORRES = 108,    //   Actual color resolution   

            //   Printing   Related   DeviceCaps.These   replace   the   appropriate   Escapes
            PHYSICALWIDTH = 110,    //   Physical   Width   in   device   units   
            PHYSICALHEIGHT = 111,    //   Physical   Height   in   device   units   
            PHYSICALOFFSETX = 112,    //   Physical   Printable   Area   x   margin   
            PHYSICALOFFSETY = 113,    //   Physical   Printable   Area   y   margin   
            SCALINGFACTORX = 114,    //   Scaling   factor   x   
            SCALINGFACTORY = 115,    //   Scaling   factor   y   

            VREFRESH = 116,   //   Current   vertical   refresh   rate   of   the   display   device   (for   displays   only)   in   Hz   
            DESKTOPVERTRES = 117,   //   Vertical   height   of   entire   desktop   in   pixels   
            DESKTOPHORZRES = 118,   //   Horizontal   width   of   entire   desktop   in   pixels   
            BLTALIGNMENT = 119    //   Preferred   blt   alignment   
        }

        /// <summary>
        /// Bit flags that are combined with bitwise OR, so Control | Shift gives 2 + 4 = 6. The
        /// values match the modifier bits the Windows RegisterHotKey API expects.
        /// </summary>
        [Flags]
        public enum ModifierKeysenum : uint
        {
            Alt = 1,
            Control = 2,
            Shift = 4,
            Win = 8
        }

        /// <summary>
        /// Delegate signatures for callbacks. Each passes the sender; the pause/resume one adds a
        /// bool, and delShowMessage takes a DataRow instead.
        /// </summary>
        public delegate void delCombineProcessProgress(object sender);
        public delegate void delMainFormSizeChanged(object sender);
        public delegate void delPauseResumeShortcutKeyPressed(object sender, bool bRecordingPaused);
        public delegate void delRecordingStopped(object sender);
        private delegate void delShowMessage(DataRow oRow);
        public delegate void delStartStopShortcutKeyPressed(object sender);
        public delegate void delToolsShortcutKeyPressed(object sender);

        /// <summary>
        /// Highlights the window under the mouse cursor and keeps its handle in ptrPrevious, so
        /// only one window is outlined at a time. The handle stays in ptrPrevious after the pointer
        /// stops moving, and StopCapture and tmrscrollingwindow_Tick later use it as the chosen
        /// window.
        /// </summary>
        public void ProcessMouseMoveEvent()
        {
            try
            {
                Point p = Cursor.Position;
                //Get the window that contains point p
                IntPtr ptrWindow = cScreenshot.WindowFromPoint(p);

                // The old outline is removed only when the cursor has moved to a different window.
                // Staying over the same window just redraws the highlight without clearing it
                // first.
                if (ptrPrevious != IntPtr.Zero && ptrPrevious != ptrWindow)
                {
                    //Clear highlighting
                    cScreenshot.ClearHighlightRectangle(ptrPrevious);
                }

                //Check if the window exists
                if (ptrWindow != IntPtr.Zero)
                {
                    // The handle is stored before drawing so that StopCapture can later find and
                    // clear this outline even if no further mouse move happens.
                    ptrPrevious = ptrWindow;
                    cScreenshot.DrawHighlightRectangle(ptrWindow);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ProcessMouseMoveEvent", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Ends window picking when Program.bCaptured is set. It releases the capture and removes
        /// the outline from the last highlighted window. ptrPrevious is not reset, so it still
        /// names the picked window afterwards.
        /// </summary>
        private void StopCapture()
        {
            try
            {
                if (Program.bCaptured)
                {
                    cScreenshot.ReleaseCapture();

                    if (ptrPrevious != IntPtr.Zero)
                    {
                        cScreenshot.ClearHighlightRectangle(ptrPrevious);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopCapture", ex.Message, "frmMain");
            }
        }

        private void btnSelectRect_Click(object sender, EventArgs e)
        {
            try
            {
                TakeScreenshotCustomRect();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSelectRect_Click", ex.Message, "frmMain");
            }
        }

        private void TakeScreenshotCustomRect()
        {
            try
            {
                // The area selection overlay, the webcam form and the main form are hidden first
                // so that none of them appears in the desktop image taken below.
                if (oAreaSelection != null && !oAreaSelection.IsDisposed)
                {
                    oAreaSelection.Hide();
                }

                if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                {
                    Program.oWebcamForm.Hide();
                }

                this.Hide();

                // A new cScreenshot replaces the field on each custom-area capture.
                // tmrscrollingwindow_Tick also works through this same field.
                oScreenshot = new cScreenshot();

                // Bounds of the screen chosen in cmbScreens, still in the form's logical
                // coordinates at this point.
                Rectangle oRectScreen = Program.GetSelectedScreenBounds();

                // Graphics.FromHwnd(IntPtr.Zero) gives a Graphics for the whole desktop. Its
                // device context reports the physical desktop size, which is stored in Program
                // before ScaleRectangle runs.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    IntPtr desktop = g.GetHdc();
                    Program.nActualWidthWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPHORZRES);
                    Program.nActualHeightWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
                    // The HDC must be released before the Graphics is disposed; while it is held,
                    // other calls on that Graphics throw.
                    g.ReleaseHdc(desktop);
                }

                cScreenshot.ScaleRectangle(ref oRectScreen);

                IntPtr Desktophwnd = cScreenshot.GetDesktopWindow();
                // The full-screen bitmap is taken before the selection dialog appears. The user
                // draws the rectangle over an unchanging image, and the crop later comes from this
                // bitmap rather than from a second capture.
                oBitmapForWindow = oScreenshot.TakeScreenshot(oRectScreen, Desktophwnd);

                frmCustomAreaSelection oCustomAreaToolTip = new frmCustomAreaSelection();
                // ShowDialog blocks until the selection form closes, and then its bTakeScreenshot
                // and oRectScreen fields hold the result.
                oCustomAreaToolTip.ShowDialog();

                if (oCustomAreaToolTip.bTakeScreenshot)
                {
                    Rectangle oRectangle = oCustomAreaToolTip.oRectScreen;
                    // The chosen rectangle goes through the same ScaleRectangle step as the screen
                    // bounds, so both are in the same coordinate space as oBitmapForWindow.
                    cScreenshot.ScaleRectangle(ref oRectangle);

                    TakeScreenshotOfArea(oRectangle);
                }
                else
                {
                    // On cancel the desktop bitmap is disposed at once, because
                    // TakeScreenshotOfArea is the only other place that releases it.
                    oBitmapForWindow.Dispose();
                    oBitmapForWindow = null;
                }

                oCustomAreaToolTip.Dispose();
                oCustomAreaToolTip = null;

                // The main form returns on both the save and the cancel path. Activate gives it
                // focus back after the hidden capture.
                this.Show();
                Activate();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotCustomRect", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Crops oBitmapForWindow to oRectangle, saves the crop as a timestamped PNG in
        /// Program.sRecordingLocation, and then hands the path to OpenFileAfterCapture.
        /// oBitmapForWindow must be set and the rectangle must lie inside it; Bitmap.Clone throws
        /// for a region outside the bitmap, and that exception is logged here.
        /// </summary>
        private void TakeScreenshotOfArea(Rectangle oRectangle)
        {
            try
            {
                // Clone keeps the source pixel format, so the crop has the same colour depth as
                // the desktop capture.
                Bitmap oNewBitmap = oBitmapForWindow.Clone(oRectangle, oBitmapForWindow.PixelFormat);
                string sPath = string.Empty;
                // The recording folder is created on demand, so a path removed since the last run
                // does not make Save fail.
                if (!Directory.Exists(Program.sRecordingLocation))
                {
                    Directory.CreateDirectory(Program.sRecordingLocation);
                }

                DateTime oCurrentTime = DateTime.Now;
                // The name is "Screenshot_" plus year, zero-padded month and day, "_", and
                // zero-padded hour, minute and second. Month 4 gives "04" and hour 9 gives "09".
                // Two captures within the same second get the same name.
                sPath = Path.Combine(Program.sRecordingLocation, "Screenshot_" + oCurrentTime.Year.ToString() +
                                                                oCurrentTime.Month.ToString("00") +
                                                                oCurrentTime.Day.ToString("00") + "_" +
                                                                oCurrentTime.Hour.ToString("00") +
                                                                oCurrentTime.Minute.ToString("00") +
                                                                oCurrentTime.Second.ToString("00") + ".png");
                oNewBitmap.Save(sPath, System.Drawing.Imaging.ImageFormat.Png);
                oNewBitmap.Dispose();
                oNewBitmap = null;

                // The full desktop bitmap is no longer needed once the crop is saved. Nulling the
                // field marks that no capture is pending.
                oBitmapForWindow.Dispose();
                oBitmapForWindow = null;

                // The file is opened only when the user setting asks for it. That check lives in
                // OpenFileAfterCapture.
                OpenFileAfterCapture(sPath);
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("TakeScreenshotOfArea", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Managed layout of a waveIn capabilities record. ByValTStr with SizeConst stores szPname
        /// inline as a fixed array of 1024 characters, not as a pointer.
        /// </summary>
        public struct WAVEINCAPS
        {
            public ushort wMid;
            public ushort wPid;
            public uint vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string szPname;
            public uint dwFormats;
            public ushort wChannels;
            public ushort wReserved1;
        }

        private void tabScreenshots_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking an already checked tab still fires Click, so the checked state decides
                // whether to switch.
                if (tabScreenshots.Checked)
                {
                    ShowScreenshotsTab();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tabScreenshots_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Switches the form from the video panel to the screenshot panel and brings the main form
        /// to the front. The Visible check makes repeated calls do nothing while the panel is
        /// already showing.
        /// </summary>
        private void ShowScreenshotsTab()
        {
            try
            {
                if (!pnlScreenshots.Visible)
                {
                    pnlScreenshots.Visible = true;
                    pnlVideo.Visible = false;

                    // The area overlay and the webcam preview belong to video recording, so they
                    // are hidden when screenshots are shown.
                    if (oAreaSelection != null && !oAreaSelection.IsDisposed)
                    {
                        oAreaSelection.Hide();
                    }

                    if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                    {
                        Program.oWebcamForm.Hide();
                    }

                    Program.ShowWindowsTopMost(Program.oMainForm.Handle);
                    // DoEvents lets the pending window messages from the topmost change run before
                    // BringToFront and Activate are called.
                    Application.DoEvents();

                    Program.oMainForm.BringToFront();
                    Program.oMainForm.Activate();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowScreenshotsTab", ex.Message, "frmMain");
            }
        }


        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start on a folder path opens it in the shell. A missing folder raises an
                // exception, which is logged.
                Process.Start(Program.sRecordingLocation);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnOpenFolder_Click", ex.Message, "frmMain");
            }
        }

        private void lblOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggling the box raises chkOpenFile_CheckedChanged, which stores the new value,
                // so the label needs no save logic of its own.
                chkOpenFile.Checked = !chkOpenFile.Checked;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lblOpenFile_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Stores the "open file after capture" choice under
        /// HKCU\Software\&lt;Program.sRegistrySubLocation&gt; and mirrors it in
        /// Program.bOpenFileAfterCapture. CreateSubKey opens the subkey or creates it if missing. A
        /// bool passed to SetValue is written as the text "True" or "False".
        /// </summary>
        private void chkOpenFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RegistryKey keynew = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey rkNew = null;
                RegistryKey rkData = null;
                try
                {
                    if(keynew != null)
                    {
                        rkNew = keynew.CreateSubKey(Program.sRegistrySubLocation);
                        if(rkNew != null)
                        {
                            // The in-memory flag changes only after SetValue succeeds, so a failed
                            // write leaves Program.bOpenFileAfterCapture at its previous value.
                            rkNew.SetValue("OpenFileAfterCapture", chkOpenFile.Checked);
                            Program.bOpenFileAfterCapture = chkOpenFile.Checked;
                            rkNew.Close();
                            // Nulling the reference after Close keeps the finally block from
                            // closing it a second time.
                            rkNew = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Program.oErrorLog.Write("chkOpenFile_CheckedChanged inner", ex.Message, "frmMain");
                }
                finally
                {
                    if (rkNew != null)
                    {
                        rkNew.Close();
                        rkNew = null;
                    }
                    if (keynew != null)
                    {
                        keynew.Close();
                        keynew = null;
                    }
                    if (rkData != null)
                    {
                        rkData.Close();
                        rkData = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("chkOpenFile_CheckedChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Opens a saved capture with the file's default associated application, but only when the
        /// user setting is on and the file exists on disk.
        /// </summary>
        private void OpenFileAfterCapture(string sTempFileName)
        {
            try
            {
                if (Program.bOpenFileAfterCapture)
                {
                    if (File.Exists(sTempFileName))
                    {
                        Process.Start(sTempFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("chkOpenFile_CheckedChanged", ex.Message, "frmMain");
            }
        }

        private void lnkOpenLogLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The log folder is LocalApplicationData combined with the product name without
                // spaces. It is opened only if it already exists.
                string sLogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
                if (Directory.Exists(sLogFolder))
                {
                    Process.Start(sLogFolder);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("lnkOpenLogLocation_LinkClicked", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Writes all recording settings from Program to
        /// HKCU\Software\&lt;Program.sRegistrySubLocation&gt; and returns true only if every
        /// SetValue ran. If one throws, the values already written stay, the rest are skipped, and
        /// the method returns false. Int fields are stored as DWORD values, bools and strings as
        /// text. A null string setting makes SetValue throw and so gives false.
        /// </summary>
        private bool SaveSettings()
        {
            bool bSaved = false;

            // The key is opened writable; if HKCU\Software cannot be opened this is null and
            // nothing is saved.
            RegistryKey keynew = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey rkNew = null;
            RegistryKey rkData = null;
            try
            {
                if (keynew != null)
                {
                    rkNew = keynew.CreateSubKey(Program.sRegistrySubLocation);
                    if (rkNew != null)
                    {
                        rkNew.SetValue("RecordSpeaker", Program.bRecordSpeaker);
                        rkNew.SetValue("SelectedSpeakerDevice", Program.sSelectedSpeakerDevice);
                        rkNew.SetValue("RecordMic", Program.bRecordMic);
                        rkNew.SetValue("SelectedMicDevice", Program.sSelectedMicDevice);
                        rkNew.SetValue("FullScreen", Program.bFullScreen);
                        rkNew.SetValue("WithoutTaskbar", Program.bWithoutTaskBar);
                        rkNew.SetValue("SelectedResWidth", Program.nSelectedResWidth);
                        rkNew.SetValue("SelectedResHeight", Program.nSelectedResHeight);
                        rkNew.SetValue("OffSetX", Program.nOffSetX);
                        rkNew.SetValue("OffsetY", Program.nOffsetY);
                        rkNew.SetValue("CustomResWidth", Program.nCustomResWidth);
                        rkNew.SetValue("CustomResHeight", Program.nCustomResHeight);
                        rkNew.SetValue("CustomOffSetX", Program.nCustomOffSetX);
                        rkNew.SetValue("CustomOffsetY", Program.nCustomOffsetY);
                        rkNew.SetValue("StopRecordingAfter", Program.bStopRecordingAfter);
                        rkNew.SetValue("StopRecordingAfterSeconds", Program.nStopRecordingAfterSeconds);
                        rkNew.SetValue("RecordWebcam", Program.bRecordWebcam);
                        rkNew.SetValue("WebcamX", Program.nWebcamX);
                        rkNew.SetValue("WebcamY", Program.nWebcamY);
                        rkNew.SetValue("WebcamWidth", Program.nWebcamWidth);
                        rkNew.SetValue("WebcamHeight", Program.nWebcamHeight);
                        rkNew.SetValue("SelectedWebcam", Program.sWebcamSelectedDevice);
                        rkNew.SetValue("AudioOnly", Program.bAudioOnly);
                        rkNew.SetValue("selectedscreen", Program.sSelectedScreen);
                        // The shape enum is cast to int, so it is stored as a DWORD number rather
                        // than as the enum's name.
                        rkNew.SetValue("selectedshape", (int)Program.sSelectedWebcamShape);
                        rkNew.Close();
                        rkNew = null;
                        bSaved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SaveSettings", ex.Message, "frmMain");
            }
            finally
            {
                if (rkNew != null)
                {
                    rkNew.Close();
                    rkNew = null;
                }
                if (keynew != null)
                {
                    keynew.Close();
                    keynew = null;
                }
                if (rkData != null)
                {
                    rkData.Close();
                    rkData = null;
                }
            }
            return bSaved;
        }

        private void btnCaptureScrolling_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before StartCapture is called, and tmrscrollingwindow_Tick
                // clears it when the scroll capture ends.
                Program.bCaptureScrollingWindow = true;
                StartCapture();
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("btnCaptureScrolling_Click", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Runs one step of a scrolling-window capture on each tick. It refreshes the physical
        /// desktop size, grabs the selected screen, and passes the window in ptrPrevious to
        /// TakeScreenshotOfWindow. It then either scrolls once more or ends the run. Ending stops
        /// the timer, combines the frames, opens the result and shows the form again. It relies on
        /// oScreenshot and ptrPrevious already being set when the timer starts.
        /// </summary>
        private void tmrscrollingwindow_Tick(object sender, EventArgs e)
        {
            try
            {
                Rectangle oBounds = Program.GetSelectedScreenBounds();

                // The physical desktop size is re-read on every tick, as in the custom-area
                // capture, before the screen bounds are scaled.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    IntPtr desktop = g.GetHdc();
                    Program.nActualWidthWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPHORZRES);
                    Program.nActualHeightWithoutScale = GetDeviceCaps(desktop, (int)DeviceCap.DESKTOPVERTRES);
                    g.ReleaseHdc(desktop);
                }

                cScreenshot.ScaleRectangle(ref oBounds);

                Program.ptrDesktophwnd = cScreenshot.GetDesktopWindow();
                // The desktop handle is also kept in Program.ptrDesktophwnd for later use.
                oBitmapForWindow = oScreenshot.TakeScreenshot(oBounds, Program.ptrDesktophwnd);
                TakeScreenshotOfWindow(oScreenshot, ptrPrevious);

                // bForegroundWindowSet makes the focus change and the 100 ms pause happen only on
                // the first tick of a run. It is reset when the run ends, so the next run focuses
                // its window again.
                if (!bForegroundWindowSet)
                {
                    cScreenshot.SetForegroundWindow(ptrPrevious);
                    // This sleep blocks the UI thread for 100 ms on that first tick. It comes
                    // before the foreground check below, so the target window has a moment to come
                    // to the front before it is compared.
                    Thread.Sleep(100);
                    bForegroundWindowSet = true;
                }

                IntPtr ptrForegroundWindow = cScreenshot.GetForegroundWindow();

                {
                    bool bContinue = true;
                    // The run stops at the bottom of the scrollable content, or if another window
                    // has taken focus. Wheel events would go to the focused window, so frames
                    // taken after a focus change would not match.
                    if (oScreenshot.CheckIfScrollReachedBottom(ptrPrevious))
                    {
                        bContinue = false;
                    }

                    if (ptrForegroundWindow != ptrPrevious)
                    {
                        bContinue = false;
                    }

                    if (bContinue)
                    {
                        // One wheel event per tick; the next tick photographs the view after the
                        // scroll.
                        oScreenshot.SendMouseWheelScrollEvent();
                    }
                    else
                    {
                        // The timer is disabled before the combine so no further tick starts a new
                        // step, and the focus flag is reset for the next run.
                        tmrscrollingwindow.Enabled = false;
                        bForegroundWindowSet = false;

                        bool bSuccess = oScreenshot.CombineImagesFromScroll();
                        if (bSuccess)
                        {
                            // The path opened is the first combined image of the first group. If
                            // CombineImagesFromScroll leaves either list empty, the index throws
                            // and the exception is logged.
                            OpenFileAfterCapture(oScreenshot.lstImageGroupsToCombine[0].lstCombinedImages[0].sImagePath);
                        }

                        this.Show();
                        Activate();

                        Program.bCaptureScrollingWindow = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("tmrscrollingwindow_Tick", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Builds a cScreenshot with one cImageData for a fixed file name and runs
        /// CombineImagesFromScroll on it. It then stacks every combined image top to bottom into
        /// one PNG in the recording folder. Unlike the other handlers it has no try/catch.
        /// </summary>
        private void btnTemp2_Click(object sender, EventArgs e)
        {
            cImageData oData = null;

            oScreenshot = new cScreenshot();

            oScreenshot.lstImagesToCombine = new List<cImageData>();

            oData = new cImageData("Screenshot_202351_193436220.png", 1040, 1920);
            oScreenshot.lstImagesToCombine.Add(oData);

            oScreenshot.CombineImagesFromScroll();

            int nTotalHeightScreen = 0;
            int nWidth = 0;
            // First pass: the heights are summed and the width ends up as the width of the last
            // image. Images 1920 wide with heights 1040, 1040 and 500 give a 1920 by 2580 canvas.
            for (int i = 0; i < oScreenshot.lstImageGroupsToCombine.Count; i++)
            {
                cImageDataGroup oGroup = oScreenshot.lstImageGroupsToCombine[i];
                for (int j = 0; j < oGroup.lstCombinedImages.Count; j++)
                {
                    cImageData oCombinedImage = oGroup.lstCombinedImages[j];
                    nTotalHeightScreen += oCombinedImage.nImageHeight;
                    nWidth = oCombinedImage.nImageWidth;
                }
            }

            // A Bitmap cannot have zero size, so the constructor throws when no combined images
            // exist.
            Bitmap bmpCombined = new Bitmap(nWidth, nTotalHeightScreen);

            using (Graphics g = Graphics.FromImage(bmpCombined))
            {
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int nImageY = 0;

                for (int i = 0; i < oScreenshot.lstImageGroupsToCombine.Count; i++)
                {
                    cImageDataGroup oGroup = oScreenshot.lstImageGroupsToCombine[i];
                    for (int j = 0; j < oGroup.lstCombinedImages.Count; j++)
                    {
                        cImageData oCombinedImage = oGroup.lstCombinedImages[j];
                        // A missing file is skipped while its height, counted in the first pass,
                        // is still in the canvas. The images drawn then end above the canvas
                        // bottom, leaving the rest transparent in the default 32bpp ARGB bitmap.
                        if (File.Exists(oCombinedImage.sImagePath))
                        {
                            // The file is read into a byte array and decoded from memory, so GDI+
                            // does not keep the image file locked the way Image.FromFile would.
                            Bitmap bmpScreen = (Bitmap)Bitmap.FromStream(new MemoryStream(File.ReadAllBytes(oCombinedImage.sImagePath)));

                            int nImageWidth = bmpScreen.Width;
                            int nImageHeight = bmpScreen.Height;

                            // Each image is drawn at its decoded size and nImageY moves down by
                            // that height, so the next image starts directly below.
                            Rectangle rctDestinationForScreen = new Rectangle(0, nImageY, nImageWidth, nImageHeight);
                            Rectangle rctSourceForScreen = new Rectangle(0, 0, nImageWidth, nImageHeight);

                            nImageY += nImageHeight;

                            g.DrawImage(bmpScreen, rctDestinationForScreen, rctSourceForScreen, GraphicsUnit.Pixel);

                            bmpScreen.Dispose();
                            bmpScreen = null;
                        }
                    }
                }

                DateTime oCurrentTime = DateTime.Now;
                // Same timestamp pattern as single screenshots, with a "ScreenshotCombined_"
                // prefix.
                string sPath = Path.Combine(Program.sRecordingLocation, "ScreenshotCombined_" + oCurrentTime.Year.ToString() +
                                                                oCurrentTime.Month.ToString("00") +
                                                                oCurrentTime.Day.ToString("00") + "_" +
                                                                oCurrentTime.Hour.ToString("00") +
                                                                oCurrentTime.Minute.ToString("00") +
                                                                oCurrentTime.Second.ToString("00") + ".png");
                bmpCombined.Save(sPath, System.Drawing.Imaging.ImageFormat.Png);
                bmpCombined.Dispose();
                bmpCombined = null;
            }
        }

        /// <summary>
        /// Works out whether Windows privacy settings allow microphone and webcam use and sets
        /// Program.bMicAllowedFromPrivacy and Program.bCameraAllowedFromPrivacy. Both start false.
        /// If CheckPrivacy returns false, both become true. Otherwise a device is allowed only when
        /// the HKLM consent value is "allow", the HKCU value is "allow", and the HKCU NonPackaged
        /// value is not "deny". A device that is not allowed also has its recording flag turned
        /// off.
        /// </summary>
        private void GetPrivacySettings()
        {
            Program.bMicAllowedFromPrivacy = false;
            Program.bCameraAllowedFromPrivacy = false;
            try
            {
                bool bCheckPrivacy = CheckPrivacy();

                if (bCheckPrivacy)
                {
                    RegistryKey localMachine = null;
                    RegistryKey rkNew = null;
                    string sRegValueMic = string.Empty;
                    string sRegValueCam = string.Empty;
                    string sRegValueMicNonPackaged = string.Empty;
                    string sRegValueCamNonPackaged = string.Empty;

                    // These defaults are replaced by the cReg reads below. If an exception comes
                    // earlier, the catch logs it and both allowed flags stay false.
                    string sLocalMachineValueMic = "allow";
                    string sLocalMachineValueCam = "allow";

                    try
                    {
                        // Despite the variable name, this opens HKCU\Software read-only; the
                        // per-user consent values come from this branch.
                        localMachine = Registry.CurrentUser.OpenSubKey("Software", false);
                        if (localMachine != null)
                        {
                            rkNew = localMachine.OpenSubKey("Microsoft\\Windows\\CurrentVersion\\CapabilityAccessManager\\ConsentStore", false);
                            if (rkNew != null)
                            {
                                RegistryKey rkMic = rkNew.OpenSubKey("microphone", false);
                                if (rkMic != null)
                                {
                                    sRegValueMic = Program.GetStringFromRegistry(rkMic, "Value");
                                    if (!string.IsNullOrEmpty(sRegValueMic))
                                    {
                                        // Values are lower-cased so the later comparisons with
                                        // "allow" and "deny" ignore case. A missing value stays
                                        // empty and matches neither.
                                        sRegValueMic = sRegValueMic.ToLower();
                                    }

                                    // The NonPackaged subkey holds a separate per-user setting;
                                    // only an explicit "deny" there blocks the device.
                                    RegistryKey rkMicNonPackaged = rkMic.OpenSubKey("NonPackaged", false);
                                    if (rkMicNonPackaged != null)
                                    {
                                        sRegValueMicNonPackaged = Program.GetStringFromRegistry(rkMicNonPackaged, "Value");
                                        if (!string.IsNullOrEmpty(sRegValueMicNonPackaged))
                                        {
                                            sRegValueMicNonPackaged = sRegValueMicNonPackaged.ToLower();
                                        }

                                        rkMicNonPackaged.Close();
                                        rkMicNonPackaged = null;
                                    }

                                    rkMic.Close();
                                    rkMic = null;
                                }

                                // OpenSubKey with one argument opens read-only, the same as the
                                // false passed for the microphone key.
                                RegistryKey rkCam = rkNew.OpenSubKey("webcam");
                                if (rkCam != null)
                                {
                                    sRegValueCam = Program.GetStringFromRegistry(rkCam, "Value");
                                    if (!string.IsNullOrEmpty(sRegValueCam))
                                    {
                                        sRegValueCam = sRegValueCam.ToLower();
                                    }

                                    RegistryKey rkCamNonPackaged = rkCam.OpenSubKey("NonPackaged", false);
                                    if (rkCamNonPackaged != null)
                                    {
                                        sRegValueCamNonPackaged = Program.GetStringFromRegistry(rkCamNonPackaged, "Value");
                                        if (!string.IsNullOrEmpty(sRegValueCamNonPackaged))
                                        {
                                            sRegValueCamNonPackaged = sRegValueCamNonPackaged.ToLower();
                                        }

                                        rkCamNonPackaged.Close();
                                        rkCamNonPackaged = null;
                                    }

                                    rkCam.Close();
                                    rkCam = null;
                                }

                                rkNew.Close();
                                rkNew = null;
                            }
                            localMachine.Close();
                            localMachine = null;
                        }

                        // The machine-wide consent values are read through cReg with the 64-bit
                        // hive accessor.
                        sLocalMachineValueMic = cReg.GetRegKey64(cReg.RegHive.HKEY_LOCAL_MACHINE, "Software\\Microsoft\\Windows\\CurrentVersion\\CapabilityAccessManager\\ConsentStore\\microphone", "Value");
                        sLocalMachineValueCam = cReg.GetRegKey64(cReg.RegHive.HKEY_LOCAL_MACHINE, "Software\\Microsoft\\Windows\\CurrentVersion\\CapabilityAccessManager\\ConsentStore\\webcam", "Value");

                        if (!string.IsNullOrEmpty(sLocalMachineValueMic))
                        {
                            sLocalMachineValueMic = sLocalMachineValueMic.ToLower();
                        }

                        if (!string.IsNullOrEmpty(sLocalMachineValueCam))
                        {
                            sLocalMachineValueCam = sLocalMachineValueCam.ToLower();
                        }

                        // HKLM "allow", HKCU "allow" and NonPackaged empty gives permission. HKLM
                        // "allow", HKCU "allow" and NonPackaged "deny" turns mic recording off.
                        // Any HKLM or HKCU value other than "allow", including an empty one, turns
                        // it off as well.
                        if (sLocalMachineValueMic == "allow")
                        {
                            if (sRegValueMic == "allow")
                            {
                                if (sRegValueMicNonPackaged != "deny")
                                {
                                    Program.bMicAllowedFromPrivacy = true;
                                }
                                else
                                {
                                    // Only the recording preference is cleared here;
                                    // bMicAllowedFromPrivacy keeps its false start value.
                                    Program.bRecordMic = false;
                                }
                            }
                            else
                            {
                                Program.bRecordMic = false;
                            }
                        }
                        else
                        {
                            Program.bRecordMic = false;
                        }

                        // The webcam follows the same three-level rule as the microphone, using
                        // its own values and Program.bRecordWebcam.
                        if (sLocalMachineValueCam == "allow")
                        {
                            if (sRegValueCam == "allow")
                            {
                                if (sRegValueCamNonPackaged != "deny")
                                {
                                    Program.bCameraAllowedFromPrivacy = true;
                                }
                                else
                                {
                                    Program.bRecordWebcam = false;
                                }
                            }
                            else
                            {
                                Program.bRecordWebcam = false;
                            }
                        }
                        else
                        {
                            Program.bRecordWebcam = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Program.oErrorLog.Write("GetPrivacySettings", ex.Message, "frmMain");
                    }
                    finally
                    {
                        if (rkNew != null)
                        {
                            rkNew.Close();
                            rkNew = null;
                        }

                        if (localMachine != null)
                        {
                            localMachine.Close();
                            localMachine = null;
                        }
                    }
                }
                else
                {
                    // When the privacy check does not apply, both devices are treated as allowed
                    // and the recording flags are left as they were.
                    Program.bMicAllowedFromPrivacy = true;
                    Program.bCameraAllowedFromPrivacy = true;
                }
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("GetPrivacySettings", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Decides whether the consent-store check applies. It returns true only when
        /// CurrentMajorVersionNumber under HKLM\Software\Microsoft\Windows NT\CurrentVersion is 10
        /// or more and the CapabilityAccessManager key exists in the 64-bit view. A version string
        /// of "10" gives 10 &gt;= 10, so true; an empty one leaves false. Any exception, such as a
        /// non-numeric version string in Convert.ToInt32, is swallowed and the value held at that
        /// moment is returned.
        /// </summary>
        private bool CheckPrivacy()
        {
            bool bCheckPrivacy = false;

            RegistryKey localMachine = null;
            RegistryKey rkNew = null;
            string sCurrentMajorVersionNumber = string.Empty;

            try
            {
                localMachine = Registry.LocalMachine.OpenSubKey("Software", false);
                if (localMachine != null)
                {
                    rkNew = localMachine.OpenSubKey(string.Format("{0}", @"Microsoft\Windows NT\CurrentVersion"));
                    if (rkNew != null)
                    {
                        sCurrentMajorVersionNumber = Program.GetStringFromRegistry(rkNew, "CurrentMajorVersionNumber");                        
                        rkNew.Close();
                        rkNew = null;
                    }
                }

                if (!string.IsNullOrEmpty(sCurrentMajorVersionNumber))
                {
                    int nCurrentMajorVersionNumber = Convert.ToInt32(sCurrentMajorVersionNumber);
                    if (nCurrentMajorVersionNumber >= 10)
                    {
                        bCheckPrivacy = true;
                    }
                }

                // The key check runs whatever the version is, but it can only turn the result to
                // false, never to true.
                bool bAvailable = cReg.CheckKeyExist64(cReg.RegHive.HKEY_LOCAL_MACHINE, @"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager");

                if(!bAvailable)
                {
                    //in windows home edition capabilityaccessmanager is not available
                    bCheckPrivacy = false;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (rkNew != null)
                {
                    rkNew.Close();
                    rkNew = null;
                }

                if (localMachine != null)
                {
                    localMachine.Close();
                    localMachine = null;
                }
            }

            return bCheckPrivacy;
        }

        /// <summary>
        /// Empty Paint handler; the panel paints with its default behaviour only.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Adjusts the full-screen controls for the selected screen. With "All" screens the
        /// no-taskbar option is hidden and the full-screen label and button are widened and moved
        /// to fill the space. With a single screen the option comes back and the narrower layout is
        /// restored. The numbers are pixel widths and left positions.
        /// </summary>
        private void ShowHideWithoutTaskBarAccordingToScreen()
        {
            try
            {
                if(Program.sSelectedScreen == "All")
                {
                    lblWithoutTaskbar.Visible = false;
                    btnFullScreenNoTaskbar.Visible = false;
                    label23.Visible = false;
                    lblScreenshotFull.Width = 228;
                    label22.Width = 224;
                    btnFullscreen.Left = 91;
                }
                else
                {
                    lblWithoutTaskbar.Visible = true;
                    btnFullScreenNoTaskbar.Visible = true;
                    label23.Visible = true;
                    lblScreenshotFull.Width = 108;
                    label22.Width = 94;
                    btnFullscreen.Left = 29;
                }
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("ShowHideWithoutTaskBarAccordingToScreen", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Applies a new screen choice. Both branches wait for bLoadCompleted, so changes raised
        /// while the form loads are ignored. When not registered, any choice other than the primary
        /// screen is switched back to the primary with a message. When registered, a real change
        /// updates Program.sSelectedScreen, resets offsets when not in full-screen mode, resizes
        /// the capture area and refreshes the overlay and layout.
        /// </summary>
        private void cmbScreens_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Program.bRegistered && bLoadCompleted)
                {
                    if (cmbScreens.SelectedValue != null)
                    {                       
                        string sSelectedScreen = System.Convert.ToString(cmbScreens.SelectedValue);

                        string sPrimaryScreenKey = string.Empty;
                        // The primary screen is found by Screen.Primary and identified by its
                        // DeviceName, which the combo values use. If none is marked primary the
                        // key stays empty.
                        foreach(KeyValuePair<string, Screen> oKey in Program.dictScreensInfo)
                        {
                            if(oKey.Value.Primary)
                            {
                                sPrimaryScreenKey = oKey.Value.DeviceName;
                                break;
                            }
                        }
                                                
                        if (sSelectedScreen != sPrimaryScreenKey)
                        {
                            // KeyValuePair compares by value, so the combo finds the matching
                            // item. Setting it raises this handler again, and that call sees the
                            // primary screen and takes no action. A key missing from
                            // Program.dictScreens throws here and is logged.
                            cmbScreens.SelectedItem = new KeyValuePair<string, string>(sPrimaryScreenKey, Program.dictScreens[sPrimaryScreenKey]);
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.Main_FeatureInRegistered, Program.sAppTitle);

                            return;
                        }
                    }
                }

                if (Program.bRegistered && bLoadCompleted)
                {
                    if (cmbScreens.SelectedValue != null)
                    {
                        bool bChanged = false;

                        string sSelectedScreen = System.Convert.ToString(cmbScreens.SelectedValue);

                        if (sSelectedScreen.ToString() != Program.sSelectedScreen)
                        {
                            bChanged = true;
                        }

                        if (bChanged)
                        {                            
                            Program.sSelectedScreen = sSelectedScreen.ToString();

                            // In custom-area mode the old offsets belong to the previous screen,
                            // so they are reset to 0 to start at the new screen's origin.
                            if (!Program.bFullScreen)
                            {
                                Program.nOffSetX = 0;
                                Program.nOffsetY = 0;

                                Program.nCustomOffSetX = 0;
                                Program.nCustomOffsetY = 0;
                            }

                            SetAreaState();

                            if (!Program.bFullScreen)
                            {
                                // The size boxes are set to the new screen's full width and
                                // height. In full-screen mode they keep their earlier values, and
                                // those go into UpdateCustomResolution below.
                                nTxtWidth.Value = Convert.ToDecimal(Program.GetSelectedScreenBoundsWidth());
                                nTxtHeight.Value = Convert.ToDecimal(Program.GetSelectedScreenBoundsHeight());
                            }

                            UpdateCustomResolution((Int32)nTxtWidth.Value, (Int32)nTxtHeight.Value, Program.nOffSetX, Program.nOffsetY);

                            ShowAreaSelection();

                            if (oAreaSelection != null)
                            {
                                oAreaSelection.ChangeResolution();
                            }

                            // The overlay and webcam preview are shown by ShowAreaSelection only
                            // to apply the new resolution. They are hidden again unless the video
                            // tab is active.
                            if (!tabRecordVideo.Checked)
                            {
                                if (oAreaSelection != null && !oAreaSelection.IsDisposed)
                                {
                                    oAreaSelection.Hide();
                                }

                                if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                                {
                                    Program.oWebcamForm.Hide();
                                }
                            }

                            ShowHideWithoutTaskBarAccordingToScreen();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("cmbScreens_SelectedValueChanged", ex.Message, "frmMain");
            }
        }

        /// <summary>
        /// Applies a new webcam shape. Both branches wait for bLoadCompleted. When not registered,
        /// only Rectangle1 is accepted and other choices are switched back with a message. When
        /// registered, the shape is stored and applied only while a webcam preview is active,
        /// recording is on, the device was found without a connect error, the audio tab is not
        /// selected and the camera is allowed; otherwise Program.sSelectedWebcamShape keeps its old
        /// value.
        /// </summary>
        private void cmbWebCamShapes_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Program.bRegistered && bLoadCompleted)
                {
                    if (cmbWebCamShapes.SelectedValue != null)
                    {
                        // SelectedValue must hold a boxed WebcamShapes; any other type makes this
                        // cast throw, and the exception is logged.
                        PictureBoxMultiShape.WebcamShapes oSelectedShape = (PictureBoxMultiShape.WebcamShapes)cmbWebCamShapes.SelectedValue;
                        PictureBoxMultiShape.WebcamShapes enumFreeVersionShape = PictureBoxMultiShape.WebcamShapes.Rectangle1;
                        
                        if(oSelectedShape != enumFreeVersionShape)
                        {
                            // As with screens, the replacement pair matches the combo item by
                            // value and raises this handler again with Rectangle1, which passes
                            // the check.
                            cmbWebCamShapes.SelectedItem = new KeyValuePair<PictureBoxMultiShape.WebcamShapes, string>(enumFreeVersionShape, Program.dictWebcamShapes[enumFreeVersionShape]);
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.Main_FeatureInRegistered, Program.sAppTitle);

                            return;
                        }
                    }
                }

                if (Program.bRegistered && bLoadCompleted)
                {
                    if (cmbWebCamShapes.SelectedValue != null)
                    {
                        PictureBoxMultiShape.WebcamShapes oSelectedShape = (PictureBoxMultiShape.WebcamShapes)cmbWebCamShapes.SelectedValue;

                        if (Program.oWebcamForm != null && Program.bRecordWebcam && Program.bWebcamDeviceFound
                            && !Program.bWebcamConnectError && !tabRecordAudio.Checked && Program.bCameraAllowedFromPrivacy)
                        {
                            Program.sSelectedWebcamShape = oSelectedShape;
                            // The shape is stored in Program before UpdateShape is called, and
                            // SaveSettings later persists it as an int.
                            Program.oWebcamForm.UpdateShape();
                        }

                    }
                }
            }
            catch(Exception ex)
            {
                Program.oErrorLog.Write("cmbWebCamShapes_SelectedValueChanged", ex.Message, "frmMain");
            }
        }
    }

    /// <summary>
    /// Plain record of one drawing step, holding a bitmap snapshot, a flag for a cleared drawing
    /// and a rectangle. DrawingCleared starts false and Rect starts as Rectangle.Empty. The class
    /// never disposes BitmapData, so whoever fills it owns that bitmap.
    /// </summary>
    public class cUndoRedoData
    {
        private Bitmap m_BitmapData;
        private bool m_DrawingCleared = false;
        private Rectangle m_rect = Rectangle.Empty;

        public bool DrawingCleared
        {
            get
            {
                return m_DrawingCleared;
            }
            set
            {
                m_DrawingCleared = value;
            }
        }

        /// <summary>
        /// The setter stores the reference it is given; the object shares the bitmap with the
        /// caller rather than copying it.
        /// </summary>
        public Bitmap BitmapData
        {
            get
            {
                return m_BitmapData;
            }
            set
            {
                m_BitmapData = value;
            }        
        }

        public Rectangle Rect
        {
            get
            {
                return m_rect;
            }
            set
            {
                m_rect = value;
            }
        }

        /// <summary>
        /// Empty constructor; all state comes from the field initialisers and the property setters.
        /// </summary>
        public cUndoRedoData()
        {

        }
    }
}
