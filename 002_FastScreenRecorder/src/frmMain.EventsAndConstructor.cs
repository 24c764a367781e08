/*
 * Partial main form class, holding six public events and the constructor. Each event uses explicit
 * add/remove accessors that update its backing delegate field without a lock, through a
 * Combine-or-Remove then CompareExchange retry loop. The constructor first lets the designer build
 * the controls. It then loads audio device lists and fills the sample-rate and channel combos.
 * Next it binds the screen and webcam-shape pickers to shared dictionaries on Program and caps the
 * size inputs at the selected screen's bounds. Finally it builds the language menu and flag
 * button, and schedules updates; any exception on the way is logged and the remaining steps are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NAudio.CoreAudioApi;

namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {
		#region Events

        /// <summary>
        /// Explicit accessors replace the compiler-generated ones. The backing field
        /// oRecordingStopped holds the whole invocation list, and null means no subscribers. Each
        /// accessor builds a new list and installs it only if the field still holds the list it
        /// started from.
        /// </summary>
        public event delRecordingStopped RecordingStopped
        {
            add
            {
                // The field is read once, before the loop. Each retry then uses the value
                // CompareExchange returned, instead of reading the field again.
                delRecordingStopped oCurrent = this.oRecordingStopped;
                delRecordingStopped oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Delegate.Combine never changes oSnapshot; it returns a new delegate. A
                    // thread that is invoking the old list therefore keeps a consistent copy. With
                    // an empty list (null) and handler h, oNew is just h. Combining with a null
                    // value returns oSnapshot unchanged.
                    delRecordingStopped oNew = (delRecordingStopped)Delegate.Combine(oSnapshot, value);
                    // CompareExchange returns the value the field held just before the attempt. If
                    // that differs from oSnapshot, another thread changed oRecordingStopped in between, so the loop
                    // retries with that newer value.
                    oCurrent = Interlocked.CompareExchange<delRecordingStopped>(ref this.oRecordingStopped, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                // Removing a handler that was never added leaves the list unchanged, and removing
                // the last one sets oRecordingStopped to null. Raisers must therefore check for null before
                // invoking.
                delRecordingStopped oCurrent = this.oRecordingStopped;
                delRecordingStopped oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Delegate.Remove drops the last occurrence of value from the list. A handler
                    // subscribed twice therefore needs two removals before it stops being called.
                    delRecordingStopped oNew = (delRecordingStopped)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delRecordingStopped>(ref this.oRecordingStopped, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern as RecordingStopped, here on field oCombineProcessProgress.
        /// </summary>
        public event delCombineProcessProgress CombineProcessProgress
        {
            add
            {
                // Same start as the other accessors: one read of oCombineProcessProgress seeds the
                // snapshot.
                delCombineProcessProgress oCurrent = this.oCombineProcessProgress;
                delCombineProcessProgress oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    delCombineProcessProgress oNew = (delCombineProcessProgress)Delegate.Combine(oSnapshot, value);
                    // The loop test compares delegate references, not invocation lists. Any swap
                    // by another thread forces a retry, even one that produced an equal list.
                    oCurrent = Interlocked.CompareExchange<delCombineProcessProgress>(ref this.oCombineProcessProgress, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                delCombineProcessProgress oCurrent = this.oCombineProcessProgress;
                delCombineProcessProgress oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // When no handler is attached, oSnapshot is null and Remove returns null.
                    // CompareExchange then swaps null for null and the loop exits after one pass.
                    delCombineProcessProgress oNew = (delCombineProcessProgress)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delCombineProcessProgress>(ref this.oCombineProcessProgress, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern, on field oStartStopShortcutKeyPressed.
        /// </summary>
        public event delStartStopShortcutKeyPressed StartStopShortcutKeyPressed
        {
            add
            {
                delStartStopShortcutKeyPressed oCurrent = this.oStartStopShortcutKeyPressed;
                delStartStopShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Combine does not remove duplicates. Adding the same handler twice makes a
                    // key press call it twice.
                    delStartStopShortcutKeyPressed oNew = (delStartStopShortcutKeyPressed)Delegate.Combine(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delStartStopShortcutKeyPressed>(ref this.oStartStopShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                delStartStopShortcutKeyPressed oCurrent = this.oStartStopShortcutKeyPressed;
                delStartStopShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Removing the only handler leaves oStartStopShortcutKeyPressed null, not an
                    // empty delegate.
                    delStartStopShortcutKeyPressed oNew = (delStartStopShortcutKeyPressed)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delStartStopShortcutKeyPressed>(ref this.oStartStopShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern, on field oPauseResumeShortcutKeyPressed.
        /// </summary>
        public event delPauseResumeShortcutKeyPressed PauseResumeShortcutKeyPressed
        {
            add
            {
                delPauseResumeShortcutKeyPressed oCurrent = this.oPauseResumeShortcutKeyPressed;
                delPauseResumeShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    delPauseResumeShortcutKeyPressed oNew = (delPauseResumeShortcutKeyPressed)Delegate.Combine(oSnapshot, value);
                    // The generic CompareExchange overload accepts any reference type, so the
                    // typed delegate field needs no cast through object.
                    oCurrent = Interlocked.CompareExchange<delPauseResumeShortcutKeyPressed>(ref this.oPauseResumeShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                delPauseResumeShortcutKeyPressed oCurrent = this.oPauseResumeShortcutKeyPressed;
                delPauseResumeShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // A failed exchange costs only one rebuilt delegate. The loop repeats until no
                    // other thread has changed oPauseResumeShortcutKeyPressed between the read and
                    // the swap.
                    delPauseResumeShortcutKeyPressed oNew = (delPauseResumeShortcutKeyPressed)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delPauseResumeShortcutKeyPressed>(ref this.oPauseResumeShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern, on field oToolsShortcutKeyPressed.
        /// </summary>
        public event delToolsShortcutKeyPressed ToolsShortcutKeyPressed
        {
            add
            {
                delToolsShortcutKeyPressed oCurrent = this.oToolsShortcutKeyPressed;
                delToolsShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    delToolsShortcutKeyPressed oNew = (delToolsShortcutKeyPressed)Delegate.Combine(oSnapshot, value);
                    // Subscribing a null handler leaves oToolsShortcutKeyPressed as it was,
                    // because Combine ignores null.
                    oCurrent = Interlocked.CompareExchange<delToolsShortcutKeyPressed>(ref this.oToolsShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                delToolsShortcutKeyPressed oCurrent = this.oToolsShortcutKeyPressed;
                delToolsShortcutKeyPressed oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Same Remove-then-CompareExchange retry as the other remove accessors,
                    // applied to oToolsShortcutKeyPressed.
                    delToolsShortcutKeyPressed oNew = (delToolsShortcutKeyPressed)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delToolsShortcutKeyPressed>(ref this.oToolsShortcutKeyPressed, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

        /// <summary>
        /// Same lock-free add/remove pattern, on field oMainFormSizeChanged.
        /// </summary>
        public event delMainFormSizeChanged MainFormSizeChanged
        {
            add
            {
                delMainFormSizeChanged oCurrent = this.oMainFormSizeChanged;
                delMainFormSizeChanged oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    delMainFormSizeChanged oNew = (delMainFormSizeChanged)Delegate.Combine(oSnapshot, value);
                    // Subscriptions to MainFormSizeChanged follow the same atomic add. Concurrent
                    // subscribers from different threads cannot overwrite each other's additions.
                    oCurrent = Interlocked.CompareExchange<delMainFormSizeChanged>(ref this.oMainFormSizeChanged, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
            remove
            {
                delMainFormSizeChanged oCurrent = this.oMainFormSizeChanged;
                delMainFormSizeChanged oSnapshot;
                do
                {
                    oSnapshot = oCurrent;
                    // Concurrent removals on oMainFormSizeChanged are serialized by the retry
                    // loop. Each removal is applied to the latest list.
                    delMainFormSizeChanged oNew = (delMainFormSizeChanged)Delegate.Remove(oSnapshot, value);
                    oCurrent = Interlocked.CompareExchange<delMainFormSizeChanged>(ref this.oMainFormSizeChanged, oNew, oSnapshot);
                }
                while (oCurrent != oSnapshot);
            }
        }

		#endregion

        /// <summary>
        /// Starts as string.Empty rather than null.
        /// </summary>
        private string sVideoFileName = string.Empty;

        private string sAudioMicFileName = string.Empty;

        /// <summary>
        /// Both DateTime fields start at DateTime.MinValue until assigned.
        /// </summary>
        private DateTime oDtForAudioOnly = DateTime.MinValue;

        private DateTime oDt = DateTime.MinValue;

        private int deviceNumber = -2;

        private TimeSpan m_VideoDuration = TimeSpan.Zero;

        /// <summary>
        /// Starts as IntPtr.Zero, the null handle value.
        /// </summary>
        private IntPtr ptrPrevious = IntPtr.Zero;

        private int nVideoRecordProcessId = -1;

        private string sTempLogData = string.Empty;

        private string sDefaultMicId = string.Empty;

        /// <summary>
        /// After InitializeComponent, everything runs inside one try block. The first step that
        /// throws ends setup at that point. The constructor still returns normally, leaving every
        /// later control, menu and schedule step undone.
        /// </summary>
        public frmMain()
        {
            // Must come first. The combos, numeric inputs and buttons used below are created here
            // and are null before this call.
            InitializeComponent();
            try
            {
                // DateTime.Now.Millisecond lies in 0–999, so this seed takes one of at most 1000
                // values.
                this.oRandomNumber = new Random(DateTime.Now.Millisecond);
                this.oDictSpeaker = new Dictionary<string, MMDevice>();
                this.oDictNameWiseNumber = new Dictionary<string, int>();
                // WASAPI needs Windows Vista (NT 6.0) or later. On older systems the WASAPI list
                // is skipped and only the WaveIn devices are loaded.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    this.LoadWasapiDevicesCombo();
                }
                this.LoadWaveInDevicesCombo();
                // Binding an array fills the combo. Index 0 then selects 8000 Hz as the default
                // sample rate.
                this.comboBoxSampleRate.DataSource = (new int[] { 8000, 16000, 22050, 32000, 44100, 48000, 96000, 192000 });
                this.comboBoxSampleRate.SelectedIndex = 0;
                // Index 0 selects "Mono" as the default channel mode.
                this.comboBoxChannels.DataSource = (new string[] { "Mono", "Stereo" });
                this.comboBoxChannels.SelectedIndex = 0;
                // Subscribed only after DataSource and SelectedIndex are set. Those two
                // assignments can raise SelectedIndexChanged themselves, so subscribing earlier
                // would have run Cleanup during construction. From here on, every channel change
                // calls Cleanup.
                this.comboBoxChannels.SelectedIndexChanged += (object s, EventArgs a) =>
                {
                    this.Cleanup();
                };
                this.lstRecordGroup = new List<cRecordGroup>();
                // An unregistered copy discards any saved choice. It resets the selected screen to
                // the primary display and the webcam shape to Rectangle1.
                if (!Program.bRegistered)
                {
                    string screen = String.Empty;

                    // Stops at the first screen marked Primary. If none is marked, screen stays
                    // empty and sSelectedScreen becomes the empty string.
                    foreach (KeyValuePair<string, Screen> scr in Program.dictScreensInfo)
                    {
                        if (scr.Value.Primary)
                        {
                            screen = scr.Value.DeviceName;
                            break;
                        }
                    }

                    // The check only skips an assignment that would change nothing; the result is
                    // the same either way.
                    if (Program.sSelectedScreen != screen)
                    {
                        Program.sSelectedScreen = screen;
                    }
                    Program.sSelectedWebcamShape = PictureBoxMultiShape.WebcamShapes.Rectangle1;
                }

                // Binding a BindingSource over a dictionary yields KeyValuePair items. "Value" is
                // shown to the user and "Key" becomes SelectedValue.
                cmbScreens.DisplayMember = "Value";
                cmbScreens.ValueMember = "Key";
                cmbScreens.DataSource = new BindingSource(Program.dictScreens, null);
                // The selection matches because KeyValuePair is a struct with field-wise equality.
                // The new pair equals the bound item when key and value agree. If sSelectedScreen
                // is not a key in dictScreens, the indexer throws KeyNotFoundException and the
                // catch below skips the rest of setup.
                cmbScreens.SelectedItem = new KeyValuePair<string, string>(Program.sSelectedScreen, Program.dictScreens[Program.sSelectedScreen]);

                cmbWebCamShapes.DisplayMember = "Value";
                cmbWebCamShapes.ValueMember = "Key";
                cmbWebCamShapes.DataSource = new BindingSource(Program.dictWebcamShapes, null);
                // Same value-equality selection for the webcam shape. It needs
                // sSelectedWebcamShape to be a key of dictWebcamShapes.
                cmbWebCamShapes.SelectedItem = new KeyValuePair<PictureBoxMultiShape.WebcamShapes, string>(Program.sSelectedWebcamShape, Program.dictWebcamShapes[Program.sSelectedWebcamShape]);

                // Publishes this instance through Program.oMainForm before the constructor has
                // finished. Anything that reaches it there may find the later setup steps still
                // pending.
                Program.oMainForm = this;
                // Maximum is set before Value because NumericUpDown throws
                // ArgumentOutOfRangeException when Value exceeds Maximum. For example, with the
                // default Maximum of 100, setting Value to a 1920-pixel width first would throw.
                this.nTxtWidth.Maximum = Program.GetSelectedScreenBoundsWidth();
                this.nTxtHeight.Maximum = Program.GetSelectedScreenBoundsHeight();
                this.nTxtWidth.Value = Program.GetSelectedScreenBoundsWidth();
                this.nTxtHeight.Value = Program.GetSelectedScreenBoundsHeight();

                // Fresh instances are assigned to the preset menu fields. Their text and placement
                // are not set in this constructor.
                mnuPreset = new ToolStripLabel();
                mnu400x300 = new ToolStripMenuItem();
                mnu640x480 = new ToolStripMenuItem();
                mnu720x480 = new ToolStripMenuItem();
                mnu800x600 = new ToolStripMenuItem();
                mnuFullscreenWithoutTaskBar = new ToolStripMenuItem();
                mnuFullscreenWithTaskBar = new ToolStripMenuItem();

                // btnFlag gets three image layers in sequence. The border goes at (0,0), the down
                // arrow at left 31 and top 6, and the language flag at (2,2) is added near the
                // end.
                ImageSettings immSettings = new ImageSettings
                {
                    ImageNormal = Properties.Resources.flag_border,
                    ImageTop = 0,
                    ImageLeft = 0
                };
                this.btnFlag.AdvancedImageSettings.Add(immSettings);
                immSettings = new ImageSettings
                {
                    ImageNormal = Properties.Resources.down_arrow,
                    ImageTop = 6,
                    ImageLeft = 31
                };
                btnFlag.AdvancedImageSettings.Add(immSettings);

                // flag_en is the fallback. The codes are compared exactly and case-sensitively, so
                // a code such as "ko" or "ZH-CHS" matches no branch and keeps the English flag.
                Bitmap bitmap = Properties.Resources.flag_en;
                if (Program.sLanguageCode == "en")
                {
                    bitmap = Properties.Resources.flag_en;
                }
                else if (Program.sLanguageCode == "da")
                {
                    bitmap = Properties.Resources.flag_da;
                }
                else if (Program.sLanguageCode == "nl")
                {
                    bitmap = Properties.Resources.flag_nl;
                }
                else if (Program.sLanguageCode == "fi")
                {
                    bitmap = Properties.Resources.flag_fi;
                }
                else if (Program.sLanguageCode == "fr")
                {
                    bitmap = Properties.Resources.flag_fr;
                }
                else if (Program.sLanguageCode == "de")
                {
                    bitmap = Properties.Resources.flag_de;
                }
                else if (Program.sLanguageCode == "it")
                {
                    bitmap = Properties.Resources.flag_it;
                }
                else if (Program.sLanguageCode == "no")
                {
                    bitmap = Properties.Resources.flag_no;
                }
                else if (Program.sLanguageCode == "pt")
                {
                    bitmap = Properties.Resources.flag_ptpt;
                }
                else if (Program.sLanguageCode == "es")
                {
                    bitmap = Properties.Resources.flag_es;
                }
                else if (Program.sLanguageCode == "sv")
                {
                    bitmap = Properties.Resources.flag_sv;
                }
                else if (Program.sLanguageCode == "ru")
                {
                    bitmap = Properties.Resources.flag_ru;
                }
                else if (Program.sLanguageCode == "ja")
                {
                    bitmap = Properties.Resources.flag_ja;
                }
                else if (Program.sLanguageCode == "zh-CHS")
                {
                    bitmap = Properties.Resources.flag_zhcn;
                }
                else if (Program.sLanguageCode == "zh-CHT")
                {
                    bitmap = Properties.Resources.flag_zhtw;
                }
                else if (Program.sLanguageCode == "hi")
                {
                    bitmap = Properties.Resources.flag_hi;
                }
                else if (Program.sLanguageCode == "tr")
                {
                    bitmap = Properties.Resources.flag_tr;
                }
                else if (Program.sLanguageCode == "pl")
                {
                    bitmap = Properties.Resources.flag_pl;
                }

                // Every language item shares mnuLanguageItem_Click. The fourth argument sets each
                // item's Name, which gives the handler a value that differs per language.
                mnuLanguage.Items.Add(new ToolStripMenuItem("English", Properties.Resources.flag_en, new EventHandler(mnuLanguageItem_Click), "mnuEnglish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Dansk (Danish)", Properties.Resources.flag_da, new EventHandler(mnuLanguageItem_Click), "mnuDanish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Nederlands (Dutch)", Properties.Resources.flag_nl, new EventHandler(mnuLanguageItem_Click), "mnuDutch"));

                ToolStripMenuItem tsmiHindi = new ToolStripMenuItem("हिंदी (Hindi)", Properties.Resources.flag_hi, new EventHandler(mnuLanguageItem_Click), "mnuHindi");
                // Only the Hindi item gets a 12-point font; the size argument is in points and the
                // inherited font family is kept.
                tsmiHindi.Font = new Font(tsmiHindi.Font.FontFamily, 12f);
                mnuLanguage.Items.Add(tsmiHindi);

                mnuLanguage.Items.Add(new ToolStripMenuItem("Suomi (Finnish)", Properties.Resources.flag_fi, new EventHandler(mnuLanguageItem_Click), "mnuFinish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Français (French)", Properties.Resources.flag_fr, new EventHandler(mnuLanguageItem_Click), "mnuFrench"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Deutsch (German)", Properties.Resources.flag_de, new EventHandler(mnuLanguageItem_Click), "mnuGerman"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Italiano (Italian)", Properties.Resources.flag_it, new EventHandler(mnuLanguageItem_Click), "mnuItalian"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Norsk (Norwegian)", Properties.Resources.flag_no, new EventHandler(mnuLanguageItem_Click), "mnuNorwegian"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Português (Portuguese)", Properties.Resources.flag_ptpt, new EventHandler(mnuLanguageItem_Click), "mnuPortuguese"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Español (Spanish)", Properties.Resources.flag_es, new EventHandler(mnuLanguageItem_Click), "mnuSpanish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Svenska (Swedish)", Properties.Resources.flag_sv, new EventHandler(mnuLanguageItem_Click), "mnuSwedish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("русский (Russian)", Properties.Resources.flag_ru, new EventHandler(mnuLanguageItem_Click), "mnuRussian"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("日本語 (Japanese)", Properties.Resources.flag_ja, new EventHandler(mnuLanguageItem_Click), "mnuJapanese"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("简体中文 (Chinese-Simplified)", Properties.Resources.flag_zhcn, new EventHandler(mnuLanguageItem_Click), "mnuChineseSimplified"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("中國傳統的 (Chinese-Traditional)", Properties.Resources.flag_zhtw, new EventHandler(mnuLanguageItem_Click), "mnuChineseTraditional"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Türkçe (Turkish)", Properties.Resources.flag_tr, new EventHandler(mnuLanguageItem_Click), "mnuTurkish"));
                mnuLanguage.Items.Add(new ToolStripMenuItem("Polskie (Polish)", Properties.Resources.flag_pl, new EventHandler(mnuLanguageItem_Click), "mnuPolish"));

                // The flag chosen from sLanguageCode is added as the last layer, 2 pixels in from
                // the top-left.
                immSettings = new ImageSettings
                {
                    ImageNormal = bitmap,
                    ImageTop = 2,
                    ImageLeft = 2
                };
                btnFlag.AdvancedImageSettings.Add(immSettings);
                // Runs last in the try block. If any earlier step throws, no update schedule is
                // created.
                Program.CreateUpdateSchedule();
            }
            catch (Exception ex)
            {
                // Only ex.Message is passed to the log, with "frmMain" as both source arguments;
                // the stack trace is not recorded.
                Program.oErrorLog.Write("frmMain", ex.Message, "frmMain");
            }
        }
    }
}
