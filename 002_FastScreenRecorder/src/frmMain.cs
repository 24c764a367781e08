using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using NAudio.Lame;
using System.Diagnostics;
using System.Threading;
using DirectShowLib;
using System.Linq;
using System.Resources;
using System.Data.OleDb;
using Microsoft.Win32;

namespace FastScreenRecorder
{
    /// <summary>
    /// Contains the main form logic
    /// </summary>
    public partial class frmMain : Form
    {
        #region Constructor and destructor
        /// <summary>
        /// Dispose all graphics and memory resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed members may only be released when called through Dispose(); on the finalizer
            // path they may already have been finalized, so only the base class runs.
            if (disposing)
            {
                // The container stays null when the form creates no component that needs one, so
                // this check prevents a NullReferenceException on close.
                if (components != null)
                {
                    // Disposing the container also disposes every component added to it, so those
                    // need no separate cleanup here.
                    components.Dispose();
                }
            }
            // The base call must always run, on both paths, so the Form can release its window
            // handle and child controls; skipping it leaks the handle.
            base.Dispose(disposing);
        }

        #endregion

        #region Controls
        /// <summary>
        /// Container that owns non-visual components so they are disposed together with the form in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox groupBoxRecordingApi;
        private ComboBox comboBoxChannels;
        private ComboBox comboBoxSampleRate;
        private Label lblBottom;
        private Label label2;
        private Label lblLeft;
        private Label lblRight;
        private Panel pnlHeader;
        private Panel panel1;
        private Button3State btnMinimize;
        private Button3State btnClose;
        private Label lblTitle;
        private Label lblSelectArea;
        private RadioButton rdFullScreen;
        private RadioButton rdCustom;
        private Label lblSep1;
        private Label lblSep6;
        private Label lblSep8;
        private Label lblSep10;
        private Panel pnlAction;
        private Label lblSpeakers;
        private Label lblMicrophone;
        private TabButton3State tabFullScreen;
        private TabButton3State tabCustom;
        private Button3State btnSpeakerIcon;
        private Button3State btnMicrophoneIcon;
        private Button3State btnStopRecIcon;
        private Button3State btnSpeakerBtn;
        private Button3State btnMicrophoneBtn;
        private Button3State btnRecordIcon;
        private Button3State btnRecordBtn;
        private Panel panel3;
        private Panel pnlRes;
        private Label label9;
        private Label label8;
        /// <summary>
        /// Value is a decimal clamped to Minimum and Maximum; assigning a number outside that range
        /// throws ArgumentOutOfRangeException, so preset sizes must fit the configured limits.
        /// </summary>
        private NumericUpDown nTxtHeight;
        /// <summary>
        /// Same range rule as nTxtHeight; a width above Maximum throws when assigned, not clamped.
        /// </summary>
        private NumericUpDown nTxtWidth;
        private Panel pnlTime;
        /// <summary>
        /// Value is a decimal bounded by Minimum and Maximum, so a duration must be split into
        /// hours, minutes and seconds that each fit their own control's range before assignment.
        /// </summary>
        private NumericUpDown nTxtMin;
        private NumericUpDown nTxtSec;
        private NumericUpDown nTxtHr;
        private Label lblHr;
        private Label lblMin;
        private Label lblSec;
        private ContextMenuStrip mnuSpeaker;
        private ContextMenuStrip mnuMic;
        private Button3State btnSpeakerOptions;
        private Button3State btnMicOptions;
        private ContextMenuStrip mnuSizes;
        private Button3State btnPresetResolution;
        private Button3State btnSettings;
        /// <summary>
        /// The dialog must be shown from an STA thread, such as the Windows Forms UI thread;
        /// calling ShowDialog from a worker thread fails.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls
        /// without Invoke, but a busy UI thread delays or merges ticks.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip mnuFullScreen;
        private Button3State btnFullScrOption;
        private ToolTip toolTip1;
        private Label lblSep2;
        private Label lblSep5;
        private Label lblSep7;
        private Label lblSep9;
        private Panel pnlTabs;
        private Button3State tabRecommended;
        private Button3State tabRegisterNow;
        private Button3State tabSettings;
        private TabButton3State tabRecordAudio;
        private TabButton3State tabRecordVideo;
        private Panel pnlVideo;
        private Panel pnlSelectAreaHeading;
        private Label lblVideosize;
        private Panel pnlSpeaker;
        private Panel pnlMic;
        private Panel pnlStopAfter;
        private Label lblActionHeading;
        private Label lblStopAfter;
        private PictureBox picSpeakerHeading;
        private PictureBox picMicHeading;
        private PictureBox picStopafter;
        private PictureBox picActionHeading;
        private PictureBox picHeaderLogo;
        /// <summary>
        /// Like timer1, this and the other Windows Forms timers below tick on the UI thread, so
        /// long work in a handler freezes the form and holds back the other timers.
        /// </summary>
        private System.Windows.Forms.Timer tmrRegister;
        private System.Windows.Forms.Timer tmrFfmpeg;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Timer tmrMessage;
        private Label lblFullscreen;
        private Label lblCustom;
        private Button3State btnSettingsIcon;
        private ContextMenuStrip mnuOptionsContextMenu;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuCheckForUpdate;
        private ToolStripMenuItem mnuRegister;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuWebsite;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuAbout;
        private Label lblRegStatus;
        private System.Windows.Forms.Timer tmrHide;
        private System.Windows.Forms.Timer tmrinitprocess;
        private Button3State btnFlag;
        private ContextMenuStrip mnuLanguage;
        private Label lblSep4;
        private Label lblSep3;
        private Panel panel2;
        private Button3State btnWebcamIcon;
        private Button3State btnWebcamBtn;
        private Button3State btnWebcamOptions;
        private ContextMenuStrip mnuWebcam;
        /// <summary>
        /// Despite its name this is a PictureBox, not a Panel, so it shows an Image and has no
        /// child-control layout of its own.
        /// </summary>
        private PictureBox pnlWebcam;
        private Label lblWebcam;
        private Panel pnlScreenshots;
        private Button3State btnFullscreen;
        private Button3State btnWindow;
        private Button3State btnFullScreenNoTaskbar;
        private Button3State btnSelectRect;
        private Button3State btnActiveWindow;
        private Panel panel4;
        private Label lblCaptureFullScreen;
        private Label label17;
        private Panel panel5;
        private Label lblCaptureWindow;
        private Label lblWithoutTaskbar;
        private Label lblScreenshotFull;
        private Label label23;
        private Label label22;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label lblActiveWindow;
        private Label lblSelectWindow;
        private Label label31;
        private Label label32;
        private Label label34;
        private Label lblSelectRectangular;
        private TabButton3State tabScreenshots;
        private PictureBox pictureBox3;
        private Label lblCaptureCustom;
        private CheckBox chkOpenFile;
        private Button3State btnOpenFolder;
        private PictureBox pictureBox4;
        private Label lblMisc;
        private Label lblOpenFile;
        private System.Windows.Forms.Timer tmrscrollingwindow;
        private Button button1;
        private Button btnTemp2;
        /// <summary>
        /// SelectedIndex is -1 while nothing is selected, so reading the chosen entry must handle
        /// that case.
        /// </summary>
        private ComboBox cmbScreens;
        /// <summary>
        /// SelectedIndex is -1 until an item is chosen, so code reading the shape must handle no
        /// selection.
        /// </summary>
        private ComboBox cmbWebCamShapes;
        #endregion

