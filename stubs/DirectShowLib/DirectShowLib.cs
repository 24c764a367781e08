// Stand-in for DirectShowLib, the .NET wrapper of Windows DirectShow, which neither NuGet nor this
// machine serves. It holds only the members the recorder calls: it lists one stand-in camera and
// accepts every graph call; there is no camera device or renderer behind it, so the preview
// stays empty.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
    }

    public static class PinCategory
    {
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    public enum EventCode
    {
        None = 0
    }

    public enum OABool
    {
        False = 0,
        True = -1
    }

    [Flags]
    public enum WindowStyle
    {
        ClipChildren = 0x02000000,
        Child = 0x40000000
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
            {
                Marshal.ThrowExceptionForHR(hr);
            }
        }
    }

    /// <summary>The capture filter; the stand-in camera's filter is a bare COM object.</summary>
    [ComImport, Guid("56a86895-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBaseFilter
    {
    }

    public interface IMoniker
    {
        void BindToObject(object pbc, object pmkToLeft, ref Guid riidResult, out object ppvResult);
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter pFilter, string pName);
    }

    public interface IGraphBuilder : IFilterGraph
    {
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface IMediaControl
    {
        int Run();
        int StopWhenReady();
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
        int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout);
        int FreeEventParams(EventCode lEvCode, IntPtr lParam1, IntPtr lParam2);
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(WindowStyle WindowStyle);
        int put_Visible(OABool Visible);
        int get_Width(out int pWidth);
        int get_Height(out int pHeight);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
        int NotifyOwnerMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
    }

    /// <summary>
    /// A filter graph that accepts every call and renders nothing; its video window starts at the
    /// stand-in camera's frame size, 640 x 480.
    /// </summary>
    public class FilterGraph : IGraphBuilder, IMediaControl, IMediaEventEx, IVideoWindow
    {
        private int m_Width = 640;
        private int m_Height = 480;

        /// <summary>
        /// These calls, and those of CaptureGraphBuilder2, only return 0 (S_OK), where DirectShow
        /// would add filters, run the graph and show video. Width and height only echo the last
        /// SetWindowPosition.
        /// </summary>
        public int AddFilter(IBaseFilter pFilter, string pName) { return 0; }
        public int Run() { return 0; }
        public int StopWhenReady() { return 0; }
        public int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData) { return 0; }

        /// <summary>No event is ever queued: E_ABORT, as DirectShow answers an empty queue.</summary>
        public int GetEvent(out EventCode lEventCode, out IntPtr lParam1, out IntPtr lParam2, int msTimeout)
        {
            lEventCode = EventCode.None;
            lParam1 = lParam2 = IntPtr.Zero;
            return unchecked((int)0x80004004);
        }

        public int FreeEventParams(EventCode lEvCode, IntPtr lParam1, IntPtr lParam2) { return 0; }
        public int put_Owner(IntPtr Owner) { return 0; }
        public int put_WindowStyle(WindowStyle WindowStyle) { return 0; }
        public int put_Visible(OABool Visible) { return 0; }
        public int get_Width(out int pWidth) { pWidth = m_Width; return 0; }
        public int get_Height(out int pHeight) { pHeight = m_Height; return 0; }

        public int SetWindowPosition(int Left, int Top, int Width, int Height)
        {
            m_Width = Width;
            m_Height = Height;
            return 0;
        }

        public int NotifyOwnerMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam) { return 0; }
    }

    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        public int SetFiltergraph(IGraphBuilder pfg) { return 0; }
        public int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer) { return 0; }
    }

    public class DsROTEntry : IDisposable
    {
        /// <summary>
        /// Unlike DirectShowLib's DsROTEntry, this registers nothing in the running object table,
        /// and Dispose has nothing to remove.
        /// </summary>
        public DsROTEntry(IFilterGraph graph)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The one stand-in camera of the video input category.</summary>
    public class DsDevice
    {
        public string Name { get; private set; }
        public string DevicePath { get; private set; }
        public IMoniker Mon { get; private set; }

        /// <summary>
        /// Gives one fixed device for the video input category and an empty array for any other,
        /// instead of listing the system's devices.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory)
        {
            if (FilterCategory != DirectShowLib.FilterCategory.VideoInputDevice)
            {
                return new DsDevice[0];
            }
            return new[] { new DsDevice { Name = "Stand-in Camera", DevicePath = @"@device:pnp:\\?\standin#camera#0", Mon = new CameraMoniker() } };
        }

        /// <summary>
        /// Binds to a bare COM object (IUnknown only, answering every interface with itself), so
        /// that callers can cast it to IBaseFilter and release it as DirectShow's filter.
        /// </summary>
        private class CameraMoniker : IMoniker
        {
            private delegate int delQueryInterface(IntPtr pThis, ref Guid riid, out IntPtr ppv);
            private delegate int delAddRefRelease(IntPtr pThis);
            private static readonly delQueryInterface oQueryInterface = QueryInterface;
            private static readonly delAddRefRelease oAddRefRelease = AddRefRelease;
            private static IntPtr ptrFilter = IntPtr.Zero;

            private static int QueryInterface(IntPtr pThis, ref Guid riid, out IntPtr ppv)
            {
                ppv = pThis;
                return 0;
            }

            private static int AddRefRelease(IntPtr pThis)
            {
                return 1;
            }

            public void BindToObject(object pbc, object pmkToLeft, ref Guid riidResult, out object ppvResult)
            {
                if (ptrFilter == IntPtr.Zero)
                {
                    IntPtr ptrVtable = Marshal.AllocHGlobal(3 * IntPtr.Size);
                    Marshal.WriteIntPtr(ptrVtable, 0, Marshal.GetFunctionPointerForDelegate(oQueryInterface));
                    Marshal.WriteIntPtr(ptrVtable, IntPtr.Size, Marshal.GetFunctionPointerForDelegate(oAddRefRelease));
                    Marshal.WriteIntPtr(ptrVtable, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(oAddRefRelease));
                    ptrFilter = Marshal.AllocHGlobal(IntPtr.Size);
                    Marshal.WriteIntPtr(ptrFilter, ptrVtable);
                }
                ppvResult = Marshal.GetObjectForIUnknown(ptrFilter);
            }
        }
    }
}
