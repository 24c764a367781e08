/*
 * A small topmost bar at the bottom-right of the selected screen's working area drives a running
 * recording. Elapsed time is kept as the finished segments plus the running one. Pausing folds the
 * running segment into nPreviousSeconds, resuming restarts the segment clock, and a 500 ms timer
 * shows the total and triggers the automatic stop. Buttons and the main form's hotkey events lead
 * to the same PauseResume, StopSave and ShowDrawingTools, the hotkeys through BeginInvoke.
 * StopSave runs at most once, unhooks the hotkeys and hands over to frmFinish. ShowDrawingTools
 * builds the drawing canvas and frmTools over the recorded area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// The recording bar shown while a recording runs: the elapsed time, pause or resume, and stop
    /// and save, which opens frmFinish. It stops and saves by itself at the unregistered length and
    /// at the stop-after time.
    /// </summary>
    public class frmActions : Form
    {
        /// <summary>
        /// The length of a recording in an unregistered copy, as frmSummary states it.
        /// </summary>
        private const double nUnregisteredSeconds = 120;

        private Label lblStatus;
        private Label lblTime;
        private Button3State btnPauseResume;
        private Button3State btnStopSave;
        private Button3State btnTools;
        /// <summary>
        /// Holds the open drawing tools form, if any; it is reused while not disposed and is closed
        /// by StopSave.
        /// </summary>
        private frmTools oTools;
        private Timer tmrElapsed;

        /// <summary>
        /// Seconds recorded in the segments before the running one.
        /// </summary>
        private double nPreviousSeconds = 0;
        /// <summary>
        /// Records when the running segment began; it is set on Load and on each resume.
        /// </summary>
        private DateTime dtSegmentStart;
        private bool bPaused = false;
        /// <summary>
        /// StopSave sets this once; after that, stop, pause and tools requests all return at once.
        /// </summary>
        private bool bStopping = false;

        public frmActions()
        {
            try
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                this.StartPosition = FormStartPosition.Manual;
                this.BackColor = Color.FromArgb(37, 44, 52);
                this.ForeColor = Color.White;
                this.Size = new Size(470, 40);
                Rectangle rectArea = Program.GetSelectedScreenWorkingArea();
                // Places the bar 10 pixels in from the right and bottom edges of the working area.
                this.Location = new Point(rectArea.Right - this.Width - 10, rectArea.Bottom - this.Height - 10);

                lblStatus = new Label { Text = Properties.Resources.Action_Recording, Location = new Point(8, 12), Size = new Size(110, 18) };
                lblTime = new Label { Text = "00:00:00", Location = new Point(120, 12), Size = new Size(70, 18) };
                btnPauseResume = new Button3State { Text = Properties.Resources.Action_Pause, Location = new Point(195, 6), Size = new Size(80, 28), UseDefaultAppearance = true, ForeColor = Color.Black };
                btnStopSave = new Button3State { Text = Properties.Resources.Action_StopSave, Location = new Point(280, 6), Size = new Size(92, 28), UseDefaultAppearance = true, ForeColor = Color.Black };
                // Drawing tools are disabled for audio-only recordings, which ShowDrawingTools
                // also checks.
                btnTools = new Button3State { Text = Properties.Resources.Main_DrawingTools, Location = new Point(377, 6), Size = new Size(86, 28), UseDefaultAppearance = true, ForeColor = Color.Black, Enabled = !Program.bAudioOnly };
                btnTools.Click += new EventHandler(btnTools_Click);
                btnPauseResume.Click += new EventHandler(btnPauseResume_Click);
                btnStopSave.Click += new EventHandler(btnStopSave_Click);
                this.Controls.AddRange(new Control[] { lblStatus, lblTime, btnPauseResume, btnStopSave, btnTools });

                tmrElapsed = new Timer { Interval = 500 };
                tmrElapsed.Tick += new EventHandler(tmrElapsed_Tick);
                this.Load += new EventHandler(frmActions_Load);

                // These subscriptions are removed only in StopSave.
                Program.oMainForm.StartStopShortcutKeyPressed += oMainForm_StartStopShortcutKeyPressed;
                Program.oMainForm.PauseResumeShortcutKeyPressed += oMainForm_PauseResumeShortcutKeyPressed;
                Program.oMainForm.ToolsShortcutKeyPressed += oMainForm_ToolsShortcutKeyPressed;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmActions", ex.Message, "frmActions");
            }
        }

        private void frmActions_Load(object sender, EventArgs e)
        {
            try
            {
                // Counting starts when the bar is loaded, not when it is constructed.
                dtSegmentStart = DateTime.Now;
                tmrElapsed.Enabled = true;
                Program.ExcludeFromCapture(this.Handle);
                Program.ShowWindowsTopMost(this.Handle);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("frmActions_Load", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// The seconds recorded so far, the running segment included.
        /// </summary>
        private double ElapsedSeconds()
        {
            // While paused, nPreviousSeconds already holds the whole total. For example, 30
            // seconds before the last pause and a segment begun 12.4 seconds ago give 42.4.
            return nPreviousSeconds + (bPaused ? 0 : (DateTime.Now - dtSegmentStart).TotalSeconds);
        }

        private void tmrElapsed_Tick(object sender, EventArgs e)
        {
            try
            {
                double nElapsed = ElapsedSeconds();
                // Only whole seconds are shown, so 42.4 reads 00:00:42.
                lblTime.Text = TimeSpan.FromSeconds(Math.Floor(nElapsed)).ToString(@"hh\:mm\:ss");
                // An unregistered copy stops at 120 seconds whatever the settings; a registered
                // one stops only with the stop-after option on and a positive limit.
                if ((!Program.bRegistered && nElapsed >= nUnregisteredSeconds)
                    || (Program.bRegistered && Program.bStopRecordingAfter && Program.nStopRecordingAfterSeconds > 0 && nElapsed >= Program.nStopRecordingAfterSeconds))
                {
                    // The timer keeps ticking while paused, but the total no longer grows then, so
                    // a pause alone never triggers the stop.
                    StopSave();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("tmrElapsed_Tick", ex.Message, "frmActions");
            }
        }

        private void btnPauseResume_Click(object sender, EventArgs e)
        {
            try
            {
                PauseResume();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnPauseResume_Click", ex.Message, "frmActions");
            }
        }

        private void btnStopSave_Click(object sender, EventArgs e)
        {
            try
            {
                StopSave();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnStopSave_Click", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// Raised by the pause/resume hotkey and by a stalled capture, on any thread.
        /// </summary>
        private void oMainForm_PauseResumeShortcutKeyPressed(object sender, bool bRecordingPaused)
        {
            try
            {
                // BeginInvoke moves the toggle to the UI thread, where the labels and timing state
                // may be touched.
                this.BeginInvoke(new MethodInvoker(PauseResume));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMainForm_PauseResumeShortcutKeyPressed", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// Raised by the start/stop hotkey and when ffmpeg ends by itself, on any thread.
        /// </summary>
        private void oMainForm_StartStopShortcutKeyPressed(object sender)
        {
            try
            {
                // Queued on the UI thread; a second request arriving before the first has run is
                // stopped by bStopping.
                this.BeginInvoke(new MethodInvoker(StopSave));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMainForm_StartStopShortcutKeyPressed", ex.Message, "frmActions");
            }
        }

        private void PauseResume()
        {
            try
            {
                // Once a stop has begun, pausing or resuming is ignored.
                if (bStopping)
                {
                    return;
                }
                if (bPaused)
                {
                    Program.bResumeProcessRunning = true;
                    bPaused = false;
                    // Resuming restarts the segment clock, because the seconds before it are
                    // already in nPreviousSeconds.
                    dtSegmentStart = DateTime.Now;
                    Program.oMainForm.ResumeRecording();
                    lblStatus.Text = Properties.Resources.Action_Recording;
                    btnPauseResume.Text = Properties.Resources.Action_Pause;
                }
                else
                {
                    // bPauseProcessRunning stays true while PauseRecording runs.
                    Program.bPauseProcessRunning = true;
                    // The running segment is added to the total before bPaused is set, because
                    // ElapsedSeconds counts the segment only while not paused; the other order
                    // would drop it.
                    nPreviousSeconds = ElapsedSeconds();
                    bPaused = true;
                    Program.oMainForm.PauseRecording();
                    Program.bPauseProcessRunning = false;
                    lblStatus.Text = Properties.Resources.Action_Pause;
                    btnPauseResume.Text = Properties.Resources.Action_Resume;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("PauseResume", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// Closes the bar and opens frmFinish, which stops the recording and saves it.
        /// </summary>
        private void StopSave()
        {
            try
            {
                if (bStopping)
                {
                    return;
                }
                // Set first so that the timer, the button and a queued hotkey cannot start a
                // second stop.
                bStopping = true;
                // Stopping the timer keeps it from calling StopSave again or updating a closing
                // form.
                tmrElapsed.Enabled = false;
                Program.bStopProcessRunning = true;
                // Unhooked so that later hotkeys and main-form events no longer reach this closed
                // form through BeginInvoke.
                Program.oMainForm.StartStopShortcutKeyPressed -= oMainForm_StartStopShortcutKeyPressed;
                Program.oMainForm.PauseResumeShortcutKeyPressed -= oMainForm_PauseResumeShortcutKeyPressed;
                Program.oMainForm.ToolsShortcutKeyPressed -= oMainForm_ToolsShortcutKeyPressed;
                // The tools form and its canvas close together with the bar.
                if (oTools != null && !oTools.IsDisposed)
                {
                    oTools.Close();
                }
                Program.ofrmFinish = new frmFinish();
                Program.ofrmFinish.Show();
                this.Close();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopSave", ex.Message, "frmActions");
            }
        }
        private void btnTools_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDrawingTools();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnTools_Click", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// Raised by the tools hotkey, on the UI thread.
        /// </summary>
        private void oMainForm_ToolsShortcutKeyPressed(object sender)
        {
            try
            {
                // BeginInvoke defers opening the tools until the current message has been handled.
                this.BeginInvoke(new MethodInvoker(ShowDrawingTools));
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oMainForm_ToolsShortcutKeyPressed", ex.Message, "frmActions");
            }
        }

        /// <summary>
        /// Opens frmTools over the screen with the canvas: a picture the size of the recorded area,
        /// placed over it and shown by DrawingPictureBox on frmTools, so the screen capture records
        /// what is drawn. The tools start with the pointer.
        /// </summary>
        private void ShowDrawingTools()
        {
            try
            {
                // There is no canvas in audio-only mode or once stopping has begun.
                if (Program.bAudioOnly || bStopping)
                {
                    return;
                }
                // Only one tools form is kept: an open one is brought to the front instead of a
                // second being made.
                if (oTools != null && !oTools.IsDisposed)
                {
                    oTools.Activate();
                    return;
                }
                Rectangle rectScreen = Program.GetSelectedScreenBounds();
                // A custom area keeps the offset and size chosen for it.
                Rectangle rectArea = new Rectangle(Program.nOffSetX, Program.nOffsetY, Program.nSelectedResWidth, Program.nSelectedResHeight);
                if (Program.bFullScreen)
                {
                    // Full screen covers either the working area without the taskbar or the whole
                    // screen, and is then moved to be relative to the screen's own origin. For
                    // example, a working area at (1920, 0, 1920, 1040) on a screen at X 1920
                    // becomes (0, 0, 1920, 1040).
                    rectArea = Program.bWithoutTaskBar ? Program.GetSelectedScreenWorkingArea() : rectScreen;
                    rectArea.Offset(-rectScreen.X, -rectScreen.Y);
                }
                // A new picture is made each time the tools open, sized to the recorded area and
                // built with the drawing properties' SecondaryColor.
                Program.oDrawingToolImage = new cDrawingToolImage(rectArea.Size, Program.oDrawingToolProperties.SecondaryColor);
                // Disabled, so that the mouse reaches frmTools over it, as frmTools' handlers expect.
                PictureBox picCanvas = new PictureBox { Bounds = rectArea, Image = Program.oDrawingToolImage.ImageBitmap, Enabled = false };
                // The same bitmap goes both to the canvas and to the tool parameters shared
                // through Program.
                Program.oDrawingToolParams = new cDrawingToolParams(Program.oDrawingToolImage.ImageBitmap, picCanvas, Program.oDrawingToolProperties);
                Program.oCurrentTool = new cDrawingToolPointer(Program.oDrawingToolParams);
                oTools = new frmTools();
                oTools.bCustomPosition = !Program.bFullScreen;
                oTools.Controls.Add(picCanvas);
                // Sent to the back so that frmTools' own controls stay above the canvas.
                picCanvas.SendToBack();
                oTools.Show();
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ShowDrawingTools", ex.Message, "frmActions");
            }
        }
    }
}