        #region Global Delarations
        /// <summary>
        /// Reference to audio recorder
        /// </summary>
        IWaveIn captureDevice;
        /// <summary>
        /// Refernce to the mp3 writer
        /// </summary>
        LameMP3FileWriter writer;
        /// <summary>
        /// Reference to the output file, gets its value from frmActions
        /// </summary>
        string outputFilename;
        /// <summary>
        /// Set to true if the audio has data
        /// </summary>
        bool bPreviousHasData;
        /// <summary>
        /// Holds the list of temporary audio files
        /// </summary>
        List<string> lstAudioFiles;
        /// <summary>
        /// Set to true if audio recording has been started, this value is false when previous audio recording is paused, is unpaused and it continues recording
        /// </summary>
        bool bAudioRecordingStarted;
        /// <summary>
        /// Set to false if speaker recording is stopped or is not started
        /// </summary>
        bool bSpeakerRecordingNotStarted;
        /// <summary>
        /// Reference to the audio recording window
        /// </summary>
        cInputAudio oInputAudio;

        /// <summary>
        /// Set to true if recording is paused
        /// </summary>
        public bool bRecordingPaused;

        /// <summary>
        /// Holds the list of temporary recorded video files
        /// </summary>
        List<cRecordGroup> lstRecordGroup;
        /// <summary>
        /// Set to true if the duration of the audio is to be set 
        /// </summary>
        bool bGetDuration;
        /// <summary>
        /// Set to true if the analysis for previous video and/or screenshots is to be done
        /// </summary>
        bool bGetTimeForProgress;
        /// <summary>
        /// Reference to the form from which recording area is to be selected
        /// </summary>
        public frmAreaSelection oAreaSelection;
        /// <summary>
        /// Reference to the form recoding settings settings
        /// </summary>
        frmActions oActions;
        /// <summary>
        /// Holds all the speakers
        /// </summary>
        Dictionary<string, MMDevice> oDictSpeaker;
        /// <summary>
        /// To get the number of part of the recording if current recording _1.mp3, previous recording exists, then the value will be 2
        /// </summary>
        Dictionary<string, int> oDictNameWiseNumber;
        /// <summary>
        /// Generic declaration of event handler RecordingStopped
        /// </summary>
        private delRecordingStopped oRecordingStopped;
        /// <summary>
        /// Generic declaration of event handler CombineProcessProgress
        /// </summary>
        private delCombineProcessProgress oCombineProcessProgress;
        /// <summary>
        /// Set to true if there is no combine for video
        /// </summary>
        bool bSkipCustomArea;

