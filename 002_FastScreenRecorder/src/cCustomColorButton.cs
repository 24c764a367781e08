/*
 * A Button subclass that paints itself. It fills the whole surface with one color, draws a
 * one-pixel border and draws the text on top. The mouse handlers set and clear Hover and Down bits
 * in m_ButtonState and call Invalidate, so OnPaint picks the color from that state. The order of
 * precedence is disabled, then down, then hover, then normal. The color setters do not invalidate,
 * so a changed color shows only on the next repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FastScreenRecorder
{
    public partial class cCustomColorButton : Button
    {
        #region "Declarations"
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        public Color NormalColor
        {
            get { return m_NormalColor; }
            set { m_NormalColor = value; }
        }

        public Color HoverColor
        {
            get { return m_HoverColor; }
            set { m_HoverColor = value; }
        }

        public Color DownColor
        {
            get { return m_DownColor; }
            set { m_DownColor = value; }
        }

        public Color DisabledColor
        {
            get { return m_DisabledColor; }
            set { m_DisabledColor = value; }
        }

        /// <summary>
        /// Flags lets Hover and Down be set at once: after entering and pressing, the value is 0x07
        /// and OnPaint lets Down win.
        /// </summary>
        [Flags]
        private enum eButtonState
        {
            Normal = 0x01,
            Hover = 0x02,
            Down = 0x04,
            Disabled = 0x08
        }

        private Color m_NormalColor = Color.White;
        private Color m_HoverColor = Color.White;
        private Color m_DownColor = Color.White;
        private Color m_DisabledColor = Color.White;
        private Color m_BorderColor = Color.Black;

        /// <summary>
        /// The Normal bit is never cleared and OnPaint never tests it; only the Down and Hover bits
        /// change the color.
        /// </summary>
        private eButtonState m_ButtonState = eButtonState.Normal;
        #endregion

        #region "Events"
        public cCustomColorButton()
        {
            InitializeComponent();

            // Every state change repaints the whole surface, so painting off-screen keeps the
            // button from flickering.
            this.DoubleBuffered = true;
            // GDI+ text rendering matches the Graphics.DrawString call that OnPaint uses to draw
            // the text.
            this.UseCompatibleTextRendering = true;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                Color cSelectedColor = Color.White;

                cSelectedColor = m_NormalColor;

                // Down is tested before Hover so the pressed color shows while the pointer is
                // still over the button.
                if ((m_ButtonState & eButtonState.Down) == eButtonState.Down)
                {
                    cSelectedColor = m_DownColor;
                }
                else if ((m_ButtonState & eButtonState.Hover) == eButtonState.Hover)
                {
                    cSelectedColor = m_HoverColor;
                }

                if (!this.Enabled)
                {
                    cSelectedColor = m_DisabledColor;
                }

                Color cBorderColor = Color.Black;

                cBorderColor = m_BorderColor;

                // Clear replaces all of the stock button's visuals. The border is Width-1 by
                // Height-1 because a one-pixel pen also covers the right and bottom pixel: a
                // 75-wide button gets its right edge at x=74.
                pevent.Graphics.Clear(cSelectedColor);
                using (Pen oPen = new Pen(cBorderColor))
                    pevent.Graphics.DrawRectangle(oPen, new Rectangle(0, 0, this.Width - 1, this.Height - 1));

                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Near;
                stringFormat.Trimming = StringTrimming.Character;
                stringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

                int charactersFitted;
                int linesFilled;
                // This measures in the same inset box used for drawing below, to learn how many
                // characters and lines fit.
                pevent.Graphics.MeasureString(this.Text, this.Font, new SizeF(this.Width - 8, this.Height - 12), stringFormat, out charactersFitted, out linesFilled);

                // When all the text fits, it is centered vertically; otherwise it stays
                // top-aligned so the start stays visible and the end is trimmed by character.
                if (this.Text.Length <= charactersFitted)
                {
                    stringFormat.LineAlignment = StringAlignment.Center;
                }


                // When the text wraps onto several lines, LineLimit draws only whole lines and
                // drops a cut-off last one.
                if (linesFilled > 1)
                {
                    stringFormat.FormatFlags |= StringFormatFlags.LineLimit;
                }

                using (SolidBrush oBrush = new SolidBrush(this.ForeColor))
                    pevent.Graphics.DrawString(this.Text, this.Font, oBrush, new RectangleF(3,5,this.Width-8,this.Height-12), stringFormat);
                stringFormat.Dispose();

            }
            catch (Exception ex)
            {
                // If any drawing step throws, the stock button painting is used instead.
                base.OnPaint(pevent);
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // The base handler runs first, so its events are raised before the state changes and
            // the repaint is requested.
            base.OnMouseEnter(e);
            try
            {
                m_ButtonState |= eButtonState.Hover;
                this.Invalidate();
            }
            catch (Exception ex)
            {
                
            }
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            try
            {
                // Only the left button sets Down, so a right press never shows the pressed color.
                if (mevent.Button == MouseButtons.Left)
                {
                    m_ButtonState |= eButtonState.Down;
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            try
            {
                // Clearing only Hover leaves Down set. If the pointer leaves while pressed, the
                // down color stays until the left button is released.
                m_ButtonState &= (~eButtonState.Hover);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                
            }
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            try
            {
                if (mevent.Button == MouseButtons.Left)
                {
                    m_ButtonState &= (~eButtonState.Down);
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Enabled is not kept in m_ButtonState, because OnPaint reads this.Enabled directly, so a
        /// repaint is all that is needed.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            try
            {
                this.Invalidate();
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
