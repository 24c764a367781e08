/*
 * Holds shared enums and small types: brush, drawing-mode and download-state options, folder ids,
 * a download progress args class, and a provider of property views.
 */
using System;
using System.ComponentModel;

namespace FastScreenRecorder
{
    public enum eBrushToolType
    {
        Brush,
        Eraser
    }

    public enum eBrushType
    {
        SolidBrush,
        HatchBrush,
        TextureBrush,
        GradiantBrush
    }

    public enum eDrawingMode
    {
        Outline,
        Filled,
        Mixed,
        MixedWithSolidOutline
    }

    public enum enumDownloadState
    {
        Downloading,
        Completed,
        Paused,
        Stopped,
        ErrorOccured
    }

    /// <summary>
    /// Shell special folder ids (CSIDL) for cWinApi.GetFolderPath.
    /// </summary>
    public enum csidl
    {
        CSIDL_COMMON_STARTMENU = 0x16,
        CSIDL_COMMON_DESKTOPDIRECTORY = 0x19
    }

    /// <summary>
    /// This type is declared in FastScreenRecorder, so inside this namespace it takes precedence
    /// over System.ComponentModel.ProgressChangedEventArgs. Values are stored exactly as given, and
    /// Progress is not checked against the two sizes.
    /// </summary>
    public class ProgressChangedEventArgs : EventArgs
    {
        public int Progress { get; private set; }
        public long FileSize { get; private set; }
        public long ReceivedSize { get; private set; }

        public ProgressChangedEventArgs(int nProgress, long nFileSize, long nReceivedSize)
        {
            Progress = nProgress;
            FileSize = nFileSize;
            ReceivedSize = nReceivedSize;
        }
    }

    public interface IIconSettingsViewBuilder
    {
        /// <summary>
        /// Returns the set of property descriptors that a settings view displays.
        /// </summary>
        PropertyDescriptorCollection GetView();
    }
}
