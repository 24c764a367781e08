/*
 * Makes a group of tabs act like radio buttons. Checking one tab clears every other
 * TabButton3State that shares its parent, and unchecking one never checks another, so every tab
 * can end up unchecked. A checked tab that is enabled is drawn in the Down state, and a click
 * checks the tab before normal click handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// A tab drawn like Button3State that stays checked (drawn in its down state) once clicked;
    /// checking it unchecks the other tabs in the same parent.
    /// </summary>
    public class TabButton3State : Button3State
    {
        public class InnerButton
        {
            public Rectangle Bounds { get; set; }
            public eButtonState ButtonState { get; set; }
            public Image DownImage { get; set; }
            public Image HoverImage { get; set; }
            public Image NormalImage { get; set; }
            public bool ShowButton { get; set; }
            public string ToolTipText { get; set; }
        }

        public event EventHandler CheckedChanged;

        private bool m_Checked = false;

        public InnerButton CloseButton { get; set; }
        public bool LoadingComplete { get; set; }

        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                // Returning early stops repeat CheckedChanged events and ends the sibling walk
                // when a tab is already clear.
                if (m_Checked == value)
                {
                    return;
                }
                m_Checked = value;
                // Example: tabs A, B and C, with A checked. Checking C sets A false, and A's
                // setter skips this loop because its value is false. B is already false and
                // returns at once. A's CheckedChanged fires before C's.
                if (m_Checked && this.Parent != null)
                {
                    foreach (Control oControl in this.Parent.Controls)
                    {
                        TabButton3State oTab = oControl as TabButton3State;
                        if (oTab != null && oTab != this)
                        {
                            oTab.Checked = false;
                        }
                    }
                }
                this.Invalidate();
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, EventArgs.Empty);
                }
            }
        }

        protected override eButtonState DrawState
        {
            // When the tab is disabled, the checked state is ignored and the base state is drawn.
            get { return this.Enabled && m_Checked ? eButtonState.Down : base.DrawState; }
        }

        protected override void OnClick(EventArgs e)
        {
            // Checked is set first, so CheckedChanged fires and Click handlers already see this
            // tab as checked.
            this.Checked = true;
            base.OnClick(e);
        }
    }
}
