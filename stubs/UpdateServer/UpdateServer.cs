// Stand-in for the maker's update server, which is not here: a small HTTP server on 127.0.0.1 that
// serves the files of one folder. updates.txt there is the update list that
// Program.CheckForUpdate reads ("id|url|filename|title|action|size|version" per line), with
// "{base}" standing for this server's own address; a "Range: bytes=N-" request gets the rest of a
// file, so a stopped download resumes. Start: mono UpdateServer.exe <port> <folder>; point the
// recorder at it with HKCU\Software\FastScreenRecorder\UpdateServer = http://127.0.0.1:<port>/updates.txt
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public static class Server
    {
        public static HttpListener Start(int nPort, string sFolder)
        {
            string sBase = "http://127.0.0.1:" + nPort;
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add(sBase + "/");
            oListener.Start();
            Thread oThread = new Thread(() =>
            {
                while (oListener.IsListening)
                {
                    try
                    {
                        HttpListenerContext oContext = oListener.GetContext();
                        Answer(oContext, sFolder, sBase);
                    }
                    catch (Exception)
                    {
                        // The listener was stopped, or the client went away.
                    }
                }
            });
            oThread.IsBackground = true;
            oThread.Start();
            return oListener;
        }

        private static void Answer(HttpListenerContext oContext, string sFolder, string sBase)
        {
            HttpListenerResponse oResponse = oContext.Response;
            string sFile = Path.Combine(sFolder, Path.GetFileName(Uri.UnescapeDataString(oContext.Request.Url.AbsolutePath)));
            if (!File.Exists(sFile))
            {
                oResponse.StatusCode = 404;
                oResponse.Close();
                return;
            }
            byte[] lstContent = Path.GetFileName(sFile) == "updates.txt"
                ? Encoding.UTF8.GetBytes(File.ReadAllText(sFile).Replace("{base}", sBase))
                : File.ReadAllBytes(sFile);
            long nStart = 0;
            string sRange = oContext.Request.Headers["Range"];
            if (!string.IsNullOrEmpty(sRange) && sRange.StartsWith("bytes="))
            {
                nStart = long.Parse(sRange.Substring(6).TrimEnd('-'));
                if (nStart >= lstContent.Length)
                {
                    oResponse.StatusCode = 416;
                    oResponse.Close();
                    return;
                }
                oResponse.StatusCode = 206;
                oResponse.AddHeader("Content-Range", "bytes " + nStart + "-" + (lstContent.Length - 1) + "/" + lstContent.Length);
            }
            oResponse.ContentLength64 = lstContent.Length - nStart;
            oResponse.OutputStream.Write(lstContent, (int)nStart, (int)(lstContent.Length - nStart));
            oResponse.Close();
        }

        static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("Update server stand-in on http://127.0.0.1:" + args[0] + "/ serving " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
