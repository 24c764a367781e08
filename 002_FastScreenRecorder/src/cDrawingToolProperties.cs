/*
 * Holds the settings shared by the drawing tools (pen widths, text height, colors, brush, hatch,
 * dash and gradient choices) and persists part of them under the current user's registry.
 * LoadSettings first resets the persisted fields to their defaults and then overrides each one
 * with a registry value when one is present. SaveSettings writes the same five values back as
 * DWORDs. The other properties live only in memory.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

namespace FastScreenRecorder
{
    public class cDrawingToolProperties
    {
        private eDrawingMode m_Drawingmode;
        private int m_ToolAllPenWidth = 1; // for ellipse and rectangle
        private int m_ToolArrowPenWidth = 6; // for arrow
        private int m_ToolEraserPenWidth = 6; // for eraser
        private int m_ToolTextHeight = 12;
        private LinearGradientMode m_GradientStyle;
        /// <summary>
        /// Stays Color.Empty until LoadSettings runs, which sets blue before it looks at the
        /// registry.
        /// </summary>
        private Color m_PrimaryColor = Color.Empty;
        private Color m_SecondaryColor = Color.Empty;
        private eBrushType m_BrushType;
        private HatchStyle m_HatchStyle;
        private Image m_CustomTextureImage;
        private DashStyle m_DashStyle;

        public Image CustomTextureImage
        {
            get { return m_CustomTextureImage; }
            set { m_CustomTextureImage = value; }
        }
        public DashStyle DashStyle
        {
            get { return m_DashStyle; }
            set { m_DashStyle = value; }
        }
        public HatchStyle HatchStyle
        {
            get { return m_HatchStyle; }
            set { m_HatchStyle = value; }
        }
        public eBrushType BrushType
        {
            get { return m_BrushType; }
            set { m_BrushType = value; }
        }
        public Color SecondaryColor
        {
            get { return m_SecondaryColor; }
            set { m_SecondaryColor = value; }
        }

        public Color PrimaryColor
        {
            get { return m_PrimaryColor; }
            set { m_PrimaryColor = value; }
        }

        public LinearGradientMode GradientStyle
        {
            get { return m_GradientStyle; }
            set { m_GradientStyle = value; }

        }
        public int ToolEraserPenWidth
        {
            get { return m_ToolEraserPenWidth; }
            set { m_ToolEraserPenWidth = value; }
        }
        public int ToolArrowPenWidth
        {
            get { return m_ToolArrowPenWidth; }
            set { m_ToolArrowPenWidth = value; }
        }
        public int ToolAllPenWidth
        {
            get { return m_ToolAllPenWidth; }
            set { m_ToolAllPenWidth = value; }
        }
        public eDrawingMode Drawingmode
        {
            get { return m_Drawingmode; }
            set
            {
                m_Drawingmode = value;

            }
        }
        public int ToolTextHeight
        {
            get { return m_ToolTextHeight; }
            set { m_ToolTextHeight = value; }
        }
        public cDrawingToolProperties()
        {

        }
        public void LoadSettings()
        {
            try
            {
                // Defaults are restored before reading so that any value missing from the
                // registry, or skipped after a parse failure, keeps a known setting; these match
                // the field initializers except for the color.
                m_ToolAllPenWidth = 1;
                m_ToolArrowPenWidth = 6;
                m_ToolEraserPenWidth = 6;
                m_ToolTextHeight = 12;
                m_PrimaryColor = Color.Blue;
                // Opened read-only; a null result means the key is absent and every default stays.
                RegistryKey rMainSubKey = Registry.CurrentUser.OpenSubKey("Software", false);
                RegistryKey rsubKey = null;
                try
                {
                    if (rMainSubKey != null)
                    {
                        // The subkey under Software named by Program.sRegistrySubLocation is the
                        // same one SaveSettings creates; when it is absent all defaults stay.
                        rsubKey = rMainSubKey.OpenSubKey(Program.sRegistrySubLocation, false);

                        if (rsubKey != null)
                        {
                            // Each value goes through Convert.ToString and Convert.ToInt32, so
                            // both the DWORDs written by SaveSettings and numeric strings parse; a
                            // non-numeric string throws FormatException, which the inner catch
                            // swallows, so values read earlier stay set and later ones keep their
                            // defaults.
                            Object o = rsubKey.GetValue("AllPenWidth");
                            if (o != null)
                            {
                                string str = Convert.ToString(o);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    m_ToolAllPenWidth = Convert.ToInt32(str);
                                }
                            }
                            o = rsubKey.GetValue("ArrowPenWidth");
                            if (o != null)
                            {
                                string str = Convert.ToString(o);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    m_ToolArrowPenWidth = Convert.ToInt32(str);
                                }
                            }
                            o = rsubKey.GetValue("EraserPenWidth");
                            if (o != null)
                            {
                                string str = Convert.ToString(o);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    m_ToolEraserPenWidth = Convert.ToInt32(str);
                                }
                            }
                            // TexHeight is the name SaveSettings writes, so the two must change
                            // together.
                            o = rsubKey.GetValue("TexHeight");
                            if (o != null)
                            {
                                string str = Convert.ToString(o);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    m_ToolTextHeight = Convert.ToInt32(str);
                                }
                            }
                            o = rsubKey.GetValue("PrimaryColor");
                            if (o != null)
                            {
                                string str = Convert.ToString(o);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    // Stored as a signed ARGB integer: Color.Blue is 0xFF0000FF,
                                    // read back as -16776961, and Color.FromArgb restores alpha
                                    // 255, red 0, green 0, blue 255.
                                    Int32 iColor = Convert.ToInt32(str);
                                    m_PrimaryColor = Color.FromArgb(iColor);
                                }
                            }

                            // Closed and nulled here so the finally block does not close it a
                            // second time.
                            rsubKey.Close();
                            rsubKey = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Runs on both the normal and the exception path, closing whichever keys are
                    // still open.
                    if (rsubKey != null)
                    {
                        rsubKey.Close();
                        rsubKey = null;
                    }
                    if (rMainSubKey != null)
                    {
                        rMainSubKey.Close();
                        rMainSubKey = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions outside the inner try reach here, such as a failure opening the
                // Software key; they are logged and not rethrown.
                Program.oErrorLog.Write("LoadSettings", ex.Message, "cDrawingToolProperties");
            }
        }
        public void SaveSettings()
        {
            // Write access on Software is needed because CreateSubKey below may have to create the
            // subkey.
            RegistryKey rMainSubKey = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey rsubKey = null;
            try
            {
                if (rMainSubKey != null)
                {
                    // CreateSubKey opens the subkey when it exists and creates it otherwise, so
                    // the first save builds the location LoadSettings reads.
                    rsubKey = rMainSubKey.CreateSubKey(Program.sRegistrySubLocation);
                    if (rsubKey != null)
                    {
                        // Only these five settings are written; brush, hatch, dash, gradient,
                        // secondary color and texture image are not stored here.
                        rsubKey.SetValue("AllPenWidth", m_ToolAllPenWidth, RegistryValueKind.DWord);
                        rsubKey.SetValue("ArrowPenWidth", m_ToolArrowPenWidth, RegistryValueKind.DWord);
                        rsubKey.SetValue("EraserPenWidth", m_ToolEraserPenWidth, RegistryValueKind.DWord);
                        rsubKey.SetValue("TexHeight", m_ToolTextHeight, RegistryValueKind.DWord);
                        // ToArgb packs alpha, red, green and blue into one Int32 that fits a DWORD
                        // and round-trips through Color.FromArgb in LoadSettings.
                        rsubKey.SetValue("PrimaryColor", m_PrimaryColor.ToArgb(), RegistryValueKind.DWord);


                        rsubKey.Close();
                        rsubKey = null;
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the caller gets no exception from a
                // failed save.
                Program.oErrorLog.Write("SaveSettings", ex.Message, "cDrawingToolProperties");
            }
            finally
            {
                if (rsubKey != null)
                {
                    rsubKey.Close();
                    rsubKey = null;
                }
                if (rMainSubKey != null)
                {
                    rMainSubKey.Close();
                    rMainSubKey = null;
                }
            }
        }
    }

}
