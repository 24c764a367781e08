/*
 * Checks that Button3State draws the image of its current state. The button is rendered to a
 * bitmap after each simulated mouse step and one pixel is sampled. Each state's image is a
 * different solid colour, so that one pixel tells the states apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FastScreenRecorder;
using Xunit;

namespace Tests
{
    public class Button3StateTests
    {
        private static Bitmap Solid(Color oColor)
        {
            Bitmap oBitmap = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(oBitmap))
            {
                g.Clear(oColor);
            }
            return oBitmap;
        }

        /// <summary>
        /// Renders the control off screen and reads the pixel at (5, 5), which falls inside every
        /// 20 x 20 image.
        /// </summary>
        private static Color Drawn(Control oControl)
        {
            using (Bitmap oBitmap = new Bitmap(oControl.Width, oControl.Height))
            {
                oControl.DrawToBitmap(oBitmap, new Rectangle(0, 0, oControl.Width, oControl.Height));
                return oBitmap.GetPixel(5, 5);
            }
        }

        /// <summary>
        /// Exposes the protected mouse handlers so the test can raise them without real pointer
        /// input.
        /// </summary>
        private class TestButton : Button3State
        {
            public void PointerEnters() { OnMouseEnter(EventArgs.Empty); }
            public void Down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void PointerLeaves() { OnMouseLeave(EventArgs.Empty); }
        }

        [Fact]
        public void ShowsTheImageOfTheHoverAndDownStates()
        {
            using (Form oForm = new Form())
            {
                TestButton oButton = new TestButton
                {
                    Size = new Size(20, 20),
                    NormalImage = Solid(Color.Red),
                    HoverImage = Solid(Color.Lime),
                    DownImage = Solid(Color.Blue),
                    DisabledImage = Solid(Color.Gray)
                };
                oForm.Controls.Add(oButton);
                oForm.Show();

                // Colours are compared by ToArgb because a named Color and a pixel read back are
                // unequal under Color equality even when their channels match.
                Assert.Equal(Color.Red.ToArgb(), Drawn(oButton).ToArgb());
                oButton.PointerEnters();
                Assert.Equal(Color.Lime.ToArgb(), Drawn(oButton).ToArgb());
                oButton.Down();
                Assert.Equal(Color.Blue.ToArgb(), Drawn(oButton).ToArgb());
                // The pointer leaves before the button is disabled, so the disabled image is
                // checked with the pointer outside.
                oButton.PointerLeaves();
                oButton.Enabled = false;
                Assert.Equal(Color.Gray.ToArgb(), Drawn(oButton).ToArgb());
            }
        }
    }
}
