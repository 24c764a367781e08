using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DirectShowLib;

namespace FastScreenRecorder
{
    /// <summary>
    /// Hosts a DirectShow preview graph for the camera named by sSelected inside oContainer.
    /// Dispose tears the graph down through CloseInterfaces.
    /// </summary>
    public class cWebcam : IDisposable
    {
        public IntPtr ptrMainWindowHandle = IntPtr.Zero;
        /// <summary>
        /// WM_APP + 1. The window in ptrMainWindowHandle receives this whenever the graph has
        /// events queued, and should then call HandleGraphEvent.
        /// </summary>
        public const int WM_GRAPHNOTIFY = 0x00008001;
        public IVideoWindow videoWindow;  // Direct Show Video Window
        private IMediaControl mediaControl;  // Direct Show Media Control
        private IMediaEventEx mediaEventEx;  // Direct Show Media Event Control
        private IGraphBuilder graphBuilder;  // Direct Show Graphic Builder
        private ICaptureGraphBuilder2 captureGraphBuilder;  // Direct Show Capture Graphic Builder
        public PlayState currentState = PlayState.Stopped;  // Represents the current state

        private DsROTEntry rot; // Direct Show Running Object Table entry, to check graph connectivity
        public Dictionary<string, DsDevice> oDictDevices;
        public PictureBox oContainer;
        public DsDevice[] capDevices;
        /// <summary>
        /// Must match a key of oDictDevices, which are device friendly names as filled in by
        /// ListDevices.
        /// </summary>
        public string sSelected = string.Empty;
        /// <summary>
        /// Builds the graph, adds the selected camera, renders its preview pin and runs it. Returns
        /// true only when every step succeeded; any failure is logged and false returned.
        /// ListDevices must have run first, and videoWindow exists only after this call, so
        /// SetupVideoWindow depends on it.
        /// </summary>
        public bool CaptureVideo()
        {
            bool bResult = false;
            int nResult = 0;
            object tmpObject = null;
            IBaseFilter baseFilter = null;

            try
            {
                // GetInterfaces logs and swallows its own errors; if it failed, the next call
                // throws on a null builder and ends in the catch below.
                GetInterfaces();

                //Link the capture filter and the graph filter
                nResult = captureGraphBuilder.SetFiltergraph(graphBuilder);
                DsError.ThrowExceptionForHR(nResult);

                // If sSelected is not a listed device, tmpObject stays null and the graph is given
                // no source filter.
                if (oDictDevices.ContainsKey(sSelected))
                {
                    DsDevice sTempDevice = oDictDevices[sSelected];

                    // Binding the device moniker with the IBaseFilter IID creates the capture
                    // filter object for that camera.
                    Guid tmpGuid = typeof(IBaseFilter).GUID;
                    sTempDevice.Mon.BindToObject(null, null, ref tmpGuid, out tmpObject);
                }

                baseFilter = (IBaseFilter)tmpObject;

                // Add the Video input device filter
                nResult = graphBuilder.AddFilter(baseFilter, "Video Capture");
                DsError.ThrowExceptionForHR(nResult);

                // Render the the video from input (using preview category, video  input filter so way it renders to to the video window
                nResult = captureGraphBuilder.RenderStream(PinCategory.Preview, MediaType.Video, baseFilter, null, null);
                DsError.ThrowExceptionForHR(nResult);

                //All is successful, release filter
                Marshal.ReleaseComObject(baseFilter);
                baseFilter = null;
                
                // Allow you to see the capture graph with GraphEdit Utility, use EXTERNALTOOLS on Visual Studio Debug menu on windows only
                rot = new DsROTEntry(graphBuilder);

                // currentState is kept in step with the graph so ChangePreviewState doesn't call
                // Run on a graph that is already running.
                nResult = mediaControl.Run();
                DsError.ThrowExceptionForHR(nResult);
                currentState = PlayState.Running;

                bResult = true;
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CaptureVideo", ex.Message,"cWebcam");
                // A failure before the release above lets go of the capture filter here.
                if (baseFilter != null)
                {
                    Marshal.ReleaseComObject(baseFilter);
                }
            }
            return bResult;
        }
        /// <summary>
        /// All three control interfaces are casts of the one FilterGraph object, so they are views
        /// of the same graph and share its lifetime.
        /// </summary>
        public void GetInterfaces()
        {
            try
            {
                int nResult = 0;

                // Setup the Capture Graph Builder and Direct Show Graph Builder
                graphBuilder = (IGraphBuilder)new FilterGraph();
                captureGraphBuilder = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();

                // Setup the Direct Show Interfaces
                mediaControl = (IMediaControl)graphBuilder;
                videoWindow = (IVideoWindow)graphBuilder;
                mediaEventEx = (IMediaEventEx)graphBuilder;

                // Assign the native window (ptrMainWindowHandle) to receive direct show event messages (WM_GRAPHNOTIFY)
                // see HandleGraphEvent function for more info
                nResult = mediaEventEx.SetNotifyWindow(ptrMainWindowHandle, WM_GRAPHNOTIFY, IntPtr.Zero);
                // IntPtr.Zero as the window means no notifications, which is how CloseInterfaces
                // turns them off.
                DsError.ThrowExceptionForHR(nResult);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("GetInterfaces", ex.Message,"cWebcam");
            }
        }
        /// <summary>
        /// Teardown order is stop, stop notifications, detach the video window, then release the
        /// COM wrappers. Each step checks for null, so calling this when nothing was built does
        /// nothing harmful. CaptureVideo must run again before previewing.
        /// </summary>
        public void CloseInterfaces()
        {
            try
            {
                // Stop the media if its running
                if (mediaControl != null)
                {
                    mediaControl.StopWhenReady();
                }
                currentState = PlayState.Stopped;

                // Stop receiving events
                if (mediaEventEx != null)
                {
                    mediaEventEx.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
                }

                // Relinquish ownership (IMPORTANT!) when hosting video in an application
                if (videoWindow != null)
                {
                    videoWindow.put_Visible(OABool.False);
                    videoWindow.put_Owner(IntPtr.Zero);
                }

                // Release and dispose DirectShow interfaces
                if (rot != null)
                {
                    rot.Dispose();
                    rot = null;
                }
                if (mediaControl != null)
                {
                    Marshal.ReleaseComObject(mediaControl);
                    mediaControl = null;
                }
                if (mediaEventEx != null)
                {
                    Marshal.ReleaseComObject(mediaEventEx);
                    mediaEventEx = null;
                }
                if (videoWindow != null)
                {
                    Marshal.ReleaseComObject(videoWindow);
                    videoWindow = null;
                }
                if (graphBuilder != null)
                {
                    Marshal.ReleaseComObject(graphBuilder);
                    graphBuilder = null;
                }
                if (captureGraphBuilder != null)
                {
                    Marshal.ReleaseComObject(captureGraphBuilder);
                    captureGraphBuilder = null;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("CloseInterfaces", ex.Message,"cWebcam");
            }
        }
        /// <summary>
        /// Does nothing before CaptureVideo or after CloseInterfaces. Starting is skipped while
        /// currentState is Running; stopping always calls StopWhenReady, even when already stopped.
        /// </summary>
        public void ChangePreviewState(bool showVideo)
        {
            try
            {
                // If the media control interface isn't ready, don't call it
                if (mediaControl == null)
                {
                    return;
                }

                if (showVideo)
                {
                    if (currentState != PlayState.Running)
                    {
                        // Start previewing video data
                        mediaControl.Run();
                        currentState = PlayState.Running;
                    }
                }
                else
                {
                    // Stop previewing video data
                    mediaControl.StopWhenReady();
                    currentState = PlayState.Stopped;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ChangePreviewState", ex.Message,"cWebcam");
            }
        }
        /// <summary>
        /// Drains every queued event with a zero timeout, so the UI thread never blocks. GetEvent
        /// returns a non-zero HRESULT once the queue is empty, which ends the loop. Events are
        /// discarded; only their parameters are freed.
        /// </summary>
        public void HandleGraphEvent()
        {
            // Make sure that we don't access the media event interface
            // after it has already been released.
            try
            {
                int nResult = 0;
                EventCode evCode;
                IntPtr param1, param2;

                // If the media event interface is null, return
                if (mediaEventEx == null)
                    return;

                // Process all queued events
                while (mediaEventEx.GetEvent(out evCode, out param1, out param2, 0) == 0)
                {
                    // Free memory associated with callback, since we're not using it
                    nResult = mediaEventEx.FreeEventParams(evCode, param1, param2);
                    DsError.ThrowExceptionForHR(nResult);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("HandleGraphEvent", ex.Message, "cWebcam");
            }
        }
        /// <summary>
        /// Both values stay -1 when no video window exists.
        /// </summary>
        public void GetWindowHeightWidth(out int nTempWidth, out int nTempHeight)
        {
            nTempWidth = -1;
            nTempHeight = -1;
            try
            {
                // Read the serving window's height and width
                if (videoWindow != null)
                {
                    videoWindow.get_Width(out nTempWidth);
                    videoWindow.get_Height(out nTempHeight);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("GetWindowHeightWidth", ex.Message,"cWebcam");
            }
        }
        /// <summary>
        /// Needs CaptureVideo to have succeeded and oContainer to be set; otherwise the null access
        /// is caught and logged. The window is given its owner and child style before it is sized
        /// and made visible, so it never shows as a separate top-level window.
        /// </summary>
        public void SetupVideoWindow()
        {
            try
            {
                int nResult = 0;

                // Set the video window to be a child of the main window
                nResult = videoWindow.put_Owner(oContainer.Handle);
                DsError.ThrowExceptionForHR(nResult);

                // Set video window style
                nResult = videoWindow.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipChildren);
                DsError.ThrowExceptionForHR(nResult);

                // Position and sze the video window and make it visible
                ResizeVideoWindow();
                nResult = videoWindow.put_Visible(OABool.True);
                DsError.ThrowExceptionForHR(nResult);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("SetupVideoWindow", ex.Message,"cWebcam");
            }
        }
        /// <summary>
        /// Coordinates are relative to the owner's client area, so (0, 0) plus the client size
        /// fills it; a 640x480 client area gives a 640x480 preview. Call again whenever oContainer
        /// resizes.
        /// </summary>
        public void ResizeVideoWindow()
        {
            try
            {
                // Resize the video preview window to match owner window size
                if (videoWindow != null)
                {
                    videoWindow.SetWindowPosition(0, 0, oContainer.ClientSize.Width, oContainer.ClientSize.Height);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ResizeVideoWindow", ex.Message,"cWebcam");
            }
        }
        public void ListDevices()
        {
            oDictDevices = new Dictionary<string, DsDevice>();
            try
            {
                DsDevice[] sTempVideoDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
                List<DsDevice> oDevices = new List<DsDevice>();

                for (int i = 0; i < sTempVideoDevices.Length; i++)
                {
                    DsDevice ds = sTempVideoDevices[i];
                    string tempDevicePath = ds.DevicePath;

                    bool bAddDevice = false;
                    string tempCompareDevicePath = tempDevicePath;
                    // Failures while writing the debug log are swallowed so they can't stop the
                    // enumeration.
                    if (Program.bWriteDebugLog)
                    {
                        try
                        {
                            Program.oErrorLog.Write("ListDevices", "no:" + i + ",name=" + ds.Name, "cWebcam");
                        }
                        catch (Exception ex) { }
                    }

                    //first check for some sample virtual video device where device path starts with "@device:sw:"
                    if (string.IsNullOrEmpty(tempCompareDevicePath) == false)
                    {
                        // Lowercasing makes the prefix check case-insensitive. The check against
                        // the app's own device id below uses the original path, so that match is
                        // case-sensitive.
                        tempCompareDevicePath = tempCompareDevicePath.ToLower();
                        if (tempCompareDevicePath.StartsWith("@device:sw:") == false)
                        {
                            bAddDevice = true;
                        }
                    }

                    //check it against the app's own virtual video device id, add it only if it is not that device
                    if (bAddDevice && tempDevicePath.Contains(Program.sDshowVideoDeviceId) == false)
                    {
                        // Of two cameras with the same friendly name, the name selects the first;
                        // both are listed.
                        if (!oDictDevices.ContainsKey(ds.Name))
                            oDictDevices.Add(ds.Name, ds);
                        oDevices.Add(ds);
                    }
                }
                sTempVideoDevices = null;
                if (oDevices.Count > 0)
                {
                    capDevices = oDevices.ToArray();
                    oDevices.Clear();
                    oDevices = null;
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("ListDevices", ex.Message, "cWebcam");
            }
        }
        public void Dispose()
        {
            CloseInterfaces();
        }
        #region Types
        // State of the media control
        public enum PlayState
        {
            Stopped,
            Paused,
            Running,
            Init
        }
        #endregion
    }
}
