/*
 * Draws a WinForms button in its own look, choosing colours, font, image and border by the state
 * that the mouse events keep. Each mouse override sets m_ButtonState and invalidates the button.
 * OnPaint then either lets the base Button draw (UseDefaultAppearance) or passes DrawState to
 * PaintState. PaintState lays down, in order, the back colour, the state image, the border, the
 * text and the AdvancedImageSettings images. PaintAdditional handlers draw last, over all of it,
 * and painting exceptions are logged to Program.oErrorLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    /// <summary>
    /// These are the four looks PaintState tells apart; the mouse overrides never store Disabled,
    /// which comes only from Enabled through DrawState.
    /// </summary>
    public enum eButtonState
    {
        Normal,
        Hover,
        Down,
        Disabled
    }

    /// <summary>
    /// Holds a colour and a width in pixels for each side, which DrawBorder fills inward from the
    /// client edges; FillSide skips a side whose width is 0 or less or whose colour is empty.
    /// </summary>
    public class BorderSettings
    {
        public Color TopBorderColor { get; set; }
        public Color BottomBorderColor { get; set; }
        public Color LeftBorderColor { get; set; }
        public Color RightBorderColor { get; set; }
        public int TopBorderWidth { get; set; }
        public int BottomBorderWidth { get; set; }
        public int LeftBorderWidth { get; set; }
        public int RightBorderWidth { get; set; }
    }

    /// <summary>
    /// Describes one extra image that PaintState draws after the text, at (ImageLeft, ImageTop) and
    /// at its own size; ImageDisabled and ImageHover replace ImageNormal in those states when set,
    /// and there is no variant for the pressed state.
    /// </summary>
    public class ImageSettings
    {
        public Image ImageNormal { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageHover { get; set; }
        public int ImageTop { get; set; }
        public int ImageLeft { get; set; }
    }

    /// <summary>
    /// A button drawn from an image, colours, font and border per state (normal, hover, down,
    /// disabled), with its text placed where TextLeft/TextTop/TextWidth/TextHeight say.
    /// </summary>
    public class Button3State : Button
    {
        /// <summary>
        /// PaintAdditional is raised after the button's own drawing with the same PaintEventArgs,
        /// so its handlers draw on top of everything.
        /// </summary>
        public delegate void delPaintAdditional(object sender, PaintEventArgs e);
        public event delPaintAdditional PaintAdditional;

        public int ControlId { get; set; }
        /// <summary>
        /// PaintState takes a state's back and fore colour from these without a null check. An
        /// empty or transparent back colour then falls back to the parent's BackColor, and an empty
        /// fore colour falls back to ForeColor.
        /// </summary>
        public Color DisabledBackColor { get; set; }
        public Color DownBackColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color DisabledForecolor { get; set; }
        public Color DownForecolor { get; set; }
        public Color HoverForecolor { get; set; }
        public BorderSettings DisabledBorderSettings { get; set; }
        public BorderSettings DownBorderSettings { get; set; }
        public BorderSettings HoverBorderSettings { get; set; }
        public BorderSettings NormalBorderSettings { get; set; }
        /// <summary>
        /// A null font, image or border set for a state makes PaintState use the normal one (Font,
        /// NormalImage, NormalBorderSettings) for that state.
        /// </summary>
        public Font DisabledFont { get; set; }
        public Font DownFont { get; set; }
        public Font HoverFont { get; set; }
        public Image DisabledImage { get; set; }
        public Image DownImage { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Image LeftDisabledImage { get; set; }
        public Image LeftDownImage { get; set; }
        public Image LeftHoverImage { get; set; }
        public Image LeftNormalImage { get; set; }
        public Image RightDisabledImage { get; set; }
        public Image RightDownImage { get; set; }
        public Image RightHoverImage { get; set; }
        public Image RightNormalImage { get; set; }
        /// <summary>
        /// When true, the state image is stretched over the whole client area; otherwise it is
        /// drawn at its own size from the top-left corner and clipped by the control's edges.
        /// </summary>
        public bool ResizableButton { get; set; }
        public bool ThreePartImage { get; set; }
        public bool UseColorTransition { get; set; }
        public bool UseDefaultAppearance { get; set; }
        /// <summary>
        /// When false, NoWrap is added to the text format, so the text stays on one line inside the
        /// text rectangle.
        /// </summary>
        public bool WrapText { get; set; }
        /// <summary>
        /// Each text value counts only when its Use flag is set. Otherwise left and top are 0, and
        /// width and height reach the right and bottom client edges.
        /// </summary>
        public float TextHeight { get; set; }
        public float TextLeft { get; set; }
        public float TextTop { get; set; }
        public float TextWidth { get; set; }
        public bool UseTextHeight { get; set; }
        public bool UseTextLeft { get; set; }
        public bool UseTextTop { get; set; }
        public bool UseTextWidth { get; set; }
        /// <summary>
        /// The entries are drawn in list order, so later images cover earlier ones; PaintState also
        /// accepts a null list.
        /// </summary>
        public List<ImageSettings> AdvancedImageSettings { get; set; } = new List<ImageSettings>();

        /// <summary>
        /// Only the mouse overrides change this field, and OnPaint reads it through DrawState, so a
        /// disabled button shows Disabled whatever the mouse last did.
        /// </summary>
        protected eButtonState m_ButtonState = eButtonState.Normal;

        public Button3State()
        {
            // PaintState clears the surface and then draws several layers on every Invalidate;
            // drawing into a back buffer keeps those steps from showing as flicker.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// The state that is drawn: disabled wins, then the pressed and the hovered state.
        /// </summary>
        protected virtual eButtonState DrawState
        {
            get { return this.Enabled ? m_ButtonState : eButtonState.Disabled; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_ButtonState = eButtonState.Hover;
            // Each mouse override changes the state before invalidating, so the next OnPaint draws
            // the new look, and it still calls the base so the usual Button events and clicks
            // happen.
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_ButtonState = eButtonState.Normal;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_ButtonState = eButtonState.Down;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // After a press, the state depends on where the button is let go: inside the client
            // area it goes back to Hover, and outside it goes to Normal.
            m_ButtonState = this.ClientRectangle.Contains(e.Location) ? eButtonState.Hover : eButtonState.Normal;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // UseDefaultAppearance ignores every state property and draws the standard Button;
                // PaintAdditional is raised in both cases.
                if (UseDefaultAppearance)
                {
                    base.OnPaint(e);
                }
                else
                {
                    PaintState(e.Graphics, DrawState);
                }
                if (PaintAdditional != null)
                {
                    PaintAdditional(this, e);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception does not leave the paint handler,
                // so a fault in drawing cannot stop the form's message loop.
                Program.oErrorLog.Write("OnPaint", ex.Message, "Button3State");
            }
        }

        /// <summary>
        /// Draws the back colour, image, border, text and advanced images of one state; a state
        /// without its own image, colour or font uses the normal one.
        /// </summary>
        protected void PaintState(Graphics g, eButtonState oState)
        {
            // Drawing starts from the normal look, and the switch overwrites it for the other
            // states. Example: a hovered button with HoverFont null but HoverImage set draws
            // HoverImage in Font.
            Color oBackColor = this.BackColor;
            Color oForeColor = this.ForeColor;
            Font oFont = this.Font;
            Image oImage = NormalImage;
            BorderSettings oBorder = NormalBorderSettings;
            switch (oState)
            {
                case eButtonState.Hover:
                    oBackColor = HoverBackColor; oForeColor = HoverForecolor; oFont = HoverFont ?? oFont;
                    oImage = HoverImage ?? oImage; oBorder = HoverBorderSettings ?? oBorder;
                    break;
                case eButtonState.Down:
                    oBackColor = DownBackColor; oForeColor = DownForecolor; oFont = DownFont ?? oFont;
                    oImage = DownImage ?? oImage; oBorder = DownBorderSettings ?? oBorder;
                    break;
                case eButtonState.Disabled:
                    oBackColor = DisabledBackColor; oForeColor = DisabledForecolor; oFont = DisabledFont ?? oFont;
                    oImage = DisabledImage ?? oImage; oBorder = DisabledBorderSettings ?? oBorder;
                    break;
            }
            // Example: with DownBackColor left as Color.Empty on a button inside a panel, the
            // panel's BackColor fills the button while it is pressed; with no parent, the button's
            // own BackColor is used.
            if (oBackColor.IsEmpty || oBackColor == Color.Transparent)
            {
                oBackColor = this.Parent != null ? this.Parent.BackColor : this.BackColor;
            }
            if (oForeColor.IsEmpty)
            {
                oForeColor = this.ForeColor;
            }

            // The layers must be drawn in this order: Clear wipes the last frame, the border
            // covers the image's edges, and the text and the advanced images sit on top of both.
            g.Clear(oBackColor);
            if (oImage != null)
            {
                if (ResizableButton)
                {
                    g.DrawImage(oImage, this.ClientRectangle);
                }
                else
                {
                    g.DrawImage(oImage, 0, 0, oImage.Width, oImage.Height);
                }
            }
            if (oBorder != null)
            {
                DrawBorder(g, oBorder);
            }

            if (!string.IsNullOrEmpty(this.Text))
            {
                // Example: with a 100x30 client area and only UseTextLeft set with TextLeft 10,
                // the text rectangle is (10, 0, 90, 30); the text starts at x=10 and is centred
                // vertically.
                float nLeft = UseTextLeft ? TextLeft : 0;
                float nTop = UseTextTop ? TextTop : 0;
                RectangleF rectText = new RectangleF(nLeft, nTop,
                    UseTextWidth ? TextWidth : this.ClientSize.Width - nLeft,
                    UseTextHeight ? TextHeight : this.ClientSize.Height - nTop);
                using (StringFormat oFormat = new StringFormat())
                using (SolidBrush oBrush = new SolidBrush(oForeColor))
                {
                    // A given offset places the text at that edge of the rectangle ("Near"), and a
                    // missing one centres it on that axis.
                    oFormat.Alignment = UseTextLeft ? StringAlignment.Near : StringAlignment.Center;
                    oFormat.LineAlignment = UseTextTop ? StringAlignment.Near : StringAlignment.Center;
                    if (!WrapText)
                    {
                        oFormat.FormatFlags = StringFormatFlags.NoWrap;
                    }
                    g.DrawString(this.Text, oFont, oBrush, rectText, oFormat);
                }
            }

            if (AdvancedImageSettings != null)
            {
                foreach (ImageSettings oSettings in AdvancedImageSettings)
                {
                    Image oAdvImage = oSettings.ImageNormal;
                    // Disabled is checked before Hover; the pressed state and any missing variant
                    // fall back to ImageNormal.
                    if (oState == eButtonState.Disabled && oSettings.ImageDisabled != null)
                    {
                        oAdvImage = oSettings.ImageDisabled;
                    }
                    else if (oState == eButtonState.Hover && oSettings.ImageHover != null)
                    {
                        oAdvImage = oSettings.ImageHover;
                    }
                    // An entry with no image for the current state draws nothing and does not stop
                    // the loop.
                    if (oAdvImage != null)
                    {
                        g.DrawImage(oAdvImage, oSettings.ImageLeft, oSettings.ImageTop, oAdvImage.Width, oAdvImage.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Each side is a filled band inside the client area, drawn top, bottom, left, right, so
        /// the left and right bands overlap the corners of the top and bottom ones. Example: a
        /// 100x30 client area with every width 2 gives top (0,0,100,2), bottom (0,28,100,2), left
        /// (0,0,2,30) and right (98,0,2,30).
        /// </summary>
        private void DrawBorder(Graphics g, BorderSettings oBorder)
        {
            int nWidth = this.ClientSize.Width;
            int nHeight = this.ClientSize.Height;
            FillSide(g, oBorder.TopBorderColor, new Rectangle(0, 0, nWidth, oBorder.TopBorderWidth));
            FillSide(g, oBorder.BottomBorderColor, new Rectangle(0, nHeight - oBorder.BottomBorderWidth, nWidth, oBorder.BottomBorderWidth));
            FillSide(g, oBorder.LeftBorderColor, new Rectangle(0, 0, oBorder.LeftBorderWidth, nHeight));
            FillSide(g, oBorder.RightBorderColor, new Rectangle(nWidth - oBorder.RightBorderWidth, 0, oBorder.RightBorderWidth, nHeight));
        }

        private static void FillSide(Graphics g, Color oColor, Rectangle rect)
        {
            // A width of 0 or less, or a height of 0 or less, or Color.Empty means that side gets
            // no band, so a BorderSettings left at its defaults draws nothing.
            if (rect.Width > 0 && rect.Height > 0 && !oColor.IsEmpty)
            {
                using (SolidBrush oBrush = new SolidBrush(oColor))
                {
                    g.FillRectangle(oBrush, rect);
                }
            }
        }
    }
}
