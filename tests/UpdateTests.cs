/*
 * Tests update checking and file downloading against HTTP servers on this machine. StartServer
 * writes the files and an updates.txt list to a temporary folder, serves them on a free port, and
 * points both the registry setting and Program.sUpdateServerUrl at that list. Menu and automatic
 * checks open frmDownload, whose label and progress bar are watched by timers while messages are
 * pumped. cFileDownloader is also driven on its own, waiting on its ending events. Dispose ends
 * any "takeaction" process this host started, stops the server, closes the windows and removes the
 * registry key.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FastScreenRecorder;
using Microsoft.Win32;
using Xunit;
using Resources = FastScreenRecorder.Properties.Resources;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// Stays null until StartServer runs; Dispose checks it before stopping.
        /// </summary>
        private HttpListener oServer;
        private readonly string sServerFolder = Path.Combine(Path.GetTempPath(), "UpdateTests" + Guid.NewGuid().ToString("N"));
        private readonly string sDownloads;
        /// <summary>
        /// The file served as ffmpeg.exe: its 50000-byte length goes into the list, and the
        /// download tests compare whole files against it.
        /// </summary>
        private readonly byte[] lstFfmpeg = Encoding.ASCII.GetBytes(new string('f', 50000));

        public UpdateTests()
        {
            Program.oErrorLog = new cErrorLog();
            Program.sApplicationProductWithoutSpace = "FastScreenRecorder";
            // Downloads are looked for in the product's folder under local application data, which
            // is why the product name is set first.
            sDownloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Program.sApplicationProductWithoutSpace);
        }

        /// <summary>
        /// The update server stand-in on this machine with a list naming ffmpeg, the runtime
        /// installer and the program at the version given; the setting points at it.
        /// </summary>
        private void StartServer(string sVersion)
        {
            Directory.CreateDirectory(sServerFolder);
            File.WriteAllBytes(Path.Combine(sServerFolder, "ffmpeg.exe"), lstFfmpeg);
            File.WriteAllText(Path.Combine(sServerFolder, "vcredist_x86.exe"), "runtime");
            File.WriteAllText(Path.Combine(sServerFolder, "setup.exe"), "setup");
            // Three lines with fields separated by |. The ffmpeg line carries the byte count of
            // lstFfmpeg, and the setup line, with id 2, ends with the version under test.
            File.WriteAllText(Path.Combine(sServerFolder, "updates.txt"),
                "1|{base}/ffmpeg.exe|ffmpeg.exe|ffmpeg|copy|" + lstFfmpeg.Length + "|5.1\n"
                + "8|{base}/vcredist_x86.exe|vcredist_x86.exe|Runtime|copy|7|1.0\n"
                + "2|{base}/setup.exe|setup.exe|Update|run|5|" + sVersion + "\n");
            int nPort = Recorder.FreePort();
            oServer = UpdateServer.Server.Start(nPort, sServerFolder);
            // The URL goes both to the registry setting and to the static field, since the tests
            // use a started main window as well as Program's methods directly.
            using (RegistryKey rkSettings = Registry.CurrentUser.CreateSubKey(@"Software\FastScreenRecorder"))
            {
                rkSettings.SetValue("UpdateServer", "http://127.0.0.1:" + nPort + "/updates.txt");
            }
            Program.sUpdateServerUrl = "http://127.0.0.1:" + nPort + "/updates.txt";
        }

        /// <summary>
        /// A downloaded file's text, once the download has closed it.
        /// </summary>
        private static string ReadWhenWritten(string sFile)
        {
            // Tries up to 51 times, 100 ms apart, while the file is still held open; once i
            // reaches 50 the filter no longer matches and the IOException is thrown.
            for (int i = 0; ; i++)
            {
                try
                {
                    return File.ReadAllText(sFile);
                }
                catch (IOException) when (i < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // frmDownload ends a download by starting the program as "takeaction <list>"; in the
            // tests the program is the test host, which is not meant to be started so: the one
            // this test host started ends.
            foreach (string sProcess in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(Path.Combine(sProcess, "cmdline")).Contains("takeaction")
                        && File.ReadAllText(Path.Combine(sProcess, "stat")).Split(')')[1].Split(' ')[2] == System.Diagnostics.Process.GetCurrentProcess().Id.ToString())
                    {
                        System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(sProcess))).Kill();
                    }
                }
                catch (Exception)
                {
                }
            }
            // A test may already have stopped the server, so Stop is only called while it is
            // listening.
            if (oServer != null && oServer.IsListening)
            {
                oServer.Stop();
            }
            Recorder.CloseAll();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FastScreenRecorder", false);
        }

        /// <summary>
        /// Opens frmDownload as the menu does and returns its status text once it settles.
        /// </summary>
        private static string CheckThroughTheMenu(frmMain oMain, Func<frmDownload, bool> bDone)
        {
            // Set only by the timer while the menu handler runs; it stays null if the window never
            // met bDone.
            string sStatus = null;
            Timer oWatch = new Timer { Interval = 100 };
            oWatch.Tick += (s, e) =>
            {
                frmDownload oDownload = Application.OpenForms.OfType<frmDownload>().FirstOrDefault();
                if (oDownload != null && oDownload.Visible && bDone(oDownload))
                {
                    oWatch.Stop();
                    // The status is read before Close, while the label still exists.
                    sStatus = Recorder.Get<Label>(oDownload, "lblUpdateText").Text;
                    oDownload.Close();
                }
            };
            oWatch.Start();
            Recorder.Call(oMain, "mnuCheckForUpdate_Click", null, EventArgs.Empty);
            return sStatus;
        }

        [Fact]
        public void CheckForUpdateSaysTheProgramIsTheLatest()
        {
            // The listed version equals this assembly's, so no newer version is offered.
            StartServer(typeof(Program).Assembly.GetName().Version.ToString());
            frmMain oMain = Recorder.Start();
            string sStatus = CheckThroughTheMenu(oMain, f => Recorder.Get<Button>(f, "btnClose").Enabled);
            Assert.Equal(string.Format(Resources.Download_status, string.Format(Resources.Download_LatestVersion, Program.sApplicationName)), sStatus);
        }

        [Fact]
        public void ANewerVersionIsOfferedAndDownloaded()
        {
            StartServer("99.0.0");
            string sSetup = Path.Combine(sDownloads, "setup.exe");
            File.Delete(sSetup);
            // Answers the update offer with Yes and keeps its text for the check below.
            Func<string> sOffer = Recorder.AnswerMessageBox("Yes");
            int nProgress = 0;
            frmDownload oWatched = null;
            Timer oWatch = new Timer { Interval = 50 };
            oWatch.Tick += (s, e) =>
            {
                frmDownload oDownload = Application.OpenForms.OfType<frmDownload>().FirstOrDefault();
                if (oDownload != null && oDownload.Visible)
                {
                    // The window may close between two ticks once the download ends: its progress
                    // is read as it closes too.
                    if (oWatched != oDownload)
                    {
                        oWatched = oDownload;
                        // Math.Max keeps the highest progress seen across ticks and the closing
                        // read.
                        oDownload.FormClosing += (s2, e2) => nProgress = Math.Max(nProgress, Recorder.Get<ProgressBar>(oDownload, "progressBar1").Value);
                    }
                    nProgress = Math.Max(nProgress, Recorder.Get<ProgressBar>(oDownload, "progressBar1").Value);
                    // Closes the window only once progress reached 100 and the setup file exists.
                    if (nProgress == 100 && File.Exists(sSetup))
                    {
                        oWatch.Stop();
                        oDownload.Close();
                    }
                }
            };
            oWatch.Start();

            // The automatic check, a second after the start, finds the newer version.
            Recorder.Start();
            // Waits up to 100 rounds of 100 ms, about ten seconds, for both the offer and full
            // progress.
            for (int i = 0; i < 100 && !(sOffer() != null && nProgress == 100); i++)
            {
                Recorder.Pump(100);
            }
            Assert.Equal(string.Format(Resources.Download_UpdateAvailable, Program.sApplicationName), sOffer());
            Assert.Equal(100, nProgress);
            Assert.Equal("setup", ReadWhenWritten(sSetup));
        }

        [Fact]
        public void AMissingHelperFileIsDownloadedAndPutBesideTheProgram()
        {
            StartServer(typeof(Program).Assembly.GetName().Version.ToString());
            frmMain oMain = Recorder.Start();
            // ffmpeg.exe is placed in its own folder; the copy action below is expected to put
            // files beside it.
            string sProgramFolder = Path.Combine(Path.GetTempPath(), "UpdateTestsProgram" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sProgramFolder);
            File.WriteAllText(Path.Combine(sProgramFolder, "ffmpeg.exe"), "present");
            Program.sFFMPEGPath = Path.Combine(sProgramFolder, "ffmpeg.exe");
            // Deleted so that the runtime installer has to be downloaded.
            File.Delete(Path.Combine(sDownloads, "vcredist_x86.exe"));

            Timer oWatch = new Timer { Interval = 100 };
            oWatch.Tick += (s, e) =>
            {
                frmDownload oDownload = Application.OpenForms.OfType<frmDownload>().FirstOrDefault();
                if (oDownload != null && oDownload.Visible && Recorder.Get<ProgressBar>(oDownload, "progressBar1").Value == 100
                    && File.Exists(Path.Combine(sDownloads, "vcredist_x86.exe")))
                {
                    oWatch.Stop();
                    oDownload.Close();
                }
            };
            oWatch.Start();
            // Runs the timer's handler at once instead of waiting for it to fire.
            Recorder.Call(oMain, "tmrFfmpeg_Tick", null, EventArgs.Empty);
            Assert.Equal("runtime", ReadWhenWritten(Path.Combine(sDownloads, "vcredist_x86.exe")));

            // The download ends with the program started as "takeaction <list>", which does this.
            Program.TakeDownloadActions(Convert.ToBase64String(Encoding.UTF8.GetBytes("vcredist_x86.exe*copy")));
            Assert.Equal("runtime", File.ReadAllText(Path.Combine(sProgramFolder, "vcredist_x86.exe")));
            // ffmpeg.exe is not in the action list, so it keeps its "present" text.
            Assert.Equal("present", File.ReadAllText(Program.sFFMPEGPath));
        }

        [Fact]
        public void AStoppedServerShowsTheError()
        {
            StartServer(typeof(Program).Assembly.GetName().Version.ToString());
            frmMain oMain = Recorder.Start();
            // Stopped after start-up, so the menu check below cannot reach the server and settles
            // with Retry enabled.
            oServer.Stop();
            string sStatus = CheckThroughTheMenu(oMain, f => Recorder.Get<Button>(f, "btnRetry").Enabled);
            string sError;
            // A direct check fails the same way, and its error text is what the window shows in
            // its status format.
            Assert.False(Program.CheckForUpdate(out sError));
            Assert.NotEmpty(sError);
            Assert.Equal(string.Format(Resources.Download_status, sError), sStatus);
        }

        [Fact]
        public void OnlyANewerVersionIsAnUpdate()
        {
            // Versions below, equal to and above this assembly's; only "1.0.1" is expected to
            // count, so the test relies on the assembly version being under 1.0.1.
            foreach (string sVersion in new[] { "0.9.9", typeof(Program).Assembly.GetName().Version.ToString(), "1.0.1" })
            {
                Program.dtUpdates = new DataTable();
                Program.dtUpdates.Columns.Add("id", typeof(int));
                Program.dtUpdates.Columns.Add("version", typeof(string));
                // Row 1 carries "99.0", yet the result follows row 2 alone, so only the row with
                // id 2 is compared.
                Program.dtUpdates.Rows.Add(1, "99.0");
                Program.dtUpdates.Rows.Add(2, sVersion);
                DataRow oRow;
                Assert.Equal(sVersion == "1.0.1", Program.CheckUpdateVersion(out oRow));
                // When an update is found, the returned row is row 2.
                Assert.Equal(sVersion == "1.0.1", oRow != null && (int)oRow["id"] == 2);
            }
        }

        /// <summary>
        /// A server on this machine that ignores Range and answers each request with the whole
        /// file and 200, without a length when bChunked.
        /// </summary>
        private HttpListener StartServerIgnoringRange(bool bChunked)
        {
            int nPort = Recorder.FreePort();
            HttpListener oPlain = new HttpListener();
            oPlain.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            oPlain.Start();
            // The background thread does not keep the process alive. GetContext throws once the
            // listener stops; that is caught, and the loop ends when IsListening turns false.
            new Thread(() =>
            {
                while (oPlain.IsListening)
                {
                    try
                    {
                        HttpListenerResponse oResponse = oPlain.GetContext().Response;
                        // Chunked replies carry no Content-Length; the others state the full
                        // length.
                        oResponse.SendChunked = bChunked;
                        if (!bChunked)
                        {
                            oResponse.ContentLength64 = lstFfmpeg.Length;
                        }
                        oResponse.OutputStream.Write(lstFfmpeg, 0, lstFfmpeg.Length);
                        oResponse.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
            return oPlain;
        }

        /// <summary>
        /// Starts the downloader and returns its state once it has finished, paused or failed.
        /// </summary>
        private static enumDownloadState Download(cFileDownloader oDownloader)
        {
            // Any of the three ending events releases the wait; a pause has to raise one of them,
            // or WaitOne times out after 20 seconds and the assert fails.
            ManualResetEvent oDone = new ManualResetEvent(false);
            oDownloader.Complete += (s, e) => oDone.Set();
            oDownloader.Cancelled += (s, e) => oDone.Set();
            oDownloader.DownloadError += (s, ex) => oDone.Set();
            oDownloader.Start();
            Assert.True(oDone.WaitOne(20000));
            return oDownloader.DownloadState;
        }

        [Fact]
        public void AStoppedDownloadResumesWhereItStopped()
        {
            StartServer(typeof(Program).Assembly.GetName().Version.ToString());
            string sTarget = Path.Combine(sServerFolder, "partial.exe");
            // The first 20000 bytes are already present, so a resume only needs the rest.
            File.WriteAllBytes(sTarget, lstFfmpeg.Take(20000).ToArray());
            cFileDownloader oDownloader = new cFileDownloader();
            // The ffmpeg.exe URL is built from the list URL by replacing its file name.
            oDownloader.DownloadUrl = Program.sUpdateServerUrl.Replace("updates.txt", "ffmpeg.exe");
            oDownloader.FileName = sTarget;
            oDownloader.Resume = true;
            Assert.Equal(enumDownloadState.Completed, Download(oDownloader));
            Assert.Equal(lstFfmpeg, File.ReadAllBytes(sTarget));

            // Paused after its first chunk, then started again on the same downloader.
            File.Delete(sTarget);
            bool bPause = true;
            // Pauses on the first progress event only: bPause is true once and then false, and the
            // handler stays attached for the second run.
            oDownloader.ProgressChanged += (s, e) =>
            {
                oDownloader.Pause = bPause;
                bPause = false;
            };
            Assert.Equal(enumDownloadState.Paused, Download(oDownloader));
            Assert.True(new FileInfo(sTarget).Length < lstFfmpeg.Length);
            oDownloader.Pause = false;
            // The same downloader, with Resume still true, continues from the partial file.
            Assert.Equal(enumDownloadState.Completed, Download(oDownloader));
            Assert.Equal(lstFfmpeg, File.ReadAllBytes(sTarget));

            // A server that ignores Range, and one that gives no length.
            foreach (bool bChunked in new[] { false, true })
            {
                HttpListener oPlain = StartServerIgnoringRange(bChunked);
                // Each server sends the whole file with 200 whatever the request; the result must
                // still equal the file, with the 20000 bytes present beforehand not counted twice.
                File.WriteAllBytes(sTarget, lstFfmpeg.Take(20000).ToArray());
                oDownloader = new cFileDownloader();
                oDownloader.DownloadUrl = oPlain.Prefixes.First() + "ffmpeg.exe";
                oDownloader.FileName = sTarget;
                oDownloader.Resume = true;
                Assert.Equal(enumDownloadState.Completed, Download(oDownloader));
                oPlain.Stop();
                Assert.Equal(lstFfmpeg, File.ReadAllBytes(sTarget));
            }
        }
    }
}
