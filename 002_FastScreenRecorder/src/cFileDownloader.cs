/*
 * Downloads one URL to a local file on a background thread and reports progress, completion, pause
 * or cancel, and errors through events. Start works out a resume offset from the existing file's
 * length and hands url, path and offset to DoWork. DoWork asks for the rest of the file with an
 * HTTP Range header and appends it in 2048-byte chunks. Cancel and Pause are plain flags that the
 * worker reads after each chunk, so they are set from another thread while it runs. The final
 * state and event are chosen only after all streams are closed, from m_Stop, m_Pause and whether
 * the bytes on disk match the expected size.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Web;

namespace FastScreenRecorder
{
    public class cFileDownloader
    {
        public delegate void delDownloadStarted(object sender, string sTitle, string sImagePath);
        public event delDownloadStarted DownloadStarted;
        public event EventHandler Complete;
        public event EventHandler Cancelled;
        /// <summary>
        /// Raised on the download thread after every chunk, so handlers that touch UI controls need
        /// to marshal to the UI thread.
        /// </summary>
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        /// <summary>
        /// Receives the caught exception, or a plain Exception with no message when the transfer
        /// ends with a byte count different from the expected size.
        /// </summary>
        public delegate void delDownloadError(object sender, Exception oEx);
        public event delDownloadError DownloadError;
        
        //Private Local properties Declaration
        private long m_StartPoint;
        private bool m_Resume;
        private bool m_Cancel;
        private bool m_Pause;
        private string m_FileName = String.Empty;
        private string m_DownloadUrl = String.Empty;
        private string m_Address = String.Empty;
        private bool m_UseProxy;
        private int m_Port;
        /// <summary>
        /// Expected total size in bytes. When HasSize is true the caller's value is kept; otherwise
        /// DoWork sets it to the response length plus the resume offset, or follows the bytes
        /// received when the server gives no length.
        /// </summary>
        public long m_FileSize;
        private enumDownloadState m_DownloadState;
        private int m_Progress;
        private bool m_Stop;
        /// <summary>
        /// Set by the caller when m_FileSize already holds the real size; this also lets DoWork
        /// skip the request when the existing file already has that many bytes.
        /// </summary>
        private bool m_HasSize = false;
        public bool HasSize { get { return m_HasSize; } set { m_HasSize = value; } }
        public string DownloadUrl
        {
            get { return m_DownloadUrl; }
            set { m_DownloadUrl = value; }
        }
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }
        public int Progress
        {
            get { return m_Progress; }
            set { m_Progress = value; }
        }
        public bool UseProxy
        {
            get { return m_UseProxy; }
            set { m_UseProxy = value; }
        }
        public enumDownloadState DownloadState
        {
            get { return m_DownloadState; }
            set { m_DownloadState = value; }
        }
        public string Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }
        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }
        public bool Resume
        {
            get { return m_Resume; }
            set { m_Resume = value; }
        }
        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }
        public bool Pause
        {
            get { return m_Pause; }
            set { m_Pause = value; }
        }
        /// <summary>
        /// Bytes in the local file so far, taken from the file stream's length, so a resumed
        /// download counts the bytes that were already there.
        /// </summary>
        private long m_ReceiveSize;
        public void Start()
        {
            try
            {
                // A stop from an earlier run of this instance does not carry over.
                m_Stop = false;
                m_StartPoint = 0;
                // The resume offset is the current length of the partial file; for a 1,000-byte
                // file the request later asks for bytes=1000-.
                if (m_Resume && File.Exists(m_FileName))
                {
                    FileInfo objFile = new FileInfo(m_FileName);
                    m_StartPoint = objFile.Length;
                    objFile = null;
                }
                // Exceptions thrown before the worker starts are swallowed here; failures during
                // the transfer arrive through DownloadError instead.
                Start(m_DownloadUrl, m_FileName, m_StartPoint);
            }
            catch (Exception ex)
            {
                //do nothing here
            }
        }
        void Start(string url, string path, long startPoint)
        {
            try
            {
                // DoWork reads these back by position: 0 is the URL, 1 the file path, 2 the start
                // offset.
                List<object> lstParameter = new List<object>();
                lstParameter.Add(url);
                lstParameter.Add(path);
                lstParameter.Add(startPoint);

                Thread downloadThread = new Thread(DoWork);
                // A background thread does not keep the process alive, so closing the application
                // ends a running download.
                downloadThread.IsBackground = true;
                downloadThread.Start(lstParameter);
            }
            catch (Exception ex)
            {
                //do nothing here
            }
        }
        void DoWork(object objArguments)
        {
            // These ServicePointManager settings apply to the whole process, not only to this
            // request.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.DefaultConnectionLimit = 100;

            List<object> lstArguments = (List<object>)objArguments;

            HttpWebRequest request = null;
            WebResponse response = null;
            Stream streamResponse = null;

            Stream streamLocal = null;

            bool bError = false;

            try
            {

                // With a known size equal to the resume offset the file is already complete. No
                // request is made, and setting m_ReceiveSize to the offset makes the size check
                // after the finally block report Complete. Example: HasSize true, m_FileSize 5000,
                // existing file 5000 bytes.
                if (m_HasSize == true && m_FileSize == Convert.ToInt64(lstArguments[2]) && m_FileSize > 0)
                {

                    m_ReceiveSize = Convert.ToInt64(lstArguments[2]);

                }
                else
                {
                    request = (HttpWebRequest)WebRequest.Create((string)lstArguments[0]);

                    if (m_UseProxy == true)
                    {
                        WebProxy myproxy = new WebProxy(m_Address, m_Port);
                        request.Proxy = myproxy;
                    }
                    else
                    {
                        // A null proxy sends the request directly instead of through the system's
                        // default proxy.
                        request.Proxy = null;
                    }

                    if (Convert.ToInt64(lstArguments[2]) > 0)
                    {
                        // Range is a restricted header in WebHeaderCollection, so it is added
                        // through its non-public AddWithoutValidate method by reflection.
                        MethodInfo dynMethod = typeof(WebHeaderCollection).GetMethod("AddWithoutValidate", BindingFlags.Instance | BindingFlags.NonPublic);

                        string sHeaderName = "Range";
                        // The empty upper bound gives an open range to the end of the file, e.g.
                        // "bytes=1000-".
                        string sHeaderValue = string.Format("bytes={0}-{1}", Convert.ToInt64(lstArguments[2]), string.Empty);
                        dynMethod.Invoke(request.Headers, new object[] { sHeaderName, sHeaderValue });
                    }
                    request.UserAgent = "Mozilla/5.0";
                    request.Method = "GET";
                    request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    // Timeout is in milliseconds; Int32.MaxValue makes the wait for a response
                    // practically unlimited.
                    request.Timeout = Int32.MaxValue;
                    request.Credentials = CredentialCache.DefaultCredentials;

                    Program.DoNotUnEscape(request.Address); // workaround for URL encoding bug in Uri class see http://stackoverflow.com/questions/781205/getting-a-url-with-an-url-encoded-slash

                    // Error statuses make GetResponse throw a WebException, which is handled in
                    // the catch below.
                    response = request.GetResponse();

                    // A server that ignores Range answers 200 with the whole file, which is then
                    // written from the start.
                    if (((HttpWebResponse)response).StatusCode != HttpStatusCode.PartialContent)
                    {
                        lstArguments[2] = 0L;
                    }

                    // Content length covers only the bytes still to come, so the offset is added
                    // back: resuming at 1,000 with a length of 4,000 gives 5,000. After a 200 the
                    // offset is 0 and the total is the content length alone.
                    long totalSize = response.ContentLength + Convert.ToInt64(lstArguments[2]);
                    // Without a content length (-1) the size is unknown and follows the bytes
                    // received.
                    bool bUnknownSize = m_HasSize == false && response.ContentLength < 0;

                    if (m_HasSize == false)
                    {
                        m_FileSize = totalSize;
                    }

                    streamResponse = response.GetResponseStream();


                    // Offset 0 creates or truncates the file; any other offset appends after the
                    // bytes already on disk.
                    if (Convert.ToInt64(lstArguments[2]) == 0)
                    {
                        streamLocal = new FileStream((string)lstArguments[1], FileMode.Create, FileAccess.Write, FileShare.None);
                    }
                    else
                    {
                        streamLocal = new FileStream((string)lstArguments[1], FileMode.Append, FileAccess.Write, FileShare.None);
                    }

                    Int32 bytesSize = 0;
                    Byte[] downBuffer = new Byte[2048];

                    m_DownloadState = enumDownloadState.Downloading;

                    while ((bytesSize = streamResponse.Read(downBuffer, 0, downBuffer.Length)) > 0)
                    {
                        streamLocal.Write(downBuffer, 0, bytesSize);
                        m_ReceiveSize = streamLocal.Length;
                        if (bUnknownSize)
                        {
                            m_FileSize = m_ReceiveSize;
                        }
                        // Percent of the expected size held in the file, e.g. 2,500 of 5,000 bytes
                        // gives 50. With an unknown size it stays at 100 because m_FileSize tracks
                        // the bytes received.
                        Int32 intTempProgValue = (Convert.ToInt32(streamLocal.Length * 100 / m_FileSize));
                        m_Progress = intTempProgValue;
                        if (ProgressChanged != null)
                        {
                            ProgressChanged(this, new ProgressChangedEventArgs(m_Progress, m_FileSize, m_ReceiveSize));
                        }
                        // The flags are checked only after a chunk is written, so a pause or
                        // cancel takes effect at a chunk boundary and the bytes so far stay in the
                        // file for a later resume.
                        if ((m_Cancel | m_Pause))
                        {
                            m_Stop = true;
                        }
                        if (m_Stop)
                        {
                            break;
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // A 416 (range not satisfiable) is not reported as an error here; the outcome is
                // then left to the size check after the finally block.
                bool bErrorHandled = false;
                HttpWebResponse response1 = (HttpWebResponse)ex.Response;
                if (response1 != null)
                {
                    StreamReader srTemp = new StreamReader(response1.GetResponseStream(), System.Text.Encoding.Default);
                    srTemp.ReadToEnd();
                    srTemp.Close();

                    if (response1.StatusCode == System.Net.HttpStatusCode.RequestedRangeNotSatisfiable)
                    {
                        bErrorHandled = true;
                    }
                    response1.Close();
                }
                if (bErrorHandled == false)
                {
                    m_DownloadState = enumDownloadState.ErrorOccured;
                    if (DownloadError != null)
                    {
                        DownloadError(this, ex);
                    }
                    bError = true;
                }
            }
            catch (Exception ex)
            {
                m_DownloadState = enumDownloadState.ErrorOccured;
                if (DownloadError != null)
                {
                    DownloadError(this, ex);
                }
                bError = true;
            }
            finally
            {
                if (request != null)
                {
                    request = null;
                }

                if (response != null)
                {
                    response.Close();
                }

                if (streamResponse != null)
                {
                    streamResponse.Close();
                }

                if (streamLocal != null)
                {
                    streamLocal.Close();
                }
            }
            // The outcome is decided only after every stream is closed, so the file is no longer
            // held open when Complete, Cancelled or DownloadError handlers run; all three are
            // raised on the download thread.
            if (bError == false)
            {
                if (m_Stop)
                {
                    // Both pause and cancel raise Cancelled; only DownloadState tells them apart.
                    if (m_Pause)
                    {
                        m_DownloadState = enumDownloadState.Paused;
                    }
                    else
                    {
                        m_DownloadState = enumDownloadState.Stopped;
                    }
                    if (Cancelled != null)
                    {
                        Cancelled(this, new EventArgs());
                    }
                }
                else if (m_ReceiveSize != m_FileSize)
                {
                    // Reached when the stream ended without a stop but the file size differs from
                    // the expected one, e.g. 4,000 of 5,000 bytes.
                    Exception ex = new Exception();
                    m_DownloadState = enumDownloadState.ErrorOccured;
                    if (DownloadError != null)
                    {
                        DownloadError(this, ex);
                    }
                }
                else
                {
                    m_DownloadState = enumDownloadState.Completed;
                    if (Complete != null)
                    {
                        Complete(this, new EventArgs());
                    }
                }
            }
        }
    }
}
