// Stand-in for the maker's licence server, which is not here: a small HTTP server on 127.0.0.1
// that refuses every key. It answers each request with a refusal code as Program.RegisterVerify
// reads it (1 invalid key unless started with another refusal, 2 to 6); it never answers 0.
// Start: mono LicenceServer.exe [port] [code]; point the recorder at it with the setting
// HKCU\Software\FastScreenRecorder\LicenceServer = http://127.0.0.1:<port>/
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenceServer
{
    public static class Server
    {
        public static HttpListener Start(int nPort, int nRefusal)
        {
            int nCode = nRefusal >= 1 && nRefusal <= 6 ? nRefusal : 1;
            HttpListener oListener = new HttpListener();
            oListener.Prefixes.Add("http://127.0.0.1:" + nPort + "/");
            oListener.Start();
            Thread oThread = new Thread(() =>
            {
                while (oListener.IsListening)
                {
                    try
                    {
                        HttpListenerContext oContext = oListener.GetContext();
                        byte[] lstAnswer = Encoding.ASCII.GetBytes(nCode.ToString());
                        oContext.Response.ContentType = "text/plain";
                        oContext.Response.OutputStream.Write(lstAnswer, 0, lstAnswer.Length);
                        oContext.Response.Close();
                    }
                    catch (Exception)
                    {
                        // The listener was stopped.
                    }
                }
            });
            oThread.IsBackground = true;
            oThread.Start();
            return oListener;
        }

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8731, args.Length > 1 ? int.Parse(args[1]) : 1);
            Console.WriteLine("Licence server stand-in on http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8731") + "/ refusing every key.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
