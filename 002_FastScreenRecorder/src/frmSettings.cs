/*
 * Builds a fixed-size settings dialog from the values now held in Program's static fields. AddRow
 * and the running nTop offset lay out the labelled controls one row below the last. Choice lists
 * are bound to Program's dictionaries, so each combo box shows a dictionary value and gives back
 * its key. Each hotkey box keeps its key and modifier pair in Tag, and its KeyDown handler
 * replaces that pair as keys are pressed. On Save the three pairs are checked against each other,
 * then the values go into Program's fields and under HKCU\Software\ plus
 * Program.sRegistrySubLocation, and the dialog closes with OK. Exceptions are written to
 * Program.oErrorLog instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FastScreenRecorder
{
    /// <summary>
    /// The options the program reads: the recording folder, output format, frame rate, quality,
    /// preset, volume, mouse pointer, and the start/stop, pause/resume and drawing tools hotkeys.
    /// Save keeps them under the recorder's registry key, which the start reads.
    /// </summary>
    public class frmSettings : Form
    {
        /// <summary>
        /// Supplied by the caller rather than made here; btnBrowse_Click seeds it with the typed
        /// path before each showing.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private TextBox txtSaveTo = new TextBox();
        private ComboBox cmbFormat = new ComboBox();
        private ComboBox cmbFrameRate = new ComboBox();
        private ComboBox cmbQuality = new ComboBox();
        private ComboBox cmbPreset = new ComboBox();
        private ComboBox cmbVolume = new ComboBox();
        private CheckBox chkShowMouse = new CheckBox();
        private TextBox txtStartStop = new TextBox();
        private TextBox txtPauseResume = new TextBox();
        private TextBox txtTools = new TextBox();
        /// <summary>
        /// Top of the next row in pixels. AddRow adds 30 per row, so the ten rows the constructor
        /// builds leave it at 12 + 10 × 30 = 312, and Save and Cancel are placed at 322.
        /// </summary>
        private int nTop = 12;

        public frmSettings(FolderBrowserDialog oFolderBrowser)
        {
            try
            {
                folderBrowserDialog1 = oFolderBrowser;
                this.Text = Program.sAppTitle + " - " + Properties.Resources.Main_Settings;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.StartPosition = FormStartPosition.CenterParent;
                // 470 × 390 leaves room below the buttons, which end at 322 + 28 = 350.
                this.ClientSize = new Size(470, 390);

                txtSaveTo.Text = Program.sRecordingLocation;
                AddRow(Properties.Resources.Main_Saveto, txtSaveTo);
                // Narrowed after AddRow, which gives every control 220 pixels: at 165 + 220 = 385
                // the box would run under the Browse button at 380, while 165 + 210 = 375 ends
                // before it.
                txtSaveTo.Width = 210;
                // Uses txtSaveTo.Top, which AddRow has just set, so the button sits on the same
                // row.
                Button btnBrowse = new Button { Text = Properties.Resources.Main_Browse, Bounds = new Rectangle(380, txtSaveTo.Top, 80, 24) };
                btnBrowse.Click += new EventHandler(btnBrowse_Click);
                this.Controls.Add(btnBrowse);

                // Each call adds one row in this order, and the value passed is the one selected
                // when the form opens.
                AddChoice("Format", cmbFormat, Program.dictFormats, Program.sDefaultOutputFormat);
                AddChoice("Frame rate", cmbFrameRate, Program.dictFramerate, Program.nFrameRateOutput);
                AddChoice("Quality", cmbQuality, Program.dictQuality, Program.nCRF);
                AddChoice("Preset", cmbPreset, Program.dictPresets, Program.sDshowPreset);
                AddChoice("Volume", cmbVolume, Program.dictVolumeIncrease, Program.nVolumeIncrease);
                chkShowMouse.Text = Properties.Resources.Main_ShowMouse;
                chkShowMouse.Checked = Program.bRecordMouse;
                AddRow(Properties.Resources.Main_mouse, chkShowMouse);

                AddShortcut(Properties.Resources.Main_Start_stop_recording, txtStartStop, Program.nStartStopShortcutKey, Program.nStartStopShortcutModifier);
                AddShortcut(Properties.Resources.Main_PauseResume, txtPauseResume, Program.nPauseResumeShortcutKey, Program.nPauseResumeShortcutModifier);
                AddShortcut(Properties.Resources.Main_DrawingTools, txtTools, Program.nToolsShortcutKey, Program.nToolsShortcutModifier);

                Button btnSave = new Button { Text = Properties.Resources.Main_Save, Bounds = new Rectangle(280, nTop + 10, 85, 28) };
                // Cancel closes the dialog through its DialogResult. Save has none, so the form
                // stays open when btnSave_Click refuses and closes only when that handler sets
                // DialogResult itself.
                Button btnCancel = new Button { Text = Properties.Resources.Main_Cancel, Bounds = new Rectangle(375, nTop + 10, 85, 28), DialogResult = DialogResult.Cancel };
                btnSave.Click += new EventHandler(btnSave_Click);
                this.Controls.AddRange(new Control[] { btnSave, btnCancel });
                this.AcceptButton = btnSave;
                this.CancelButton = btnCancel;
            }
            catch (Exception ex)
            {
                // A failure here leaves the form with only the rows built so far.
                Program.oErrorLog.Write("frmSettings", ex.Message, "frmSettings");
            }
        }

        /// <summary>
        /// Puts the label at x 12, 3 pixels lower so its text lines up with the 24-pixel control at
        /// x 165, then moves nTop down one row; rows therefore appear in call order.
        /// </summary>
        private void AddRow(string sLabel, Control oControl)
        {
            this.Controls.Add(new Label { Text = sLabel, Bounds = new Rectangle(12, nTop + 3, 150, 20) });
            oControl.Bounds = new Rectangle(165, nTop, 220, 24);
            this.Controls.Add(oControl);
            nTop += 30;
        }

        /// <summary>
        /// Fills a drop-down list whose items show the dictionary values and whose SelectedValue
        /// gives back the keys, then selects oSelected. T must match the cast btnSave_Click applies
        /// to SelectedValue.
        /// </summary>
        private void AddChoice<T>(string sLabel, ComboBox cmbChoice, Dictionary<T, string> dictChoices, T oSelected)
        {
            cmbChoice.DropDownStyle = ComboBoxStyle.DropDownList;
            // Key and Value are the properties of each KeyValuePair entry that the BindingSource
            // lists.
            cmbChoice.DisplayMember = "Value";
            cmbChoice.ValueMember = "Key";
            // Bound at once, so that the value in force is selected before the form shows.
            cmbChoice.BindingContext = this.BindingContext;
            cmbChoice.DataSource = new BindingSource(dictChoices, null);
            AddRow(sLabel, cmbChoice);
            cmbChoice.SelectedValue = oSelected;
        }

        /// <summary>
        /// A box that takes the next key pressed with its modifiers as the hotkey.
        /// </summary>
        private void AddShortcut(string sLabel, TextBox txtShortcut, uint nKey, uint nModifier)
        {
            // Read-only so the text cannot be typed over, while KeyDown still fires. Tag holds the
            // key and modifier pair that btnSave_Click reads, and the text only displays it.
            txtShortcut.ReadOnly = true;
            txtShortcut.Tag = new uint[] { nKey, nModifier };
            txtShortcut.Text = Program.ShortcutDisplay(nKey, nModifier);
            txtShortcut.KeyDown += new KeyEventHandler(txtShortcut_KeyDown);
            AddRow(sLabel, txtShortcut);
        }

        private void txtShortcut_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.SuppressKeyPress = true;
                Keys oKey = e.KeyCode;
                // A modifier pressed alone is ignored, so the box keeps its old hotkey until a
                // real key arrives while the modifier is held. For Ctrl+Shift+F9, the Control and
                // Shift presses return here and the F9 press stores F9 with Control | Shift. The
                // Windows keys never become part of the modifier.
                if (oKey == Keys.ControlKey || oKey == Keys.ShiftKey || oKey == Keys.Menu || oKey == Keys.LWin || oKey == Keys.RWin)
                {
                    return;
                }
                uint nModifier = (e.Alt ? (uint)frmMain.ModifierKeysenum.Alt : 0) | (e.Control ? (uint)frmMain.ModifierKeysenum.Control : 0) | (e.Shift ? (uint)frmMain.ModifierKeysenum.Shift : 0);
                TextBox txtShortcut = (TextBox)sender;
                // A new array replaces the pair in Tag rather than changing the one it held.
                txtShortcut.Tag = new uint[] { (uint)oKey, nModifier };
                txtShortcut.Text = Program.ShortcutDisplay((uint)oKey, nModifier);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("txtShortcut_KeyDown", ex.Message, "frmSettings");
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the browser at the path now typed. The box changes only if a folder is
                // picked with OK.
                folderBrowserDialog1.SelectedPath = txtSaveTo.Text;
                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    txtSaveTo.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnBrowse_Click", ex.Message, "frmSettings");
            }
        }

        /// <summary>
        /// Refuses two hotkeys that are the same; otherwise the options take effect and are kept.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                uint[] lstStartStop = (uint[])txtStartStop.Tag;
                uint[] lstPauseResume = (uint[])txtPauseResume.Tag;
                uint[] lstTools = (uint[])txtTools.Tag;
                string sSame = null;
                // Two hotkeys clash only when both key and modifier match, and the first clash
                // found picks the message. For example, F9 with Control for both start/stop and
                // pause/resume shows Main_ShorcutKeysSame and saves nothing.
                if (lstStartStop[0] == lstPauseResume[0] && lstStartStop[1] == lstPauseResume[1])
                {
                    sSame = Properties.Resources.Main_ShorcutKeysSame;
                }
                else if (lstTools[0] == lstStartStop[0] && lstTools[1] == lstStartStop[1])
                {
                    sSame = Properties.Resources.Main_ShortcutKeysSameDTS;
                }
                else if (lstTools[0] == lstPauseResume[0] && lstTools[1] == lstPauseResume[1])
                {
                    sSame = Properties.Resources.Main_ShortcutKeysSameDTPR;
                }
                if (sSame != null)
                {
                    MessageBox.Show(sSame, Program.sAppTitle);
                    // Returning leaves the dialog open with all edits in place.
                    return;
                }

                // Program's fields change before the registry is written. If the write throws, the
                // new values stay in use for this run even though the not-saved message is shown.
                Program.sRecordingLocation = txtSaveTo.Text;
                Program.sDefaultOutputFormat = (string)cmbFormat.SelectedValue;
                // These casts must match the dictionaries' key types. An int cast of a null
                // SelectedValue throws and ends in the catch below.
                Program.nFrameRateOutput = (int)cmbFrameRate.SelectedValue;
                Program.nCRF = (int)cmbQuality.SelectedValue;
                Program.sDshowPreset = (string)cmbPreset.SelectedValue;
                Program.nVolumeIncrease = (int)cmbVolume.SelectedValue;
                Program.bRecordMouse = chkShowMouse.Checked;
                Program.nStartStopShortcutKey = lstStartStop[0];
                Program.nStartStopShortcutModifier = lstStartStop[1];
                Program.nPauseResumeShortcutKey = lstPauseResume[0];
                Program.nPauseResumeShortcutModifier = lstPauseResume[1];
                Program.nToolsShortcutKey = lstTools[0];
                Program.nToolsShortcutModifier = lstTools[1];
                // The display texts are taken as shown in the boxes and are not written to the
                // registry.
                Program.sStartStopShortcutDisplay = txtStartStop.Text;
                Program.sPauseResumeShortcutDisplay = txtPauseResume.Text;
                Program.sToolsShortcutDisplay = txtTools.Text;

                // CreateSubKey opens the key for writing, creating it if it is absent.
                using (RegistryKey rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\" + Program.sRegistrySubLocation))
                {
                    rkSettings.SetValue("RecordingLocation", Program.sRecordingLocation);
                    rkSettings.SetValue("OutputFormat", Program.sDefaultOutputFormat);
                    rkSettings.SetValue("FrameRate", Program.nFrameRateOutput);
                    rkSettings.SetValue("CRF", Program.nCRF);
                    rkSettings.SetValue("Preset", Program.sDshowPreset);
                    rkSettings.SetValue("VolumeIncrease", Program.nVolumeIncrease);
                    // SetValue writes an int as a DWORD and other types, such as this bool, as
                    // their string, True or False; hence the uint hotkey parts below are cast to
                    // int.
                    rkSettings.SetValue("RecordMouse", Program.bRecordMouse);
                    rkSettings.SetValue("StartStopKey", (int)Program.nStartStopShortcutKey);
                    rkSettings.SetValue("StartStopModifier", (int)Program.nStartStopShortcutModifier);
                    rkSettings.SetValue("PauseResumeKey", (int)Program.nPauseResumeShortcutKey);
                    rkSettings.SetValue("PauseResumeModifier", (int)Program.nPauseResumeShortcutModifier);
                    rkSettings.SetValue("ToolsKey", (int)Program.nToolsShortcutKey);
                    rkSettings.SetValue("ToolsModifier", (int)Program.nToolsShortcutModifier);
                }
                MessageBox.Show(Properties.Resources.Main_Saved, Program.sAppTitle);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("btnSave_Click", ex.Message, "frmSettings");
                MessageBox.Show(Properties.Resources.Main_SettingsNotSaved, Program.sAppTitle);
            }
        }
    }
}