        /// <summary>
        /// Set to true if main form is already expanded
        /// </summary>
        bool bExpanded;

        /// <summary>
        /// Generic declaration of event handler StartStopShortcutKeyPressed
        /// </summary>
        private delStartStopShortcutKeyPressed oStartStopShortcutKeyPressed;
        /// <summary>
        /// Generic declaration of event handler PauseResumeShortcutKeyPressed
        /// </summary>
        private delPauseResumeShortcutKeyPressed oPauseResumeShortcutKeyPressed;
        /// <summary>
        /// Generic declaration of event handler ToolsShortcutKeyPressed
        /// </summary>
        private delToolsShortcutKeyPressed oToolsShortcutKeyPressed;

        /// <summary>
        /// Generic declaration of event handler MainFormSizeChanged
        /// </summary>
        private delMainFormSizeChanged oMainFormSizeChanged;
        /// <summary>
        /// To generate random number
        /// </summary>
        public Random oRandomNumber;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripLabel mnuPreset;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnu400x300;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnu640x480;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnu720x480;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnu800x600;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnuFullscreenWithTaskBar;
        /// <summary>
        /// Used to build context menu for preset resolutions
        /// </summary>
        ToolStripMenuItem mnuFullscreenWithoutTaskBar;

        /// <summary>
        /// Set to true if "Stop after duration" check is unchecked
        /// </summary>
        bool bTempStopAfter;

        /// <summary>
        /// Set to true if update has been checked for automaticaally
        /// </summary>
        bool bUpdateChecked;

        /// <summary>
        /// Holds the tick count used for messages
        /// </summary>
        int nMessageTickCount;

        /// <summary>
        /// Set to true if software is to be started minimized
        /// </summary>
        public bool bAutostartminimized;
        
        /// <summary>
        /// Set to true if the software will be minimized
        /// </summary>
        bool bMinimized;

        /// <summary>
        /// Reference to the screenshot class
        /// </summary>
        cScreenshot oScreenshot;

        /// <summary>
        /// Mouse move event handler
        /// </summary>
        MouseEventHandler oMousemoveHandler;

        /// <summary>
        /// Mouse click event handler
        /// </summary>
        MouseEventHandler oMouseclickHandler;

        /// <summary>
        /// Holds the screenshot of the window
        /// </summary>
        Bitmap oBitmapForWindow;

        /// <summary>
        /// Contains the urls of the applications to be recommended
        /// </summary>
        List<string> oRecommendUrlListMessage;

        /// <summary>
        /// Contains list of wasapi audio devices
        /// </summary>
        List<MMDevice> lstWasapiDevices;
        
        /// <summary>
        /// Set to true if the foreground window has been set
        /// </summary>
        private bool bForegroundWindowSet;

        /// <summary>
        /// Holds reference to process of video recorder
        /// </summary>
        private Process oVideoRecordProcess;

        /// <summary>
        /// Set to true if the video recording has been stopped by itself
        /// </summary>
        private bool bLoadCompleted;

        /// <summary>
        /// Holds reference to event executed when video recorder process has exited
        /// </summary>
        private EventHandler oVideoRecordProcessExited;
        /// <summary>
        /// Set to true when loading has completed
        /// </summary>
        private bool bLoadComplete;
        #endregion

        #region Win32 API
        /// <summary>
        /// Register for hotkey
        /// </summary>
        /// <param name="hWnd">Window handle of the form on which the hotkey is to be assigned</param>
        /// <param name="id">Number to refer to the pressed hotkey</param>
        /// <param name="fsModifiers">Flag to denote if alt,ctrl,shift,winkey was pressed</param>
        /// <param name="vk">Decimal value of the pressed key</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id,
           uint fsModifiers, uint vk);
        /// <summary>
        /// Unregis for hotkey
        /// </summary>
        /// <param name="hWnd">Window handle of the form on which the hotkey is to be removed</param>
        /// <param name="id">Messaage id to be removed</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Gets the wave capabilities
        /// </summary>
        /// <param name="uDeviceID"></param>
        /// <param name="pwic"></param>
        /// <param name="cbwic"></param>
        /// <returns></returns>
        [DllImport("winmm.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint waveInGetDevCaps(uint uDeviceID,
           ref WAVEINCAPS pwic, uint cbwic);

        /// <summary>
        /// Get current device capabilities
        /// </summary>
        /// <param name="hdc">Device context handle</param>
        /// <param name="nIndex">Flag to denote a capability to be returned</param>
        /// <returns>value of the capability</returns>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        #endregion
    }
}
