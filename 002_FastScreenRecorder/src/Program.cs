/*
 * Starts the recorder and holds, in static fields, the state its forms share: settings, device
 * flags, hotkeys, recording progress, screen lookups and licence data. Main creates the error log
 * first. InitializeSettings then fills names, folders and lookup tables, and through LoadSettings
 * reads the values kept under the current user's registry key. Only after that does Main handle
 * the command-line modes ("takeaction", "prenable") or do the single-instance check and run
 * frmMain. LoadSettings also asks the licence server about the kept key, so every start waits on
 * that request. The other helpers wrap Win32 window calls, licence and update requests, Task
 * Scheduler and ffmpeg cleanup, and most of them log their exceptions to oErrorLog instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace FastScreenRecorder
{
    /// <summary>
    /// The start of the program and the state and settings its forms share.
    /// </summary>
    static class Program
    {
        #region Shared objects
        /// <summary>
        /// These static slots let the forms and tools find one another; in this class only
        /// oErrorLog and oDrawingToolProperties are created, so the rest stay null until they are
        /// assigned.
        /// </summary>
        public static frmMain oMainForm;
        public static frmFinish ofrmFinish;
        public static frmWebcamForm oWebcamForm;
        public static cWebcam oWebcam;
        /// <summary>
        /// Main creates this before anything else, because every catch block in the class writes to
        /// it.
        /// </summary>
        public static cErrorLog oErrorLog;
        public static cDrawingToolBaseClass oCurrentTool;
        public static cDrawingToolImage oDrawingToolImage;
        public static cDrawingToolParams oDrawingToolParams;
        public static cDrawingToolProperties oDrawingToolProperties;
        #endregion

        #region Saved settings
        /// <summary>
        /// These defaults stay in place when the registry has no usable value; LoadSettings reads
        /// each one under its own value name, falling back to the value it holds at that moment.
        /// </summary>
        public static bool bRecordSpeaker = true;
        public static string sSelectedSpeakerDevice = string.Empty;
        public static bool bRecordMic = false;
        public static string sSelectedMicDevice = string.Empty;
        public static bool bFullScreen = true;
        public static bool bWithoutTaskBar = false;
        public static int nSelectedResWidth;
        public static int nSelectedResHeight;
        public static int nOffSetX = 0;
        public static int nOffsetY = 0;
        public static int nCustomResWidth = -1;
        public static int nCustomResHeight = -1;
        public static int nCustomOffSetX = 0;
        public static int nCustomOffsetY = 0;
        public static bool bStopRecordingAfter = false;
        /// <summary>
        /// Holds seconds. It is parsed with double.TryParse in the current (not UI) culture, and a
        /// failed parse sets it to 0.
        /// </summary>
        public static double nStopRecordingAfterSeconds = 0;
        public static bool bRecordWebcam = false;
        public static int nWebcamX = -1;
        public static int nWebcamY = -1;
        public static int nWebcamWidth = -1;
        public static int nWebcamHeight = -1;
        public static string sWebcamSelectedDevice = string.Empty;
        public static bool bAudioOnly = false;
        public static string sSelectedScreen = string.Empty;
        /// <summary>
        /// The shape is stored in the registry as the enum's integer value and is accepted only if
        /// dictWebcamShapes has it as a key.
        /// </summary>
        public static PictureBoxMultiShape.WebcamShapes sSelectedWebcamShape = PictureBoxMultiShape.WebcamShapes.Rectangle1;
        public static bool bOpenFileAfterCapture = false;
        /// <summary>
        /// The end of InitializeSettings applies this code as the thread's UI culture, after
        /// LoadSettings may have replaced it.
        /// </summary>
        public static string sLanguageCode = "en";
        #endregion

        #region Other options
        public static bool bRecordMouse = true;
        public static bool bWriteDebugLog = false;
        /// <summary>
        /// The value is passed as the constant rate factor; dictQuality names 18 High, 23 Medium
        /// and 28 Low.
        /// </summary>
        public static int nCRF = 23;
        /// <summary>
        /// Frames per second; dictFramerate lists 10, 15, 20, 25 and 30.
        /// </summary>
        public static int nFrameRateOutput = 25;
        /// <summary>
        /// The value is one of the keys of dictPresets, from "ultrafast" to "medium".
        /// </summary>
        public static string sDshowPreset = "ultrafast";
        /// <summary>
        /// A multiplier; dictVolumeIncrease lists 1 to 5.
        /// </summary>
        public static int nVolumeIncrease = 1;
        public static string sDefaultOutputFormat = "mp4";
        public static int nWebcamDeafultWidth = -1;
        public static int nWebcamDeafultHeight = -1;
        #endregion

        #region Devices
        public static bool bUseDshowDevice = false;
        /// <summary>
        /// InitializeSettings fills these four from the product name, giving the names and ids of
        /// the program's own screen and speaker capture devices.
        /// </summary>
        public static string sDshowVideoDeviceName;
        public static string sDshowVideoDeviceId;
        public static string sDshowAudioDeviceName;
        public static string sDshowAudioDeviceId;
        public static Dictionary<string, string> dictDshowMicDevice = new Dictionary<string, string>();
        public static bool bDshowAudioDeviceFound = false;
        public static bool bDshowMicDeviceFound = false;
        public static bool bDshowVideoDeviceFound = false;
        public static bool bMicDeviceFound = false;
        public static bool bSpeakerDeviceFound = false;
        public static bool bWebcamDeviceFound = false;
        public static bool bWebcamConnectError = false;
        public static bool bCameraAllowedFromPrivacy = true;
        public static bool bMicAllowedFromPrivacy = true;
        #endregion

        #region Hotkeys (modifiers as frmMain.ModifierKeysenum)
        /// <summary>
        /// Each key is a Keys value and each modifier a bit set of frmMain.ModifierKeysenum;
        /// ShortcutDisplay turns a pair into text.
        /// </summary>
        public static uint nStartStopShortcutKey = (uint)Keys.S;
        public static uint nStartStopShortcutModifier = (uint)(frmMain.ModifierKeysenum.Alt | frmMain.ModifierKeysenum.Control | frmMain.ModifierKeysenum.Shift);
        public static uint nPauseResumeShortcutKey = (uint)Keys.A;
        public static uint nPauseResumeShortcutModifier = (uint)(frmMain.ModifierKeysenum.Alt | frmMain.ModifierKeysenum.Control | frmMain.ModifierKeysenum.Shift);
        public static uint nToolsShortcutKey = (uint)Keys.T;
        public static uint nToolsShortcutModifier = (uint)frmMain.ModifierKeysenum.Alt;
        /// <summary>
        /// LoadSettings does not read the five PrintScreen capture hotkeys, so these values are the
        /// ones in use.
        /// </summary>
        public static uint nShortcutKeyFullscreen = (uint)Keys.PrintScreen;
        public static uint nModifierFullscreen = 0;
        public static uint nShortcutKeyFullscreenNoTaskbar = (uint)Keys.PrintScreen;
        public static uint nModifierFullscreenNoTaskbar = (uint)(frmMain.ModifierKeysenum.Alt | frmMain.ModifierKeysenum.Control);
        public static uint nShortcutKeyWindow = (uint)Keys.PrintScreen;
        public static uint nModifierWindow = (uint)frmMain.ModifierKeysenum.Shift;
        public static uint nShortcutKeyActiveWindow = (uint)Keys.PrintScreen;
        public static uint nModifierActiveWindow = (uint)frmMain.ModifierKeysenum.Alt;
        public static uint nShortcutKeyCustomRect = (uint)Keys.PrintScreen;
        public static uint nModifierCustomRect = (uint)frmMain.ModifierKeysenum.Control;
        /// <summary>
        /// These texts match the defaults above, and LoadSettings rebuilds them from whatever keys
        /// it reads.
        /// </summary>
        public static string sStartStopShortcutDisplay = "Ctrl + Alt + Shift + S";
        public static string sPauseResumeShortcutDisplay = "Ctrl + Alt + Shift + A";
        public static string sToolsShortcutDisplay = "Alt + T";
        #endregion

        #region Recording state
        public static bool bRecordingStarted = false;
        public static bool bStartProcessRunning = false;
        public static bool bStopProcessRunning = false;
        public static bool bPauseProcessRunning = false;
        public static bool bResumeProcessRunning = false;
        public static bool bErrorProcessRunning = false;
        public static long nLastFrameNumber = -1;
        public static int nLastFrameSameCount = 0;
        public static double nCurrentSegmentTime = 0;
        public static double nPreviousSegmentsTime = 0;
        public static double nPreviousElapsedTime = 0;
        public static string sCurrentVideoFileName = string.Empty;
        public static string sCurrentConvertFileName = string.Empty;
        public static string sCurrentWorkingDirectory;
        public static string sRecordingLocation;
        public static string sFFMPEGPath;
        public static int nToUseOffSetX;
        public static int nToUseOffsetY;
        public static int nToUseSelectedResWidth;
        public static int nToUseSelectedResHeight;
        public static int nToUseTempOffSetX;
        public static int nToUseTempOffsetY;
        public static int nToUseTempSelectedResWidth;
        public static int nToUseTempSelectedResHeight;
        #endregion

        #region Capture
        public static bool bCaptured = false;
        public static bool bCaptureScrollingWindow = false;
        public static IntPtr ptrDesktophwnd = IntPtr.Zero;
        public static bool bTextDialogShowing = false;
        public static int nActualWidthWithoutScale;
        public static int nActualHeightWithoutScale;
        #endregion

        #region Screens and lookup tables
        /// <summary>
        /// The keys are Screen.DeviceName values plus "All". dictScreensInfo has no "All" entry,
        /// which is what makes the screen getters fall back to the virtual screen.
        /// </summary>
        public static Dictionary<string, string> dictScreens;
        public static Dictionary<string, Screen> dictScreensInfo;
        /// <summary>
        /// In each table the keys are the values kept in the settings (format extension, frame
        /// rate, quality factor, volume multiplier, preset, shape) and the values are the texts
        /// shown.
        /// </summary>
        public static Dictionary<string, string> dictFormats;
        public static Dictionary<int, string> dictFramerate;
        public static Dictionary<int, string> dictQuality;
        public static Dictionary<int, string> dictVolumeIncrease;
        public static Dictionary<string, string> dictPresets;
        public static Dictionary<PictureBoxMultiShape.WebcamShapes, string> dictWebcamShapes;
        #endregion

        #region Licence and identity
        /// <summary>
        /// Becomes true only when RegisterVerify gets code 0 during this run, either for the kept
        /// key at start or for a key entered later.
        /// </summary>
        public static bool bRegistered = false;
        public static int nDaysRemaining = 0;
        public static string sUserEmail = string.Empty;
        public static string sAffiliateId = string.Empty;
        public static string sSetupSource = string.Empty;
        public static string sSetupCampaign = string.Empty;
        public static string sApplicationName;
        public static string sApplicationProduct;
        /// <summary>
        /// This initial value makes the name usable before InitializeSettings, which rebuilds it
        /// from sApplicationProduct.
        /// </summary>
        public static string sApplicationProductWithoutSpace = "FastScreenRecorder";
        public static string sAppTitle;
        /// <summary>
        /// The subkey under HKCU\Software where LoadSettings and SaveInRegistry read and write;
        /// InitializeSettings sets it to sApplicationProductWithoutSpace.
        /// </summary>
        public static string sRegistrySubLocation;
        public static bool bFvpChecked = false;
        public static bool bFvpInstalled = false;
        public static string sFvpPath = string.Empty;
        /// <summary>
        /// The licence server; the setting "LicenceServer" under the recorder's key points it
        /// elsewhere.
        /// </summary>
        public static string sLicenceServerUrl = "https://gardatec.com/fast-screen-recorder/register.php";
        /// <summary>
        /// Only a code-0 answer from RegisterVerify sets this, trimmed; SaveInRegistry writes
        /// whatever it holds.
        /// </summary>
        private static string sRegistrationKey = string.Empty;
        /// <summary>
        /// The update list; the setting "UpdateServer" under the recorder's key points it
        /// elsewhere.
        /// </summary>
        public static string sUpdateServerUrl = "https://gardatec.com/fast-screen-recorder/updates.txt";
        #endregion

        #region Updates
        /// <summary>
        /// Stays null until CheckForUpdate succeeds, and CheckUpdateVersion reads it.
        /// </summary>
        public static DataTable dtUpdates;
        #endregion

        #region Win32 API
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a press anywhere on the
        /// window as a press on its caption, so DragWindow can move a window that has no border.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;
        /// <summary>
        /// The SetWindowPos insert-after value -1 puts a window above all windows that are not
        /// topmost.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_SHOWWINDOW = 0x0040;
        /// <summary>
        /// This display affinity keeps the window visible on screen but leaves it out of screen
        /// captures.
        /// </summary>
        private const uint WDA_EXCLUDEFROMCAPTURE = 0x00000011;

        /// <summary>
        /// The GetLastError code CreateMutex leaves when a mutex of that name already exists; a
        /// handle is still returned in that case.
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        /// <summary>
        /// A message posted here reaches every top-level window, and only windows that handle
        /// Win32Apis.msgShowMe act on it.
        /// </summary>
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        /// <summary>
        /// SetLastError lets Main read the error through Marshal.GetLastWin32Error right after the
        /// call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindowApi(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "SetWindowDisplayAffinity")]
        private static extern bool SetWindowDisplayAffinity(IntPtr hWnd, uint dwAffinity);
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Created outside the try so that the catch below can always log.
            oErrorLog = new cErrorLog();
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The settings come first even for the command-line modes, because
                // TakeDownloadActions needs sApplicationProductWithoutSpace and sFFMPEGPath.
                InitializeSettings();
                // Both modes read their argument from args[1] and return without a form or the
                // instance check, so they can run while another instance is open.
                if (args.Length > 1 && args[0] == "takeaction")
                {
                    TakeDownloadActions(args[1]);
                    return;
                }
                if (args.Length > 1 && args[0] == "prenable")
                {
                    // Convert.ToInt32 throws on text that is not a number, and the catch below
                    // logs it.
                    EnablePrivacy(Convert.ToInt32(args[1]));
                    return;
                }

                // One instance: a second start asks the running one to show itself, and ends.
                CreateMutex(IntPtr.Zero, true, sApplicationProductWithoutSpace + "Instance");
                // The mutex handle is never closed here, so it stays held for the life of this
                // process; that is what later starts see as ERROR_ALREADY_EXISTS.
                if (Marshal.GetLastWin32Error() == ERROR_ALREADY_EXISTS)
                {
                    PostMessage(HWND_BROADCAST, Win32Apis.msgShowMe, new IntPtr(1), IntPtr.Zero);
                    return;
                }
                // Runs the message loop and returns only when the main form closes.
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                oErrorLog.Write("Main", ex.Message, "Program");
            }
        }

        /// <summary>
        /// Everything the main form needs before it is built: names, folders, screens, lookup
        /// tables, the program's own capture devices, the saved settings and the UI culture.
        /// </summary>
        public static void InitializeSettings()
        {
            try
            {
                // Every name, folder, registry key, mutex name and device id below derives from
                // this text, so it must be set first.
                sApplicationProduct = "Fast Screen Recorder";
                sApplicationName = sApplicationProduct;
                // Example: "Fast Screen Recorder" becomes "FastScreenRecorder".
                sApplicationProductWithoutSpace = sApplicationProduct.Replace(" ", "");
                sAppTitle = sApplicationProduct;
                sRegistrySubLocation = sApplicationProductWithoutSpace;

                // The working folder under Local AppData is created at once, while the recordings
                // folder under My Videos is only named here.
                sCurrentWorkingDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), sApplicationProductWithoutSpace);
                Directory.CreateDirectory(sCurrentWorkingDirectory);
                sRecordingLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), sApplicationProductWithoutSpace);
                // ffmpeg.exe is looked for beside the program's executable, which is also where
                // TakeDownloadActions copies downloaded files.
                sFFMPEGPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");

                // The program's own screen-capture and speaker-capture devices, as ffmpeg lists them.
                sDshowVideoDeviceName = sApplicationProduct + " Screen Capture";
                sDshowVideoDeviceId = "{" + sApplicationProductWithoutSpace + "-video}";
                sDshowAudioDeviceName = sApplicationProduct + " Speaker Capture";
                sDshowAudioDeviceId = "{" + sApplicationProductWithoutSpace + "-audio}";

                // Screens are numbered from 1 in Screen.AllScreens order. Example: a second,
                // non-primary 1920x1080 screen shows as "Screen 2 - 1920 x 1080", and the primary
                // adds " (Primary)".
                dictScreensInfo = new Dictionary<string, Screen>();
                dictScreens = new Dictionary<string, string>();
                int nScreen = 1;
                foreach (Screen oScreen in Screen.AllScreens)
                {
                    dictScreensInfo[oScreen.DeviceName] = oScreen;
                    dictScreens[oScreen.DeviceName] = "Screen " + nScreen + (oScreen.Primary ? " (Primary)" : "") + " - " + oScreen.Bounds.Width + " x " + oScreen.Bounds.Height;
                    nScreen++;
                }
                // No Screen stands behind "All"; the screen getters turn it into the virtual
                // screen.
                dictScreens["All"] = "All Screens";
                // The primary screen is the default. LoadSettings keeps a stored screen only if it
                // is still a key here, so a monitor that is no longer attached falls back to the
                // primary.
                sSelectedScreen = Screen.PrimaryScreen.DeviceName;
                nSelectedResWidth = Screen.PrimaryScreen.Bounds.Width;
                nSelectedResHeight = Screen.PrimaryScreen.Bounds.Height;

                dictFormats = new Dictionary<string, string> { { "mp4", "MP4" }, { "avi", "AVI" }, { "wmv", "WMV" }, { "mov", "MOV" }, { "mkv", "MKV" } };
                dictFramerate = new Dictionary<int, string> { { 10, "10 fps" }, { 15, "15 fps" }, { 20, "20 fps" }, { 25, "25 fps" }, { 30, "30 fps" } };
                dictQuality = new Dictionary<int, string> { { 18, "High" }, { 23, "Medium" }, { 28, "Low" } };
                dictPresets = new Dictionary<string, string> { { "ultrafast", "Ultra Fast" }, { "superfast", "Super Fast" }, { "veryfast", "Very Fast" }, { "faster", "Faster" }, { "fast", "Fast" }, { "medium", "Medium" } };
                dictVolumeIncrease = new Dictionary<int, string>();
                // Builds the multipliers 1x to 5x.
                for (int i = 1; i <= 5; i++)
                {
                    dictVolumeIncrease[i] = i + "x";
                }
                dictWebcamShapes = new Dictionary<PictureBoxMultiShape.WebcamShapes, string>
                {
                    { PictureBoxMultiShape.WebcamShapes.Rectangle1, "Rectangle" },
                    { PictureBoxMultiShape.WebcamShapes.Rectangle2, "Rounded Rectangle" },
                    { PictureBoxMultiShape.WebcamShapes.Ellipse, "Ellipse" }
                };

                // LoadSettings must run after the lookup tables, because it checks the kept screen
                // and shape against dictScreens and dictWebcamShapes.
                LoadSettings();

                // The drawing tools' pen width and colour as last kept; the canvas background is the
                // colour frmTools shows through.
                oDrawingToolProperties = new cDrawingToolProperties();
                oDrawingToolProperties.SecondaryColor = Color.FromArgb(128, 128, 128);
                oDrawingToolProperties.LoadSettings();

                try
                {
                    // Only the UI culture changes, so resource texts follow sLanguageCode while
                    // number parsing and formats stay with the system culture.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(sLanguageCode);
                }
                catch (CultureNotFoundException)
                {
                    // A language this system does not know shows the English texts.
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves every value not yet set at its field default.
                oErrorLog.Write("InitializeSettings", ex.Message, "Program");
            }
        }

        /// <summary>
        /// Reads what frmMain.SaveSettings and chkOpenFile_CheckedChanged write under
        /// HKCU\Software\&lt;sRegistrySubLocation&gt;; a missing or unreadable value keeps its default.
        /// </summary>
        private static void LoadSettings()
        {
            RegistryKey rkSettings = null;
            try
            {
                // CreateSubKey opens the key for writing and creates it on the first start, so the
                // reads below never meet a missing key.
                rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\" + sRegistrySubLocation);
                // Each read helper receives the current field value as its fallback, so the
                // defaults from the field declarations and InitializeSettings survive missing or
                // unparsable values.
                bRecordSpeaker = ReadBool(rkSettings, "RecordSpeaker", bRecordSpeaker);
                sSelectedSpeakerDevice = ReadString(rkSettings, "SelectedSpeakerDevice", sSelectedSpeakerDevice);
                bRecordMic = ReadBool(rkSettings, "RecordMic", bRecordMic);
                sSelectedMicDevice = ReadString(rkSettings, "SelectedMicDevice", sSelectedMicDevice);
                bFullScreen = ReadBool(rkSettings, "FullScreen", bFullScreen);
                bWithoutTaskBar = ReadBool(rkSettings, "WithoutTaskbar", bWithoutTaskBar);
                nSelectedResWidth = ReadInt(rkSettings, "SelectedResWidth", nSelectedResWidth);
                nSelectedResHeight = ReadInt(rkSettings, "SelectedResHeight", nSelectedResHeight);
                nOffSetX = ReadInt(rkSettings, "OffSetX", nOffSetX);
                nOffsetY = ReadInt(rkSettings, "OffsetY", nOffsetY);
                nCustomResWidth = ReadInt(rkSettings, "CustomResWidth", nCustomResWidth);
                nCustomResHeight = ReadInt(rkSettings, "CustomResHeight", nCustomResHeight);
                nCustomOffSetX = ReadInt(rkSettings, "CustomOffSetX", nCustomOffSetX);
                nCustomOffsetY = ReadInt(rkSettings, "CustomOffsetY", nCustomOffsetY);
                bStopRecordingAfter = ReadBool(rkSettings, "StopRecordingAfter", bStopRecordingAfter);
                // Example: a kept "90" sets 90 seconds; a missing value gives an empty string,
                // which fails TryParse and sets 0.
                double.TryParse(ReadString(rkSettings, "StopRecordingAfterSeconds", ""), out nStopRecordingAfterSeconds);
                bRecordWebcam = ReadBool(rkSettings, "RecordWebcam", bRecordWebcam);
                nWebcamX = ReadInt(rkSettings, "WebcamX", nWebcamX);
                nWebcamY = ReadInt(rkSettings, "WebcamY", nWebcamY);
                nWebcamWidth = ReadInt(rkSettings, "WebcamWidth", nWebcamWidth);
                nWebcamHeight = ReadInt(rkSettings, "WebcamHeight", nWebcamHeight);
                sWebcamSelectedDevice = ReadString(rkSettings, "SelectedWebcam", sWebcamSelectedDevice);
                bAudioOnly = ReadBool(rkSettings, "AudioOnly", bAudioOnly);
                // Example: a kept "\\.\DISPLAY2" with only one monitor attached is not a key of
                // dictScreens, so the primary screen set by InitializeSettings stays selected.
                string sScreen = ReadString(rkSettings, "selectedscreen", sSelectedScreen);
                if (dictScreens.ContainsKey(sScreen))
                {
                    sSelectedScreen = sScreen;
                }
                // Any integer casts to the enum, so the ContainsKey check is what rejects numbers
                // outside the three shapes.
                PictureBoxMultiShape.WebcamShapes oShape = (PictureBoxMultiShape.WebcamShapes)ReadInt(rkSettings, "selectedshape", (int)sSelectedWebcamShape);
                if (dictWebcamShapes.ContainsKey(oShape))
                {
                    sSelectedWebcamShape = oShape;
                }
                bOpenFileAfterCapture = ReadBool(rkSettings, "OpenFileAfterCapture", bOpenFileAfterCapture);
                sLanguageCode = ReadString(rkSettings, "Language", sLanguageCode);
                // Both server addresses can be set per user, and they are read before
                // RegisterVerify below, which uses sLicenceServerUrl.
                sLicenceServerUrl = ReadString(rkSettings, "LicenceServer", sLicenceServerUrl);
                sUpdateServerUrl = ReadString(rkSettings, "UpdateServer", sUpdateServerUrl);

                // The options of frmSettings.
                sRecordingLocation = ReadString(rkSettings, "RecordingLocation", sRecordingLocation);
                sDefaultOutputFormat = ReadString(rkSettings, "OutputFormat", sDefaultOutputFormat);
                nFrameRateOutput = ReadInt(rkSettings, "FrameRate", nFrameRateOutput);
                nCRF = ReadInt(rkSettings, "CRF", nCRF);
                sDshowPreset = ReadString(rkSettings, "Preset", sDshowPreset);
                nVolumeIncrease = ReadInt(rkSettings, "VolumeIncrease", nVolumeIncrease);
                bRecordMouse = ReadBool(rkSettings, "RecordMouse", bRecordMouse);
                // The hotkeys are stored and read as int and cast back to uint.
                nStartStopShortcutKey = (uint)ReadInt(rkSettings, "StartStopKey", (int)nStartStopShortcutKey);
                nStartStopShortcutModifier = (uint)ReadInt(rkSettings, "StartStopModifier", (int)nStartStopShortcutModifier);
                nPauseResumeShortcutKey = (uint)ReadInt(rkSettings, "PauseResumeKey", (int)nPauseResumeShortcutKey);
                nPauseResumeShortcutModifier = (uint)ReadInt(rkSettings, "PauseResumeModifier", (int)nPauseResumeShortcutModifier);
                nToolsShortcutKey = (uint)ReadInt(rkSettings, "ToolsKey", (int)nToolsShortcutKey);
                nToolsShortcutModifier = (uint)ReadInt(rkSettings, "ToolsModifier", (int)nToolsShortcutModifier);
                // The display texts are rebuilt after the reads so they name the keys actually in
                // use.
                sStartStopShortcutDisplay = ShortcutDisplay(nStartStopShortcutKey, nStartStopShortcutModifier);
                sPauseResumeShortcutDisplay = ShortcutDisplay(nPauseResumeShortcutKey, nPauseResumeShortcutModifier);
                sToolsShortcutDisplay = ShortcutDisplay(nToolsShortcutKey, nToolsShortcutModifier);

                // A kept key counts only as the licence server answers for it now.
                sUserEmail = ReadString(rkSettings, "UserEmail", sUserEmail);
                nDaysRemaining = ReadInt(rkSettings, "DaysRemaining", nDaysRemaining);
                // An unreachable server (-1) or any non-zero code leaves bRegistered false for
                // this run, and a code-0 answer replaces the nDaysRemaining and sUserEmail just
                // read with the server's values.
                string sKeptKey = ReadString(rkSettings, "RegistrationKey", string.Empty);
                string sMessage;
                bRegistered = !string.IsNullOrEmpty(sKeptKey) && RegisterVerify(sKeptKey, out sMessage) == 0;
            }
            catch (Exception ex)
            {
                oErrorLog.Write("LoadSettings", ex.Message, "Program");
            }
            finally
            {
                if (rkSettings != null)
                {
                    // Closing in finally frees the key handle even when a read throws.
                    rkSettings.Close();
                }
            }
        }

        /// <summary>
        /// A hotkey as shown to the user, such as "Ctrl + Alt + Shift + S".
        /// </summary>
        public static string ShortcutDisplay(uint nKey, uint nModifier)
        {
            string sDisplay = string.Empty;
            try
            {
                // Modifiers are always listed in the order Ctrl, Alt, Shift, Win, whatever order
                // their bits were set in. Example: Keys.S with Alt|Control|Shift gives "Ctrl + Alt
                // + Shift + S", and Keys.PrintScreen with modifier 0 gives "PrintScreen".
                if ((nModifier & (uint)frmMain.ModifierKeysenum.Control) != 0)
                {
                    sDisplay += "Ctrl + ";
                }
                if ((nModifier & (uint)frmMain.ModifierKeysenum.Alt) != 0)
                {
                    sDisplay += "Alt + ";
                }
                if ((nModifier & (uint)frmMain.ModifierKeysenum.Shift) != 0)
                {
                    sDisplay += "Shift + ";
                }
                if ((nModifier & (uint)frmMain.ModifierKeysenum.Win) != 0)
                {
                    sDisplay += "Win + ";
                }
                // The key part is the Keys enum's own text, such as "PrintScreen".
                sDisplay += ((Keys)nKey).ToString();
            }
            catch (Exception ex)
            {
                oErrorLog.Write("ShortcutDisplay", ex.Message, "Program");
            }
            return sDisplay;
        }

        /// <summary>
        /// Empty and missing values are treated alike, so a stored empty string reads back as the
        /// default.
        /// </summary>
        private static string ReadString(RegistryKey rkKey, string sValueName, string sDefault)
        {
            string sValue = GetStringFromRegistry(rkKey, sValueName);
            return string.IsNullOrEmpty(sValue) ? sDefault : sValue;
        }

        /// <summary>
        /// Only "true" or "false" text, in any case, parses. Anything else, a DWORD 1 read back as
        /// "1" included, keeps the default.
        /// </summary>
        private static bool ReadBool(RegistryKey rkKey, string sValueName, bool bDefault)
        {
            bool bValue;
            return bool.TryParse(GetStringFromRegistry(rkKey, sValueName), out bValue) ? bValue : bDefault;
        }

        /// <summary>
        /// Accepts a string value or a DWORD, since both arrive as text; text that is not an int
        /// keeps the default.
        /// </summary>
        private static int ReadInt(RegistryKey rkKey, string sValueName, int nDefault)
        {
            int nValue;
            return int.TryParse(GetStringFromRegistry(rkKey, sValueName), out nValue) ? nValue : nDefault;
        }

        /// <summary>
        /// A value as text, a DWORD included; empty when the value is missing.
        /// </summary>
        public static string GetStringFromRegistry(RegistryKey rkKey, string sValueName)
        {
            string sValue = string.Empty;
            try
            {
                // Any failure, including a null rkKey, is caught and logged, giving an empty
                // string. The invariant culture keeps numbers free of local separators.
                object oValue = rkKey.GetValue(sValueName);
                if (oValue != null)
                {
                    sValue = Convert.ToString(oValue, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("GetStringFromRegistry", ex.Message, "Program");
            }
            return sValue;
        }

        #region Screens
        /// <summary>
        /// The chosen screen, or the union of all screens for "All".
        /// </summary>
        public static Rectangle GetSelectedScreenBounds()
        {
            Screen oScreen;
            // Any key not in dictScreensInfo, such as "All", or a call before InitializeSettings
            // returns the rectangle that bounds all monitors.
            if (dictScreensInfo != null && dictScreensInfo.TryGetValue(sSelectedScreen, out oScreen))
            {
                return oScreen.Bounds;
            }
            return SystemInformation.VirtualScreen;
        }

        public static int GetSelectedScreenBoundsWidth()
        {
            return GetSelectedScreenBounds().Width;
        }

        public static int GetSelectedScreenBoundsHeight()
        {
            return GetSelectedScreenBounds().Height;
        }

        /// <summary>
        /// For "All" the virtual screen is returned here too, so the taskbars are not taken off the
        /// working area.
        /// </summary>
        public static Rectangle GetSelectedScreenWorkingArea()
        {
            Screen oScreen;
            if (dictScreensInfo != null && dictScreensInfo.TryGetValue(sSelectedScreen, out oScreen))
            {
                return oScreen.WorkingArea;
            }
            return SystemInformation.VirtualScreen;
        }

        public static int GetSelectedScreenWorkingAreaWidth()
        {
            return GetSelectedScreenWorkingArea().Width;
        }

        public static int GetSelectedScreenWorkingAreaHeight()
        {
            return GetSelectedScreenWorkingArea().Height;
        }

        public static int GetPrimaryBoundsWidth()
        {
            return Screen.PrimaryScreen.Bounds.Width;
        }

        public static int GetPrimaryBoundsHeight()
        {
            return Screen.PrimaryScreen.Bounds.Height;
        }

        public static int GetPrimaryWorkingAreaWidth()
        {
            return Screen.PrimaryScreen.WorkingArea.Width;
        }

        public static int GetPrimaryWorkingAreaHeight()
        {
            return Screen.PrimaryScreen.WorkingArea.Height;
        }
        #endregion

        #region Windows
        /// <summary>
        /// Lets a borderless form be moved by dragging it with the left button.
        /// </summary>
        public static void DragForm(Form oForm, MouseEventArgs e)
        {
            DragWindow(oForm.Handle, e);
        }

        public static void DragWindow(IntPtr ptrWindow, MouseEventArgs e)
        {
            try
            {
                // Only the left button drags. The mouse capture is released first so that the
                // caption-press message makes Windows take over the move.
                if (e.Button == MouseButtons.Left)
                {
                    ReleaseCapture();
                    SendMessage(ptrWindow, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("DragWindow", ex.Message, "Program");
            }
        }

        public static void ShowWindowsTopMost(IntPtr ptrWindow)
        {
            try
            {
                // Position and size are ignored because of SWP_NOMOVE and SWP_NOSIZE;
                // SWP_SHOWWINDOW also shows the window, which MakeWindowTopMost does not.
                SetWindowPos(ptrWindow, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
            }
            catch (Exception ex)
            {
                oErrorLog.Write("ShowWindowsTopMost", ex.Message, "Program");
            }
        }

        public static void MakeWindowTopMost(IntPtr ptrWindow)
        {
            try
            {
                SetWindowPos(ptrWindow, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
            }
            catch (Exception ex)
            {
                oErrorLog.Write("MakeWindowTopMost", ex.Message, "Program");
            }
        }

        public static void SetForegroundWindow(IntPtr ptrWindow)
        {
            try
            {
                SetForegroundWindowApi(ptrWindow);
            }
            catch (Exception ex)
            {
                oErrorLog.Write("SetForegroundWindow", ex.Message, "Program");
            }
        }

        /// <summary>
        /// Keeps a window (the recording bar, the tools) out of the screen capture.
        /// </summary>
        public static void ExcludeFromCapture(IntPtr ptrWindow)
        {
            try
            {
                // A refused affinity shows up as a false return rather than an exception, so the
                // catch covers only P/Invoke errors such as a missing entry point.
                SetWindowDisplayAffinity(ptrWindow, WDA_EXCLUDEFROMCAPTURE);
            }
            catch (Exception ex)
            {
                oErrorLog.Write("ExcludeFromCapture", ex.Message, "Program");
            }
        }
        #endregion

        #region Licence and updates
        /// <summary>
        /// Asks the licence server (sLicenceServerUrl) about the key. Its answer is a code, for a
        /// registered key followed by "|days remaining|email": 0 registered, 1 invalid key, 2 key
        /// already used, 3 key blocked, 4 key expired, 5 invalid activation date, 6 unauthorized
        /// user. Returns that code and its text; an empty key is refused before asking (1), and a
        /// server that cannot be reached gives -1.
        /// </summary>
        public static int RegisterVerify(string sKey, out string sMessage)
        {
            // The result starts as "invalid key" with the "enter a proper key" text, which is what
            // a blank key returns.
            int nResult = 1;
            sMessage = Properties.Resources.Register_EnterKeyProper;
            try
            {
                if (string.IsNullOrWhiteSpace(sKey))
                {
                    return nResult;
                }

                string sAnswer;
                try
                {
                    using (WebClient oClient = new WebClient())
                    {
                        // The key is trimmed and escaped for the query string. The request is
                        // synchronous, so the calling thread waits for the answer.
                        sAnswer = oClient.DownloadString(sLicenceServerUrl + "?product=" + sApplicationProductWithoutSpace + "&key=" + Uri.EscapeDataString(sKey.Trim()));
                    }
                }
                catch (WebException ex)
                {
                    // Only network failures give -1; an answer that cannot be parsed throws later
                    // and ends in the outer catch as 1.
                    oErrorLog.Write("RegisterVerify", ex.Message, "Program");
                    sMessage = Properties.Resources.Main_CheckInternetConnection;
                    return -1;
                }

                // Example: "0|30|" gives code 0 and 30 days and leaves sUserEmail unchanged
                // because the third field is empty; "3" gives "key blocked" and changes no state.
                string[] lstAnswer = sAnswer.Trim().Split('|');
                // A first field that is not a number throws FormatException, which the outer catch
                // turns into 1 with the unknown-error text.
                nResult = Convert.ToInt32(lstAnswer[0]);
                switch (nResult)
                {
                    case 0:
                        bRegistered = true;
                        sRegistrationKey = sKey.Trim();
                        // A missing days field gives 0.
                        nDaysRemaining = lstAnswer.Length > 1 ? Convert.ToInt32(lstAnswer[1]) : 0;
                        if (lstAnswer.Length > 2 && !string.IsNullOrEmpty(lstAnswer[2]))
                        {
                            sUserEmail = lstAnswer[2];
                        }
                        sMessage = Properties.Resources.Main_RegisteredSuccessfully;
                        break;
                    case 2:
                        sMessage = Properties.Resources.Main_KeyAlreadyUsed;
                        break;
                    case 3:
                        sMessage = Properties.Resources.Main_KeyBlocked;
                        break;
                    case 4:
                        sMessage = Properties.Resources.Main_KeyExpired;
                        break;
                    case 5:
                        sMessage = Properties.Resources.Main_InvalidactivationDate;
                        break;
                    case 6:
                        sMessage = Properties.Resources.Main_UnauthorizedUser;
                        break;
                    // Every code not listed above, 1 included, is reported as an invalid key with
                    // result 1.
                    default:
                        nResult = 1;
                        sMessage = Properties.Resources.Main_InvalidKey;
                        break;
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("RegisterVerify", ex.Message, "Program");
                nResult = 1;
                sMessage = Properties.Resources.Main_UnKnownError;
            }
            return nResult;
        }

        /// <summary>
        /// Keeps what a registration returned: the key, the days remaining and, when it changed,
        /// the email. The start asks the server about the kept key again.
        /// </summary>
        public static void SaveInRegistry(bool bEmailModified)
        {
            RegistryKey rkSettings = null;
            try
            {
                rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\" + sRegistrySubLocation);
                // Writes sRegistrationKey, which only a code-0 RegisterVerify sets. DaysRemaining
                // is written as a DWORD, and ReadInt reads it back through its text form.
                rkSettings.SetValue("RegistrationKey", sRegistrationKey);
                rkSettings.SetValue("DaysRemaining", nDaysRemaining);
                if (bEmailModified)
                {
                    rkSettings.SetValue("UserEmail", sUserEmail);
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("SaveInRegistry", ex.Message, "Program");
            }
            finally
            {
                if (rkSettings != null)
                {
                    rkSettings.Close();
                }
            }
        }

        /// <summary>
        /// Reads the update list (sUpdateServerUrl) into dtUpdates. Each line of the list is
        /// "id|url|filename|title|action|size|version"; id 1 is ffmpeg.exe, 8 vcredist_x86.exe and 2
        /// the program itself. The error text is returned when the list cannot be read.
        /// </summary>
        public static bool CheckForUpdate(out string sError)
        {
            sError = string.Empty;
            try
            {
                string sList;
                using (WebClient oClient = new WebClient())
                {
                    // The download is synchronous. Any failure, including a number that does not
                    // parse in some line, reaches the catch and leaves the old dtUpdates in place.
                    sList = oClient.DownloadString(sUpdateServerUrl);
                }

                DataTable dtList = new DataTable("updates");
                dtList.Columns.Add("id", typeof(int));
                dtList.Columns.Add("url", typeof(string));
                dtList.Columns.Add("filename", typeof(string));
                dtList.Columns.Add("title", typeof(string));
                dtList.Columns.Add("action", typeof(string));
                dtList.Columns.Add("size", typeof(long));
                dtList.Columns.Add("version", typeof(string));
                // Blank lines are dropped, a line with fewer than seven fields is skipped, and
                // fields after the seventh are ignored.
                foreach (string sLine in sList.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] lstFields = sLine.Split('|');
                    if (lstFields.Length >= 7)
                    {
                        dtList.Rows.Add(Convert.ToInt32(lstFields[0]), lstFields[1], lstFields[2], lstFields[3], lstFields[4], Convert.ToInt64(lstFields[5]), lstFields[6]);
                    }
                }
                // The table is replaced only after every line has parsed, so readers never see a
                // half-filled table.
                dtUpdates = dtList;
                return true;
            }
            catch (Exception ex)
            {
                oErrorLog.Write("CheckForUpdate", ex.Message, "Program");
                sError = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// True, with the program's row, when the list holds a newer version than this one.
        /// </summary>
        public static bool CheckUpdateVersion(out DataRow oRow)
        {
            oRow = null;
            try
            {
                // A null dtUpdates, when no list has been read yet, throws; the exception is
                // logged and false is returned.
                DataRow[] lstRows = dtUpdates.Select("id=2");
                if (lstRows.Length > 0 && new Version(Convert.ToString(lstRows[0]["version"])) > typeof(Program).Assembly.GetName().Version)
                {
                    oRow = lstRows[0];
                    return true;
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("CheckUpdateVersion", ex.Message, "Program");
            }
            return false;
        }

        /// <summary>
        /// A daily Task Scheduler task that starts the program minimised (/astart), so that it
        /// checks for updates. The Task Scheduler is Windows only; elsewhere its error is logged.
        /// </summary>
        public static void CreateUpdateSchedule()
        {
            try
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // Not even tried: a Task Scheduler object made here fails, and its finalizer
                    // then ends the program.
                    throw new PlatformNotSupportedException("The Task Scheduler is Windows only.");
                }
                // TaskService connects to the local Task Scheduler and is disposed once the task
                // is registered.
                using (TaskService oService = new TaskService())
                {
                    TaskDefinition oTask = oService.NewTask();
                    oTask.RegistrationInfo.Description = sApplicationProduct;
                    oTask.Triggers.Add(new DailyTrigger { DaysInterval = 1 });
                    // The task runs in the program's folder, which is also where ffmpeg.exe is
                    // looked for.
                    oTask.Actions.Add(new ExecAction(Application.ExecutablePath, "/astart", Application.StartupPath));
                    // The task is registered under a fixed name in the root folder, so each call
                    // writes the same task rather than adding another one.
                    oService.RootFolder.RegisterTaskDefinition(sApplicationProductWithoutSpace + "Update", oTask);
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("CreateUpdateSchedule", ex.Message, "Program");
            }
        }

        /// <summary>
        /// Keeps escaped slashes ("%2F") of a download address as they are: the Uri class would
        /// unescape them. Where its fields are not found (another runtime), the address stays.
        /// </summary>
        public static void DoNotUnEscape(Uri oUri)
        {
            try
            {
                string sPathAndQuery = oUri.PathAndQuery;
                // Reflection reaches a private field of Uri, and the mask is applied to this one
                // Uri object, so the caller must go on using this same instance.
                FieldInfo oFlags = typeof(Uri).GetField("m_Flags", BindingFlags.Instance | BindingFlags.NonPublic);
                if (oFlags != null)
                {
                    ulong nFlags = (ulong)oFlags.GetValue(oUri);
                    nFlags &= ~((ulong)0x30);
                    oFlags.SetValue(oUri, nFlags);
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("DoNotUnEscape", ex.Message, "Program");
            }
        }

        /// <summary>
        /// Ends the program's own ffmpeg runs (a save or conversion still going).
        /// </summary>
        public static void StopPreviousProcess()
        {
            try
            {
                foreach (Process oProcess in Process.GetProcessesByName("ffmpeg"))
                {
                    try
                    {
                        // Processes are matched by full path, ignoring case, so an ffmpeg.exe from
                        // any other folder keeps running; MainModule throws for processes that
                        // cannot be opened, and the inner catch skips them.
                        if (string.Equals(oProcess.MainModule.FileName, sFFMPEGPath, StringComparison.OrdinalIgnoreCase))
                        {
                            // Kill does not wait for the process to exit.
                            oProcess.Kill();
                        }
                    }
                    catch (Exception)
                    {
                        // A process of another user or one that has just ended.
                    }
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("StopPreviousProcess", ex.Message, "Program");
            }
        }

        /// <summary>
        /// "prenable N" (frmPrivacy starts it elevated): Windows' privacy consent for desktop
        /// programs set to allow, for the webcam (N 1), the microphone (N 2) or both (N 3), where
        /// frmMain.GetPrivacySettings reads it.
        /// </summary>
        public static void EnablePrivacy(int nWhich)
        {
            try
            {
                List<string> lstCapabilities = new List<string>();
                // Bit 1 means the webcam and bit 2 the microphone; other bits are ignored, and 0
                // writes nothing.
                if ((nWhich & 1) != 0)
                {
                    lstCapabilities.Add("webcam");
                }
                if ((nWhich & 2) != 0)
                {
                    lstCapabilities.Add("microphone");
                }
                foreach (string sCapability in lstCapabilities)
                {
                    string sKey = @"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\" + sCapability;
                    // The machine-wide key is tried first, then the per-user one, each in its own
                    // try, so a failure on LocalMachine (for example without elevation) still lets
                    // the CurrentUser key be written.
                    foreach (RegistryKey rkRoot in new[] { Registry.LocalMachine, Registry.CurrentUser })
                    {
                        try
                        {
                            using (RegistryKey rkConsent = rkRoot.CreateSubKey(sKey))
                            {
                                // "Allow" goes both to the capability key and to its NonPackaged
                                // subkey.
                                rkConsent.SetValue("Value", "Allow");
                            }
                            using (RegistryKey rkNonPackaged = rkRoot.CreateSubKey(sKey + @"\NonPackaged"))
                            {
                                rkNonPackaged.SetValue("Value", "Allow");
                            }
                        }
                        catch (Exception ex)
                        {
                            oErrorLog.Write("EnablePrivacy", ex.Message, "Program");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("EnablePrivacy", ex.Message, "Program");
            }
        }

        /// <summary>
        /// "takeaction &lt;base64&gt;", started by frmDownload once its files are downloaded into
        /// %LOCALAPPDATA%\&lt;sApplicationProductWithoutSpace&gt;: the base64 of "file*action?file*action".
        /// "copy" puts the file beside the program (as ffmpeg.exe and vcredist_x86.exe are
        /// looked for), "run" starts it (the program's setup).
        /// </summary>
        public static void TakeDownloadActions(string sEncodedActions)
        {
            try
            {
                string sDownloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), sApplicationProductWithoutSpace);
                // Text that is not valid base64 throws FormatException and nothing is done.
                string sActions = Encoding.UTF8.GetString(Convert.FromBase64String(sEncodedActions));
                // Example: decoded "ffmpeg.exe*copy?a.exe*run" copies ffmpeg.exe beside the
                // program and then starts a.exe, both taken from the downloads folder.
                foreach (string sItem in sActions.Split(new[] { '?' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] lstItem = sItem.Split('*');
                    // Path.GetFileName drops any folder part, so only files lying directly in the
                    // downloads folder are used.
                    string sFile = Path.Combine(sDownloads, Path.GetFileName(lstItem[0]));
                    string sAction = lstItem.Length > 1 ? lstItem[1] : string.Empty;
                    // An unknown or missing action skips the item. An item that throws ends the
                    // whole loop through the outer catch, so later items are not done.
                    if (sAction == "copy")
                    {
                        // The copy overwrites a file of the same name beside the program.
                        File.Copy(sFile, Path.Combine(Path.GetDirectoryName(sFFMPEGPath), Path.GetFileName(sFile)), true);
                    }
                    else if (sAction == "run")
                    {
                        // The file is started through the shell, and this process does not wait
                        // for it.
                        Process.Start(sFile);
                    }
                }
            }
            catch (Exception ex)
            {
                oErrorLog.Write("TakeDownloadActions", ex.Message, "Program");
            }
        }
        #endregion
    }
}
