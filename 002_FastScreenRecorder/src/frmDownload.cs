/*
 * Runs a modal check-and-download step: after the form loads, a one-shot timer tick picks one of
 * three paths (fetch the FFmpeg-related files, download a row supplied by the caller, or check for
 * a newer version and ask the user). It then starts a worker thread running DownloadFile.
 * DownloadFile downloads the queued DataRows one at a time. After each start it blocks on a
 * ManualResetEvent that the downloader's Complete, Cancelled or DownloadError handlers set. When
 * every item succeeds, the same executable is relaunched elevated with a "takeaction" argument
 * describing the files, and the dialog closes. UI changes from the worker go through Invoke-based
 * helpers, and Retry simply re-arms the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace FastScreenRecorder
{
    public partial class frmDownload : Form
    {
        /// <summary>
        /// Failures in every handler are written here under the class name "frmDownload" rather
        /// than rethrown.
        /// </summary>
        cErrorLog oErrorLog = new cErrorLog();

        /// <summary>
        /// Queue of rows for DownloadFile. Each row must supply "url", "filename", "title",
        /// "action" and "size" columns. It is cleared and refilled on every timer tick, so a retry
        /// never repeats stale items.
        /// </summary>
        List<DataRow> m_DownloadItems;
        /// <summary>
        /// When true, timer1_Tick takes the FFmpeg branch, which is checked before bAutoUpdate, so
        /// it wins if both are set.
        /// </summary>
        bool m_CheckFFmpeg = false;
        public bool bAutoUpdate = false;
        /// <summary>
        /// The single row downloaded when bAutoUpdate is set. The caller has to assign it before
        /// the form loads, because the tick adds it to the queue without any check.
        /// </summary>
        public DataRow oUpdateItemRow = null;
        public bool CheckFFmpeg
        {
            set { m_CheckFFmpeg = value; }
            get { return m_CheckFFmpeg; }
        }

        /// <summary>
        /// Together with m_DownloadHelperFile2, selects which rows from Program.dtUpdates the
        /// FFmpeg branch queues.
        /// </summary>
        public bool m_DownloadFFMpeg;
        public bool m_DownloadHelperFile1;
        public bool m_DownloadHelperFile2;

        /// <summary>
        /// Delegate types that let the UI helpers re-invoke themselves on the UI thread when called
        /// from the download thread.
        /// </summary>
        private delegate void delUpdateText(string sText);
        private delegate void delUpdateValue(int nValue);
        private delegate void delCloseForm();
        private delegate void delEnableDisableBtn(Button btn, bool bState);
        /// <summary>
        /// Handshake between the worker and the downloader callbacks. The worker waits on it after
        /// each Start, and a handler's Set releases it. DownloadFile replaces it with a fresh event
        /// for every item.
        /// </summary>
        private ManualResetEvent oEvent;
        /// <summary>
        /// Set by the worker when an item ends in error, is stopped, or throws. It decides between
        /// launching the elevated process and offering Retry, and is reset at each tick and on
        /// Retry.
        /// </summary>
        bool bError = false;

        /// <summary>
        /// Replaces the designer's fixed texts with localized resources. For the "hi" language code
        /// it rebuilds five controls' fonts at 15 pixels, keeping each one's family and style.
        /// </summary>
        public frmDownload()
        {
            InitializeComponent();
            oErrorLog.ClassName = "frmDownload";
            oErrorLog.DisableLogging = false;
            m_DownloadItems = new List<DataRow>();

            //language changes
            this.Text = FastScreenRecorder.Properties.Resources.Download_heading;
            this.label2.Text = FastScreenRecorder.Properties.Resources.Download_pleasewait;

            this.lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status,
                    FastScreenRecorder.Properties.Resources.Download_checkingforrequired);
            this.btnRetry.Text = FastScreenRecorder.Properties.Resources.Download_retry;
            this.btnClose.Text = FastScreenRecorder.Properties.Resources.Download_close;

            if (Program.sLanguageCode == "hi")
            {
                this.btnClose.Font = new System.Drawing.Font(this.btnClose.Font.FontFamily, 15, this.btnClose.Font.Style, System.Drawing.GraphicsUnit.Pixel);
                this.btnRetry.Font = new System.Drawing.Font(this.btnRetry.Font.FontFamily, 15, this.btnRetry.Font.Style, System.Drawing.GraphicsUnit.Pixel);
                this.label2.Font = new System.Drawing.Font(this.label2.Font.FontFamily, 15, this.label2.Font.Style, System.Drawing.GraphicsUnit.Pixel);
                this.lblStatus.Font = new System.Drawing.Font(this.lblStatus.Font.FontFamily, 15, this.lblStatus.Font.Style, System.Drawing.GraphicsUnit.Pixel);
                this.lblUpdateText.Font = new System.Drawing.Font(this.lblUpdateText.Font.FontFamily, 15, this.lblUpdateText.Font.Style, System.Drawing.GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Safe to call from any thread. Off the UI thread, Invoke runs this same method
        /// synchronously on the UI thread, which then takes the else branch, so the worker waits
        /// until the label has changed.
        /// </summary>
        private void UpdateText(string sText)
        {
            try
            {
                if (lblStatus.InvokeRequired)
                {
                    lblStatus.Invoke(new delUpdateText(UpdateText), new object[] { sText });
                }
                else
                {
                    lblStatus.Text = sText;
                    // Pumps pending messages so the new text repaints at once instead of after the
                    // current handler returns.
                    Application.DoEvents();
                }
            }
            catch(Exception ex)
            {
                // Errors, including a failed Invoke while the form is closing, are only logged, so
                // a status update never stops a download.
                this.oErrorLog.Write("UpdateText", ex.Message);
            }
        }

        /// <summary>
        /// Same marshal-or-set pattern as UpdateText, applied to the "currently downloading" label.
        /// </summary>
        private void UpdateFileName(string sText)
        {
            try
            {
                if (lblFileName.InvokeRequired)
                {
                    lblFileName.Invoke(new delUpdateText(UpdateFileName), new object[] { sText });
                }
                else
                {
                    lblFileName.Text = sText;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("UpdateFileName", ex.Message);
            }
        }

        private void oFileDownloader_DownloadError(object sender, Exception oEx)
        {
            try
            {
                // Shows the downloader's exception message, then releases the waiting worker. The
                // worker decides success or failure from DownloadState, not from which handler
                // fired.
                UpdateText(string.Format(Properties.Resources.Download_statuserror, oEx.Message));
                this.oEvent.Set();
            }
            catch (Exception ex)
            {
                this.oErrorLog.Write("oFileDownloader_DownloadError", ex.Message);
            }
        }

        /// <summary>
        /// Marshals to the UI thread like UpdateText. A value outside the bar's 0 to Maximum range
        /// makes ProgressBar.Value throw, which is caught and logged below.
        /// </summary>
        private void UpdateValue(int nValue)
        {
            try
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new delUpdateValue(UpdateValue), new object[] { nValue });
                }
                else
                {
                    progressBar1.Value = nValue;
                    Application.DoEvents();
                }
            }
            catch(Exception ex)
            {
                this.oErrorLog.Write("UpdateValue", ex.Message);
            }
        }

        private void oFileDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The same e.Progress figure drives both the bar (Maximum 100) and the formatted
                // status text, so it is treated as a percentage.
                UpdateValue(e.Progress);
                UpdateText(string.Format(Properties.Resources.Download_statusdownload, e.Progress));
            }
            catch (Exception ex)
            {
                this.oErrorLog.Write("oFileDownloader_ProgressChanged", ex.Message);
            }
        }

        /// <summary>
        /// Subscribed in DownloadFile but intentionally has no body; title and file name are
        /// already shown before Start is called.
        /// </summary>
        private void oFileDownloader_DownloadStarted(object sender, string sTitle, string sImagePath)
        {
        }

        private void oFileDownloader_Complete(object sender, EventArgs e)
        {
            try
            {
                // Forces the bar to full before signalling, so the final state shows 100 even if
                // the last progress event reported less.
                UpdateValue(100);
                UpdateText(string.Format(Properties.Resources.Download_status, Properties.Resources.Download_downloadcomplete));
                this.oEvent.Set();
            }
            catch (Exception ex)
            {
                this.oErrorLog.Write("oFileDownloader_Complete", ex.Message);
            }
        }

        private void oFileDownloader_Cancelled(object sender, EventArgs e)
        {
            try
            {
                // Signals the worker like the other end-of-download handlers. A Stopped state
                // after the wait is counted as an error.
                UpdateText(string.Format(Properties.Resources.Download_status, Properties.Resources.Download_cancelled));
                this.oEvent.Set();
            }
            catch (Exception ex)
            {
                this.oErrorLog.Write("oFileDownloader_Cancelled", ex.Message);
            }
        }

        private void frmDownload_Load(object sender, EventArgs e)
        {
            try
            {
                // Centers the dialog over Program.oMainForm, then clamps it into the bounds of the
                // screen containing the main form's top-left corner. Example: main form at X=100,
                // width 800, dialog width 402 gives 100 + (800 - 402) / 2 = 299. Left and top
                // clamps run last, so on a screen narrower than the dialog its left and top edges
                // stay visible. The designer sets StartPosition to Manual, so this Location is
                // honored.
                Rectangle screenBounds = Screen.FromPoint(Program.oMainForm.Location).Bounds;        
                int verticalPos = Program.oMainForm.Location.Y + (Program.oMainForm.Height - Height) / 2;
                int horizontalPos = Program.oMainForm.Location.X + (Program.oMainForm.Width - Width) / 2;
                if ((verticalPos + Height) > screenBounds.Bottom)
                {
                    verticalPos = screenBounds.Bottom - Height;
                }
                if ((horizontalPos + Width) > screenBounds.Right)
                {
                    horizontalPos = screenBounds.Right - Width;
                }
                if (horizontalPos < screenBounds.Left)
                {
                    horizontalPos = screenBounds.Left;
                }
                if (verticalPos < screenBounds.Top)
                {
                    verticalPos = screenBounds.Top;
                }
                this.Location = new Point(horizontalPos, verticalPos);

                // The Load handler switches the title and status to the "checking for new version"
                // texts set in the constructor; the FFmpeg branch later overwrites or hides them.
                this.Text = FastScreenRecorder.Properties.Resources.Download_CheckUpdate;
                lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status, 
                    string.Format(FastScreenRecorder.Properties.Resources.Download_CheckNewVersion, Program.sApplicationName));
                // Defers the real work to the first timer tick (default 100 ms interval) so the
                // dialog is painted before any network call runs.
                timer1.Enabled = true;
            }
            catch(Exception ex)
            {
                oErrorLog.Write("frmDownload_Load", ex.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Disabled first so each enable produces exactly one pass. The buttons stay off
                // until a branch finishes or fails.
                timer1.Enabled = false;
                btnClose.Enabled = false;
                btnRetry.Enabled = false;

                bError = false;
                string sErrormessage = string.Empty;
                if (m_CheckFFmpeg)
                {
                    m_DownloadItems.Clear();
                    // Program.CheckForUpdate fills Program.dtUpdates and reports failures through
                    // sErrormessage. Only on success is the "please wait" panel hidden and the
                    // worker started.
                    if (Program.CheckForUpdate(out sErrormessage))
                    {
                        panel3.Visible = false;
                        // With no rows, or neither flag set, the queue stays empty and
                        // DownloadFile only re-enables Close and Retry.
                        if (Program.dtUpdates.Rows.Count > 0)
                        {
                            DataRow[] drUpdates = null;
                            if (m_DownloadFFMpeg)
                            {
                                // Only the first row matching each id filter is queued. A missing
                                // row is skipped without error, and m_DownloadHelperFile1 plays no
                                // part in this selection.
                                drUpdates = Program.dtUpdates.Select("id=1");
                                if (drUpdates.Length > 0)
                                {
                                    m_DownloadItems.Add(drUpdates[0]);
                                }
                            }
                            if (m_DownloadHelperFile2)
                            {
                                drUpdates = Program.dtUpdates.Select("id=8");
                                if (drUpdates.Length > 0)
                                {
                                    m_DownloadItems.Add(drUpdates[0]);
                                }
                            }
                        }

                        progressBar1.Maximum = 100;
                        //Start downloading files
                        Thread oThread = new Thread(DownloadFile);
                        oThread.Start();
                    }
                    else
                    {
                        // The missing-file panel is raised only when ffmpeg.exe or
                        // vcredist_x86.exe is absent from the startup folder. If both already
                        // exist, the failed check just shows the error text with Close and Retry
                        // enabled.
                        string sFFmpegFileName = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                        string sVcRedist = Path.Combine(Application.StartupPath, "vcredist_x86.exe");
                        if (!File.Exists(sFFmpegFileName) || !File.Exists(sVcRedist))
                        {
                            pnlMissingFile.Visible = true;
                            pnlMissingFile.BringToFront();
                        }
                        lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status, sErrormessage);
                        btnClose.Enabled = true;
                        btnRetry.Enabled = true;
                    }
                }
                else if (bAutoUpdate)
                {
                    m_DownloadItems.Clear();
                    // The auto-update path skips the version check and downloads oUpdateItemRow
                    // directly.
                    panel3.Visible = false;
                    m_DownloadItems.Add(oUpdateItemRow);
                    oEvent = new ManualResetEvent(false);
                    progressBar1.Maximum = 100;
                    //Start downloading files
                    Thread oThread = new Thread(DownloadFile);
                    oThread.Start();
                }
                else
                {
                    //download new version
                    m_DownloadItems.Clear();
                    if (Program.CheckForUpdate(out sErrormessage))
                    {
                        DataRow drItem = null;
                        // Program.CheckUpdateVersion reports whether a newer version exists and
                        // returns its row through drItem. Nothing is downloaded unless the user
                        // answers Yes.
                        if (Program.CheckUpdateVersion(out drItem))
                        {
                            if (MessageBox.Show(string.Format(Properties.Resources.Download_UpdateAvailable, Program.sApplicationName),
                                Program.sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) 
                                == DialogResult.Yes)
                            {
                                panel3.Visible = false;

                                m_DownloadItems.Add(drItem);
                                oEvent = new ManualResetEvent(false);
                                progressBar1.Maximum = 100;
                                //Start downloading files
                                Thread oThread = new Thread(DownloadFile);
                                oThread.Start();
                            }
                            else
                            {
                                // Declining closes the dialog immediately. The button states set
                                // just before matter only if Close does not take effect.
                                btnClose.Enabled = true;
                                btnRetry.Enabled = true;
                                Close();
                            }
                        }
                        else
                        {
                            lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status, 
                                string.Format(FastScreenRecorder.Properties.Resources.Download_LatestVersion, Program.sApplicationName));
                            // Already on the latest version: the status text moves up into the
                            // space of the hidden "please wait" label, and only Close is enabled
                            // since there is nothing to retry.
                            lblUpdateText.Top = 40;
                            label2.Visible = false;
                            btnClose.Enabled = true;
                        }
                    }
                    else
                    {
                        lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status, sErrormessage);
                        btnClose.Enabled = true;
                        btnRetry.Enabled = true;
                    }

                }
            }
            catch(Exception ex)
            {
                this.oErrorLog.Write("timer1_Tick", ex.Message);
                // An unexpected exception shows a generic localized error and enables both
                // buttons, so the dialog can always be left or retried.
                lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status,
                        FastScreenRecorder.Properties.Resources.Main_UnKnownError);
                btnClose.Enabled = true;
                btnRetry.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread started by timer1_Tick, so every UI change here goes through
        /// UpdateValue, UpdateFileName, EnableDisableBtn or CloseForm.
        /// </summary>
        private void DownloadFile()
        {
            try
            {
                if(m_DownloadItems.Count > 0)
                {
                    // Downloads go to a per-product folder under the user's LocalApplicationData,
                    // created first if it does not exist.
                    string sDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
                    Directory.CreateDirectory(sDirectory);
                    // The normalized base path gets exactly one trailing separator, so the prefix
                    // test below cannot match a sibling folder whose name merely starts the same
                    // way.
                    string sBaseDirectory = Path.GetFullPath(sDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;


                    string sActions = string.Empty;

                    string sTitle = string.Empty;
                    string sUrl = string.Empty;
                    string sFileName = string.Empty;
                    string sFile = string.Empty;
                    string sAction = string.Empty;
                    long lFileSize = 0;
                    foreach(DataRow drItem in m_DownloadItems)
                    {
                        if (oEvent != null)
                        {
                            oEvent.Close();
                        }
                        oEvent = new ManualResetEvent(false);
                        sUrl = Convert.ToString(drItem["url"]);
                        sFileName = Convert.ToString(drItem["filename"]);
                        // Each row's file name is resolved against the download folder and
                        // rejected if it lands outside it. Example: base "C:\Data\Prod\" with
                        // filename "..\x.exe" resolves to "C:\Data\x.exe", which fails StartsWith
                        // and throws. The catch block then offers Retry.
                        sFile = Path.GetFullPath(Path.Combine(sDirectory, sFileName));
                        if (!sFile.StartsWith(sBaseDirectory, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InvalidDataException("Invalid file name: " + sFileName);
                        }
                        sTitle = Convert.ToString(drItem["title"]);
                        sAction = Convert.ToString(drItem["action"]);
                        // Convert.ToInt32 throws OverflowException for sizes above Int32.MaxValue,
                        // which ends the run in the catch block.
                        lFileSize = Convert.ToInt32(drItem["size"]);

                        if (!String.IsNullOrEmpty(sActions))
                        {
                            sActions = sActions + "?";
                        }
                        // Builds "name*action" pairs joined by "?". For example, rows a.exe/act1
                        // and b.dll/act2 give "a.exe*act1?b.dll*act2". Only files reached before
                        // any error are included, but the list is used only when all succeed.
                        sActions = sActions + sFileName + "*" + sAction;

                        cFileDownloader oFileDownloader = new cFileDownloader();
                        oFileDownloader.DownloadUrl = sUrl;
                        oFileDownloader.FileName = sFile;
                        oFileDownloader.Cancelled += new EventHandler(oFileDownloader_Cancelled);
                        oFileDownloader.Complete += new EventHandler(oFileDownloader_Complete);
                        oFileDownloader.DownloadStarted += new cFileDownloader.delDownloadStarted(oFileDownloader_DownloadStarted);
                        oFileDownloader.ProgressChanged += new EventHandler<ProgressChangedEventArgs>(oFileDownloader_ProgressChanged);
                        oFileDownloader.Resume = false;
                        // A size of zero or less leaves HasSize unset, so the downloader gets no
                        // expected length.
                        if (lFileSize > 0)
                        {
                            oFileDownloader.m_FileSize = lFileSize;
                            oFileDownloader.HasSize = true;
                        }
                        oFileDownloader.DownloadError += new cFileDownloader.delDownloadError(oFileDownloader_DownloadError);
                        oFileDownloader.DownloadState = enumDownloadState.Downloading;

                        UpdateValue(0);
                        UpdateFileName(string.Format(FastScreenRecorder.Properties.Resources.Download_currentlydownload, sTitle));
                        Application.DoEvents();

                        oFileDownloader.Start();
                        // Blocks until one of the Complete, Cancelled or DownloadError handlers
                        // calls Set. The state is read only after that, and the first failing item
                        // stops the loop, leaving the rest undownloaded.
                        oEvent.WaitOne();
                        if (oFileDownloader.DownloadState == enumDownloadState.ErrorOccured
                            || oFileDownloader.DownloadState == enumDownloadState.Stopped)
                        {
                            bError = true;
                        }
                        if (bError)
                        {
                            break;
                        }
                    }
                    if (!bError)
                    {
                        // The action list travels as UTF-8 bytes encoded in Base64 after the
                        // "takeaction" keyword, as a single argument.
                        byte[] bFiles = System.Text.Encoding.UTF8.GetBytes(sActions);
                        sActions = Convert.ToBase64String(bFiles);

                        sActions = "takeaction " + sActions;

                        ProcessStartInfo oStartInfo = new ProcessStartInfo(Application.ExecutablePath);
                        // The "runas" verb requests elevation and works only with UseShellExecute
                        // true. If the user refuses the prompt, Start throws and the catch block
                        // offers Retry.
                        oStartInfo.Verb = "runas";
                        oStartInfo.Arguments = sActions;
                        oStartInfo.CreateNoWindow = true;
                        oStartInfo.ErrorDialog = false;
                        oStartInfo.UseShellExecute = true;
                        Process oProcess = new Process();
                        oProcess.StartInfo = oStartInfo;
                        oProcess.EnableRaisingEvents = true;
                        oProcess.Start();
                        // The worker waits for the elevated process to exit before closing this
                        // dialog.
                        oProcess.WaitForExit();
                        CloseForm();
                    }
                    else
                    {
                        // A failed item leaves Close and Retry enabled and keeps the dialog open
                        // showing the last status.
                        EnableDisableBtn(btnClose, true);
                        if (bError)
                        {
                            EnableDisableBtn(btnRetry, true);
                        }
                    }
                }
                else
                {
                    // Nothing to download: the dialog can be closed or the check retried.
                    EnableDisableBtn(btnClose, true);
                    EnableDisableBtn(btnRetry, true);
                }
            }
            catch(Exception ex)
            {
                // Shows the raw exception text and sets bError so Retry is offered alongside
                // Close.
                this.oErrorLog.Write("DownloadFile", ex.Message);
                UpdateText("Status : " + ex.Message);
                bError = true;
                EnableDisableBtn(btnClose, true);
                if (bError)
                {
                    EnableDisableBtn(btnRetry, true);
                }
            }
        }

        /// <summary>
        /// Marshals Close to the UI thread; Invoke waits until the form has handled it.
        /// </summary>
        private void CloseForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delCloseForm(CloseForm));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Marshals the Enabled change to the button's thread by re-invoking itself with the same
        /// arguments.
        /// </summary>
        private void EnableDisableBtn(Button btn, bool bState)
        {
            if (btn.InvokeRequired)
            {
                btn.Invoke(new delEnableDisableBtn(EnableDisableBtn), new object[] { btn, bState });
            }
            else
            {
                btn.Enabled = bState;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch(Exception ex)
            {
                oErrorLog.Write("btnClose_Click", ex.Message);
            }
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the missing-file panel, resets the error flag and status text, then
                // re-arms the timer. The next tick re-runs whichever branch the flags select, with
                // a freshly cleared queue.
                pnlMissingFile.Visible = false;
                bError = false;
                label2.Text = FastScreenRecorder.Properties.Resources.Download_pleasewait;
                lblUpdateText.Text = string.Format(FastScreenRecorder.Properties.Resources.Download_status, 
                    string.Format(FastScreenRecorder.Properties.Resources.Download_CheckNewVersion, Program.sApplicationName));
                timer1.Enabled = true;               
            }
            catch (Exception ex)
            {
                oErrorLog.Write("btnRetry_Click", ex.Message);
            }
        }
    }
}
