/*
 * Builds FFmpeg command lines for DirectShow capture, starts and stops the FFmpeg process, and
 * watches its stderr to drive the form's recording state. RecordVideoUsingDshow assembles
 * arguments for either a video file, made of the dshow video, mixed audio and an optional moving
 * watermark, or an MP3, and hands them to CombineFile. CombineFile asks any tracked FFmpeg to quit
 * with "q", kills it as a fallback, then starts the new process. Each stderr line reaches
 * oVideoRecordProcess_ErrorDataReceived, which logs it in sTempLogData, may start speaker capture,
 * and parses the duration, progress time or frame count; a stalled frame count or an unplanned
 * exit raises the form's shortcut delegates. GetDshowDeviceList runs FFmpeg's device listing on a
 * background thread to fill the Program device flags and mic dictionary that the argument builder
 * reads, while the pause, resume, discard and close handlers drive these paths through shared
 * fields.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Web;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Runtime.Hosting;
using System.IO.Ports;
using System.Security.Policy;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;
using System.Collections.Generic;
using NAudio.Wave;
using NAudio.Mixer;
using NAudio.CoreAudioApi;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using FastScreenRecorder.Properties;
using System.Net.Mail;
using NAudio.MediaFoundation;

namespace FastScreenRecorder
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Escapes each double quote as \" so a device name can sit inside a quoted video="..." or
        /// audio="..." argument without ending it early; null or empty input is returned unchanged.
        /// Example: Mic "A" becomes Mic \"A\".
        /// </summary>
        private static string EscapeArgumentQuotes(string sValue)
        {
            if (string.IsNullOrEmpty(sValue))
                return sValue;
            return sValue.Replace("\"", "\\\"");
        }

        /// <summary>
        /// Runs on the background thread started by ResumeRecordingDshow. It builds one FFmpeg
        /// argument string for the current mode and starts it through CombineFile; any exception is
        /// only logged, so no process is started and the caller is not told.
        /// </summary>
        private void RecordVideoUsingDshow()
        {
            try
            {
                // Debug logging in these methods runs when bWriteDebugLog is set or after an error
                // has set bErrorProcessRunning, which ResumeRecording clears again.
                if(Program.bWriteDebugLog || Program.bErrorProcessRunning)
                Program.oErrorLog.Write("RecordVideoUsingDshow", "RecordVideoUsingDshow ", "frmMain");

                //https://stackoverflow.com/questions/16658873/how-to-minimize-the-web-camera-startup-delay-when-using-ffmpeg
                //https://superuser.com/questions/1300534/ffmpeg-dshow-capture-from-a-webcam-low-latency/1714086#1714086
                //https://stackoverflow.com/questions/46715250/record-video-with-sound-with-ffmpeg-through-c-sharp

                string watermarkInput = string.Empty;
                // filter_complex receives the watermark overlay prefix and audioMap the -map for
                // its output; for registered use both stay empty and only the amix chain is in the
                // filter.
                string filter_complex = string.Empty;
                string audioMap = string.Empty;
                string sParams = string.Empty;

                // nAudioDeviceCount is the index of the next FFmpeg input. Input 0 is the dshow
                // video, which also carries the speaker when it is joined with ':audio='; a mic or
                // the silent source takes index 1 and moves this to 2, and the watermark image
                // then takes whatever index is left here.
                int nAudioDeviceCount = 1;

                // nCurrentCount counts the audio streams that go into amix and sets both its
                // inputs= value and the volume factor.
                int nCurrentCount = 0;
                string sDshowAudioInput = string.Empty;
                string sDshowMicInput = string.Empty;
                // bFakeAudio marks that the only audio is the generated silent source, which
                // changes the gain below.
                bool bFakeAudio = false;

                // The ticks of this time name the output file; oDt is taken again once FFmpeg has
                // been launched.
                oDt = DateTime.Now;

                if (!Program.bAudioOnly)
                {
                    sVideoFileName = Path.Combine(Program.sCurrentWorkingDirectory, oDt.Ticks.ToString() + "." + Program.sDefaultOutputFormat);

                    string sMkvExtraParams = string.Empty;
                    // For mkv the container is forced with -f matroska; other formats are left for
                    // FFmpeg to infer from the file extension.
                    if (Program.sDefaultOutputFormat == "mkv")
                    {
                        sMkvExtraParams = "-f matroska ";
                    }

                    string sWatermarkFilePath = string.Empty;
                    // For unregistered use the watermark resource is saved as watermark.png in the
                    // working directory on every start, so FFmpeg can read it as an image input.
                    if(!Program.bRegistered)
                    {
                        sWatermarkFilePath = Path.Combine(Program.sCurrentWorkingDirectory, "watermark.png");
                        Bitmap oBmp = FastScreenRecorder.Properties.Resources.watermark2;
                        oBmp.Save(sWatermarkFilePath);
                    }

                    //https://www.bogotobogo.com/FFMpeg/ffmpeg_add_background_audio.php
                    //https://superuser.com/questions/860320/ffmpeg-using-amix-and-amerge-at-the-same-time-without-getting-an-uneven-output
                    if (Program.bRecordSpeaker)
                    {
                        // The speaker is attached to input 0 through ':audio=', so it adds an amix
                        // stream but does not take a new input index.
                        nCurrentCount++;
                        sDshowAudioInput = ":audio=\"" + EscapeArgumentQuotes(Program.sDshowAudioDeviceName) + "\"";
                    }
                    // The mic is used only when the selected mic key is present in
                    // dictDshowMicDevice, which GetDshowDeviceList fills; otherwise bRecordMic
                    // adds nothing and, if there is no speaker either, the silent source below is
                    // used.
                    if (Program.bRecordMic)
                    {
                        string sDshowMicDeviceName = string.Empty;

                        if (Program.dictDshowMicDevice.ContainsKey(Program.sSelectedMicDevice))
                        {
                            //note this to enable the audio delay
                            //https://stackoverflow.com/questions/59522635/how-can-i-remove-the-the-audio-delay-in-ffmpeg
                            //https://www.wirecast.com/support-pages/audio-sync-issue-with-screen-capture-and-some-webcams/
                            //https://superuser.com/questions/1379347/how-to-sync-audio-and-video-capture-using-ffmpeg

                            sDshowMicDeviceName = Program.dictDshowMicDevice[Program.sSelectedMicDevice];
                            // The mic is a separate dshow input with its own real-time buffer and
                            // thread queue, so it takes the next input index as well as an amix
                            // slot.
                            nAudioDeviceCount++;
                            nCurrentCount++;
                            sDshowMicInput = " -rtbufsize 2048M -thread_queue_size 8192 -f dshow -i audio=\"" + EscapeArgumentQuotes(sDshowMicDeviceName) + "\"";
                        }
                    }

                    //https://ffmpeg.org/ffmpeg-filters.html#amix
                    /*
                            Amix also needs at least one audio input, so if the -shortest option is missing, it will use the duration of the longest input. (If both -shortest and -duration are not set, amix will exit with an error if used as output option, without any input, which is meaningless, or, in case of filtergraph, produce unending silence)
                    Amix will use equal volumes for all its inputs, this may cause that the output sounds too quiet or too loud, to make amix normalise inputs, set dropout_transition to 0, otherwise scale all inputs manually (for example with volume filter)
                            */

                    if (nCurrentCount == 0)
                    {
                        // With no audio stream amix would have no input, so a generated silent
                        // stereo 48 kHz input is added at index 1 and counted once.
                        nAudioDeviceCount++;
                        nCurrentCount++;

                        //it is important for empty video
                        sDshowMicInput = " -f lavfi -i anullsrc=channel_layout=stereo:sample_rate=48000 ";
                        // The flag forces the gain to 1 below, so silence is not amplified by
                        // Program.nVolumeIncrease.
                        bFakeAudio=true;
                    }

                    if (!Program.bRegistered && !Program.bAudioOnly)
                    {
                        // The watermark becomes the last input, at index nAudioDeviceCount, which
                        // is 1 for video plus speaker only and 2 when a mic or the silent source
                        // is also an input.
                        watermarkInput = " -i \"" + sWatermarkFilePath + "\"";
                        // x = -w + mod(n,(W+w)/2)*2 uses the frame number n, so the image starts
                        // fully off the left edge, moves 2 pixels per frame and wraps every
                        // (W+w)/2 frames, while y centres it vertically. Example with W=1280 and
                        // w=200: the period is 740 frames and x runs from -200 to -200+739*2 =
                        // 1278. The result is labelled ov1, and the trailing ';' chains into the
                        // amix chain that is appended after it.
                        filter_complex = "[0:v][" + nAudioDeviceCount + ":v]overlay=x='-w+(mod(n,(W+w)/2)*2)':y='(H-h)/2'[ov1];";
                        // Maps the overlaid video stream ov1 into the output file.
                        audioMap = "-map \"[ov1]\"";
                    }

                    //this is important to control volume
                    int nCurrentVolumeIncrease= Program.nVolumeIncrease;
                    // The amix chain gets volume = nCurrentCount * gain, which offsets amix giving
                    // its inputs equal weight. Speaker plus mic with nVolumeIncrease 2 gives
                    // amix=inputs=2,volume=4, and the silent source gives amix=inputs=1,volume=1.
                    // highpass=200 and lowpass=3000 keep roughly the 200 Hz to 3 kHz band, and
                    // afftdn denoises what is left.
                    if(bFakeAudio)
                    {
                        nCurrentVolumeIncrease = 1;
                    }

                    //https://stackoverflow.com/questions/66258160/ffmpeg-gdigrab-capturing-with-fixed-framerates-but-low-cpu-usage
                    sParams = " -hide_banner -loglevel info -rtbufsize 2048M -thread_queue_size 8192 -f dshow -i video=\"" + EscapeArgumentQuotes(Program.sDshowVideoDeviceName) + "\"" + sDshowAudioInput + sDshowMicInput + " " + watermarkInput + " -filter_complex \"" + filter_complex + "amix=inputs=" + nCurrentCount.ToString() + ",volume=" + (nCurrentCount*nCurrentVolumeIncrease).ToString() 
                        + ",highpass=200,lowpass=3000,afftdn\" -vcodec libx264 -crf " + Program.nCRF + " -pix_fmt yuv420p -preset " + Program.sDshowPreset + " -tune zerolatency -vsync vfr -acodec libmp3lame -movflags +faststart " + audioMap + " " + sMkvExtraParams + "-y \"" + sVideoFileName + "\"";
                }
                else
                {
                    // Audio-only output is always an MP3 named by the same ticks, whatever
                    // sDefaultOutputFormat says; it uses the same amix, gain and band-pass chain,
                    // but here the silent source keeps Program.nVolumeIncrease as its gain.
                    sVideoFileName = Path.Combine(Program.sCurrentWorkingDirectory, oDt.Ticks.ToString() + ".mp3");

                    //https://www.bogotobogo.com/FFMpeg/ffmpeg_add_background_audio.php
                    if (Program.bRecordSpeaker)
                    {
                        // In this branch each device is its own dshow input, so the speaker is
                        // input 0 when it is present.
                        nCurrentCount++;
                        sDshowAudioInput = "-f dshow -i audio=\"" + EscapeArgumentQuotes(Program.sDshowAudioDeviceName) + "\"";
                    }
                    if (Program.bRecordMic)
                    {
                        string sDshowMicDeviceName = string.Empty;

                        if (Program.dictDshowMicDevice.ContainsKey(Program.sSelectedMicDevice))
                        {
                            sDshowMicDeviceName = Program.dictDshowMicDevice[Program.sSelectedMicDevice];
                            // With a speaker present the mic becomes a second input with a 512 MB
                            // buffer; without a speaker the mic takes the first input slot alone
                            // and sDshowMicInput is emptied.
                            if (Program.bRecordSpeaker)
                            {
                                nCurrentCount++;
                                sDshowMicInput = " -rtbufsize " + 512 + "M -thread_queue_size 8192 -f dshow -i audio=\"" + EscapeArgumentQuotes(sDshowMicDeviceName) + "\"";
                            }
                            else
                            {
                                nCurrentCount++;
                                sDshowAudioInput = "-f dshow -i audio=\"" + EscapeArgumentQuotes(sDshowMicDeviceName) + "\"";
                                sDshowMicInput = string.Empty;
                            }
                        }
                    }

                    if (nCurrentCount == 0)
                    {
                        // As for a video, with no speaker and no usable mic a silent stereo 48 kHz
                        // source is the input, so amix still has one input; -re reads it in real
                        // time, as a device would be.
                        nCurrentCount++;
                        sDshowAudioInput = "-re -f lavfi -i anullsrc=channel_layout=stereo:sample_rate=48000";
                    }

                    //https://www.bogotobogo.com/FFMpeg/ffmpeg_audio_highpass_lowpass.php

                    //https://stackoverflow.com/questions/66258160/ffmpeg-gdigrab-capturing-with-fixed-framerates-but-low-cpu-usage
                    sParams = " -hide_banner -loglevel info -rtbufsize " + 512 + "M -thread_queue_size 8192 " + sDshowAudioInput + sDshowMicInput + "  -filter_complex \"amix=inputs=" + nCurrentCount.ToString() + ",volume="+(nCurrentCount* Program.nVolumeIncrease) + ",highpass=200,lowpass=3000,afftdn\" -acodec libmp3lame -movflags +faststart -f mp3 -y \"" + sVideoFileName + "\"";
                }

                // CombineFile tells a still-tracked earlier FFmpeg to quit before starting this
                // one.
                CombineFile(sParams, Program.sFFMPEGPath, Program.sCurrentWorkingDirectory);
                // After the call oDt holds the launch time, while the file name keeps the ticks
                // taken earlier.
                oDt = DateTime.Now;
                
            }
            catch (System.Exception exp)
            {
                // On failure nothing is started and only the log records it.
                Program.oErrorLog.Write("RecordVideoUsingDshow",exp.Message, "frmMain");
            }
        }

        /// <summary>
        /// Stops the tracked FFmpeg if there is one, then starts FFmpeg with sParams in
        /// sWorkingDirectory and tracks it in oVideoRecordProcess and nVideoRecordProcessId. The
        /// running-process check compares against Program.sFFMPEGPath rather than the sFFMPEGPath
        /// parameter. Errors are only logged.
        /// </summary>
        private void CombineFile(string sParams, string sFFMPEGPath, string sWorkingDirectory)
        {
            try
            {
                // The log of the previous run is written out before sTempLogData is reset below.
                if (!string.IsNullOrEmpty(sTempLogData))
                {
                    if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                        Program.oErrorLog.Write("CombineFile", "CombineFile: log " + sTempLogData, "frmMain");
                }

                if (oVideoRecordProcess != null)
                {
                    if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                        Program.oErrorLog.Write("CombineFile", "oVideoRecordProcess=is not null nVideoRecordProcessId=" + nVideoRecordProcessId, "frmMain");

                    try
                    {
                        if (oVideoRecordProcess.StandardInput != null)
                        {
                            try
                            {
                                // The Exited handler is detached first, so this planned exit is
                                // not treated as a failure that would raise
                                // oStartStopShortcutKeyPressed.
                                if (oVideoRecordProcessExited != null)
                                {
                                    oVideoRecordProcess.Exited -= oVideoRecordProcessExited;
                                    oVideoRecordProcessExited = null;
                                }
                            }
                            catch (Exception exp)
                            {

                            }

                            // Writing "q" to ffmpeg's stdin asks it to stop and finalise the
                            // container; closing stdin afterwards delivers it, and ffmpeg gets
                            // time to finish the file before the kill below.
                            oVideoRecordProcess.StandardInput.Write("q");
                            oVideoRecordProcess.StandardInput.BaseStream.Flush();
                            oVideoRecordProcess.StandardInput.Close();
                            // WaitForExit returns after at most 30 000 ms even if FFmpeg is still
                            // finishing the file; the process-id check below handles that case.
                            oVideoRecordProcess.WaitForExit(30000);
                        }
                    }
                    catch (System.Exception exp)
                    {

                    }

                    // The Process object is dropped here; the stored id is used afterwards to find
                    // a process that is still alive.
                    oVideoRecordProcess = null;


                    Process oProcessCurrent = null;
                    try {
                        // GetProcessById throws when no process has that id, which is the usual
                        // outcome after a clean quit; oProcessCurrent then stays null and nothing
                        // is killed.
                        oProcessCurrent = Process.GetProcessById(nVideoRecordProcessId);
                    }
                    catch (System.Exception exp) {

                    }

                    // ProcessName has no extension, so "ffmpeg" matches ffmpeg.exe. Together with
                    // the module-path check below, this keeps a reused id that now belongs to
                    // another program from being killed.
                    if (oProcessCurrent!=null && oProcessCurrent.ProcessName.ToLower() == "ffmpeg")
                    {
                        if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                            Program.oErrorLog.Write("CombineFile", "process still running close it", "frmMain");
                        
                        try
                        {
                            // Both paths are lowercased, so the comparison ignores case; a process
                            // running an FFmpeg from another location is left alone.
                            if (oProcessCurrent.MainModule != null)
                            {
                                string sModulePath = oProcessCurrent.MainModule.FileName;
                                if (!string.IsNullOrEmpty(sModulePath))
                                {
                                    sModulePath = sModulePath.ToLower();
                                }

                                string sFFMPEGPath2 = Program.sFFMPEGPath;
                                sFFMPEGPath2 = sFFMPEGPath2.ToLower();
                                if (sModulePath == sFFMPEGPath2)
                                {
                                    try
                                    {
                                        if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                                            Program.oErrorLog.Write("CombineFile", "close it" , "frmMain");
                                        oProcessCurrent.Kill();
                                    }
                                    catch (Exception exp)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // If reading MainModule throws, the process, already known to be named
                            // ffmpeg, is killed without the path check.
                            try
                            {
                                oProcessCurrent.Kill();
                            }
                            catch (Exception exp2)
                            {
                                
                            }
                        }
                    }
                    
                    // -1 means that no FFmpeg process is tracked.
                    nVideoRecordProcessId = -1;
                }


                if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                    Program.oErrorLog.Write("CombineFile", "sParams:" + sParams, "frmMain");

                // The log starts empty, so it covers only the new run, beginning with the
                // process-id line written below.
                sTempLogData = string.Empty;
                ProcessStartInfo oProcStartInfo = new ProcessStartInfo(sFFMPEGPath, sParams);
                oProcStartInfo.CreateNoWindow = true;
                oProcStartInfo.ErrorDialog = false;
                oProcStartInfo.RedirectStandardOutput = true;
                oProcStartInfo.RedirectStandardError = true;
                oProcStartInfo.UseShellExecute = false;
                // Standard input must be redirected so that a later CombineFile call can write "q"
                // to it; UseShellExecute must be false for any redirection.
                oProcStartInfo.RedirectStandardInput = true;
                oProcStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                oProcStartInfo.WorkingDirectory = sWorkingDirectory;

                oVideoRecordProcess = new Process();
                oVideoRecordProcess.StartInfo = oProcStartInfo;
                // EnableRaisingEvents is required for Exited to fire.
                oVideoRecordProcess.EnableRaisingEvents = true;
                // The handler is kept in oVideoRecordProcessExited so CombineFile and the stall
                // detection can detach exactly this delegate later.
                oVideoRecordProcessExited = new EventHandler(oVideoRecordProcess_Exited);
                oVideoRecordProcess.Exited += oVideoRecordProcessExited;
                oVideoRecordProcess.OutputDataReceived += new DataReceivedEventHandler(oVideoRecordProcess_OutputDataReceived);
                oVideoRecordProcess.ErrorDataReceived += new DataReceivedEventHandler(oVideoRecordProcess_ErrorDataReceived);
                oVideoRecordProcess.Start();
                // FFmpeg writes its log and progress lines to stderr, which
                // oVideoRecordProcess_ErrorDataReceived parses; the stdout handler discards what
                // it gets.
                oVideoRecordProcess.BeginErrorReadLine();
                oVideoRecordProcess.BeginOutputReadLine();

                // The id is kept separately because oVideoRecordProcess is set to null before the
                // fallback kill looks the process up by id.
                nVideoRecordProcessId = oVideoRecordProcess.Id;

                sTempLogData += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " nVideoRecordProcessId:" + nVideoRecordProcessId + Environment.NewLine;
            }
            catch (System.Exception exp)
            {
                // A failure here can leave no process tracked, while the old one has already been
                // stopped.
                Program.oErrorLog.Write("CombineFile", "error=" + exp.Message, "frmMain");
            }
        }

        /// <summary>
        /// Called once for each stderr line on a thread-pool thread, since no SynchronizingObject
        /// is set; e.Data is null when the stream closes, which still appends an empty timestamped
        /// line to the log.
        /// </summary>
        private void oVideoRecordProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            try
            {
                Process oProcess = (Process)sender;
                sTempLogData += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e.Data + Environment.NewLine;

                // Outside DirectShow mode, the first stderr line starts speaker capture through
                // captureDevice, so speaker audio begins once FFmpeg is producing output.
                // bAudioRecordingStarted, reset by ResumeRecording, limits this to once per run; a
                // failed start is logged and recorded in bSpeakerRecordingNotStarted.
                if (!Program.bUseDshowDevice)
                {
                    if (!bAudioRecordingStarted)
                    {
                        bAudioRecordingStarted = true;
                        if (Program.bRecordSpeaker)
                        {
                            try
                            {
                                captureDevice.StartRecording();
                            }
                            catch (System.Exception exp)
                            {
                                Program.oErrorLog.Write("oVideoRecordProcess_ErrorDataReceived", exp.Message, "frmMain");
                                bSpeakerRecordingNotStarted = true;
                            }
                        }
                        // The start and resume busy flags are cleared once FFmpeg has written its
                        // first line.
                        Program.bResumeProcessRunning = false;
                        Program.bStartProcessRunning = false;
                    }
                }
                else
                {
                    // In DirectShow mode the busy flags are cleared on every line, since no
                    // separate capture has to start.
                    Program.bResumeProcessRunning = false;
                    Program.bStartProcessRunning = false;
                }

                // Only one parser runs for each line: duration takes precedence over progress
                // time, and frame-stall detection runs only when neither mode flag is set.
                if (bGetDuration)
                {
                    if (!string.IsNullOrEmpty(e.Data) && e.Data.Contains("Duration"))
                    {
                        // A header such as "  Duration: 00:01:23.45, start: 0.000000, bitrate:
                        // 1234 kb/s" is split on commas, and only the piece holding "Duration" is
                        // parsed.
                        string[] arrStr = e.Data.Split(',');
                        foreach (string strCurr in arrStr)
                        {
                            if (strCurr.Contains("Duration"))
                            {
                                // For "Duration: 00:01:23.45" the groups are "00", "01" and
                                // "23.45", because group 3 stops lazily at whitespace or at the
                                // end of the piece.
                                string sPattern = @"Duration:\ (.*?):(.*?):(.*?)(\s|$)";
                                Match oMatch = Regex.Match(strCurr, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                                if (oMatch == null || string.IsNullOrEmpty(oMatch.Value) || oMatch.Groups.Count <= 3)
                                    break;

                                double dbMiliSec = 0;
                                // Hours and minutes are whole numbers; the seconds are split on
                                // '.', so the fraction is read as digits and does not depend on
                                // the culture's decimal separator. Example: 0*3600 + 1*60 + 23 +
                                // 45/100 = 83.45 s.
                                double dbTotSec = Convert.ToSingle(oMatch.Groups[1].Value) * 3600;
                                dbTotSec += Convert.ToSingle(oMatch.Groups[2].Value) * 60;
                                string sSec = oMatch.Groups[3].Value;
                                string[] arrSeconds = sSec.Split(new string[] { "." }, StringSplitOptions.None);
                                if (!string.IsNullOrEmpty(arrSeconds[0]))
                                {
                                    dbTotSec += Convert.ToSingle(arrSeconds[0]);
                                }
                                // One, two or three fraction digits are divided by 10, 100 or
                                // 1000; a longer fraction is dropped, leaving whole seconds.
                                // dbMiliSec holds a fraction of a second, not milliseconds.
                                if (arrSeconds.Length > 1 && !string.IsNullOrEmpty(arrSeconds[1]))
                                {
                                    if (arrSeconds[1].Length == 1)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 10;
                                    }
                                    else if (arrSeconds[1].Length == 2)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 100;
                                    }
                                    else if (arrSeconds[1].Length == 3)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 1000;
                                    }
                                }

                                dbTotSec += dbMiliSec;
                                m_VideoDuration = TimeSpan.FromSeconds(dbTotSec);
                                // Only the first Duration piece on the line is used.
                                break;
                            }
                        }
                    }
                }
                else if (bGetTimeForProgress)
                {
                    string sTemp = e.Data;
                    if (!string.IsNullOrEmpty(sTemp))
                    {
                        sTemp = sTemp.ToLower();
                        // Both progress-line forms are accepted, one starting with "frame=" and
                        // one with "size="; the lowercase copy is used only for this test, and the
                        // regex runs on the original text with IgnoreCase.
                        if (sTemp.StartsWith("frame=") || sTemp.StartsWith("size="))
                        {
                            // For "frame=  120 fps= 30 q=28.0 size= 512kB time=00:00:04.00
                            // bitrate=..." the groups are "00", "00" and "04.00", which gives 4.00
                            // s by the same arithmetic as the duration.
                            string sPattern = @"time=[ ]{0,}(.*?):(.*?):(.*?)(\s|$)";
                            Match oMatch = Regex.Match(e.Data, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                            if (oMatch != null && !string.IsNullOrEmpty(oMatch.Value) && oMatch.Groups.Count > 3)
                            {
                                double dbMiliSec = 0;
                                double dbTotSec = Convert.ToSingle(oMatch.Groups[1].Value) * 3600;
                                dbTotSec += Convert.ToSingle(oMatch.Groups[2].Value) * 60;
                                string sSec = oMatch.Groups[3].Value;
                                string[] arrSeconds = sSec.Split(new string[] { "." }, StringSplitOptions.None);
                                if (!string.IsNullOrEmpty(arrSeconds[0]))
                                {
                                    dbTotSec += Convert.ToSingle(arrSeconds[0]);
                                }
                                if (arrSeconds.Length > 1 && !string.IsNullOrEmpty(arrSeconds[1]))
                                {
                                    if (arrSeconds[1].Length == 1)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 10;
                                    }
                                    else if (arrSeconds[1].Length == 2)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 100;
                                    }
                                    else if (arrSeconds[1].Length == 3)
                                    {
                                        dbMiliSec = Convert.ToSingle(arrSeconds[1]) / 1000;
                                    }
                                }

                                dbTotSec += dbMiliSec;

                                // Only a changed time updates Program.nCurrentSegmentTime and
                                // raises oCombineProcessProgress, so repeated lines do not fire
                                // it.
                                if (Program.nCurrentSegmentTime != dbTotSec)
                                {
                                    Program.nCurrentSegmentTime = dbTotSec;

                                    if (oCombineProcessProgress != null)
                                        oCombineProcessProgress(this);
                                }
                            }
                        }
                    }
                }else{
                    
                    string sTemp = e.Data;
                    if (!string.IsNullOrEmpty(sTemp))
                    {
                        sTemp = sTemp.ToLower();
                    }

                    // With no mode flag set, frame numbers are watched so that a capture whose
                    // counter stops moving can be detected.
                    if (!string.IsNullOrEmpty(sTemp) && sTemp.StartsWith("frame="))
                    {
                        // For "frame=  120 fps= 30 ..." group 1 is "120"; the digits must be
                        // followed by whitespace or the end of the text.
                        string sPattern = @"frame=[ ]{0,}([\d]{1,})(\s|$)";
                        Match oMatch = Regex.Match(e.Data, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                        if (oMatch != null && !string.IsNullOrEmpty(oMatch.Value) && oMatch.Groups.Count > 1)
                        {
                            string sValue = oMatch.Groups[1].Value;
                            long nCurrentFrameNumber = -1;
                            if (!string.IsNullOrEmpty(sValue))
                            {
                                nCurrentFrameNumber = Convert.ToInt64(sValue);
                            }

                            if (nCurrentFrameNumber != -1)
                            {
                                // A new number resets the repeat count; each repeat increments it
                                // and appends an "Error detection:" mark to the log.
                                if (nCurrentFrameNumber != Program.nLastFrameNumber)
                                {
                                    Program.nLastFrameNumber = nCurrentFrameNumber;
                                    Program.nLastFrameSameCount = 0;
                                }
                                else
                                {
                                    Program.nLastFrameSameCount++;
                                    sTempLogData += "Error detection:" + DateTime.Now;

                                    // More than 5 repeats is needed: a line with frame=120
                                    // followed by six more identical lines triggers it on the
                                    // sixth repeat. The counters are reset first, so counting
                                    // starts fresh afterwards.
                                    if (Program.nLastFrameSameCount > 5)
                                    {
                                        Program.nLastFrameNumber = -1;
                                        Program.nLastFrameSameCount = 0;

                                        sTempLogData += "Error detection terminate:" + DateTime.Now;

                                        // Acts only during a recording that is not being paused or
                                        // stopped. bErrorProcessRunning turns on the debug
                                        // logging, and Exited is detached so that the process
                                        // ending later does not also raise the exit-failure path.
                                        // oPauseResumeShortcutKeyPressed is then raised with the
                                        // current bRecordingPaused value.
                                        if (Program.bRecordingStarted && !Program.bPauseProcessRunning && !Program.bStopProcessRunning)
                                        {
                                            Program.bErrorProcessRunning = true;
                                            try
                                            {
                                                if (oVideoRecordProcess != null)
                                                {
                                                    if (oVideoRecordProcessExited != null)
                                                    {
                                                        oVideoRecordProcess.Exited -= oVideoRecordProcessExited;
                                                        oVideoRecordProcessExited = null;
                                                    }
                                                }
                                            }
                                            catch (Exception exp)
                                            {

                                            }

                                            if (Program.bRecordingStarted)
                                            {
                                                if (oPauseResumeShortcutKeyPressed != null)
                                                {
                                                    oPauseResumeShortcutKeyPressed(this, bRecordingPaused);
                                                }
                                            }
                                        }
                                    }
                                } 
                            }
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                Program.oErrorLog.Write("oProcess_ErrorDataReceived", exp.Message, "frmMain");
            }
        }

        /// <summary>
        /// Standard output lines are discarded; all parsing works on stderr.
        /// </summary>
        private void oVideoRecordProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            
        }

        /// <summary>
        /// An exit not caused by pause or stop is treated as a failure and reported through StartStopShortcutKeyPressed; the
        /// tracked process and its id are then always cleared.
        /// </summary>
        private void oVideoRecordProcess_Exited(object sender, EventArgs e)
        {
            // nExitCode stays -1 unless logging is on, because ExitCode is read only for the log.
            int nExitCode = -1;
            try
            {
                try
                {
                    if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                    {
                        Process oExitedProcess = (Process)sender;
                        nExitCode = oExitedProcess.ExitCode;
                        Program.oErrorLog.Write("oVideoRecordProcess_Exited", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " oVideoRecordProcess_Exited:CurrentProcessId=" + oExitedProcess.Id + ",nVideoRecordProcessId=" + nVideoRecordProcessId, "frmMain");
                        Program.oErrorLog.Write("oVideoRecordProcess_Exited", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " oVideoRecordProcess exit code=" + nExitCode, "frmMain");

                        // The collected FFmpeg log is written and cleared here only when logging
                        // is on; otherwise it is kept until CombineFile resets it.
                        if (!string.IsNullOrEmpty(sTempLogData))
                        {
                            Program.oErrorLog.Write("oVideoRecordProcess_Exited", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " oVideoRecordProcess_Exited: log " + sTempLogData, "frmMain");
                            sTempLogData = string.Empty;
                        }
                    }

                    // Planned stops detach this handler in CombineFile and in the stall detection,
                    // so arriving here while a recording runs with no pause or stop in progress is
                    // handled as a failure.
                    if (Program.bRecordingStarted && !Program.bPauseProcessRunning && !Program.bStopProcessRunning)
                    {
                        Program.bErrorProcessRunning = true;
                        if (Program.bRecordingStarted)
                        {
                            if (oStartStopShortcutKeyPressed != null)
                            {
                                oStartStopShortcutKeyPressed(this);
                            }
                        }
                    }
                }
                catch (System.Exception exp)
                {
                }

                // These lines run even when logging or the delegate threw, because the inner catch
                // swallows the exception.
                nVideoRecordProcessId = -1;
                oVideoRecordProcess = null;
            }catch(System.Exception exp){

            }
        }

        /// <summary>
        /// GetErrorString blocks until FFmpeg exits, so the listing runs on its own thread, and
        /// IsBackground lets the application exit while it runs. The Program device fields are
        /// filled later, not by the time this method returns.
        /// </summary>
        private void GetDshowDeviceListThread()
        {
            try
            {
                Thread oThr = new Thread(GetDshowDeviceList);
                oThr.IsBackground = true;
                oThr.Start();
            }catch(System.Exception exp)
            {
                Program.oErrorLog.Write("GetDshowDeviceListThread",exp.Message, "frmMain");
            }
        }

        /// <summary>
        /// Fills sDefaultMicId, Program.dictDshowMicDevice and the Program device-found flags from
        /// the default capture endpoint and from FFmpeg's DirectShow device listing.
        /// </summary>
        private void GetDshowDeviceList()
        {
            //https://stackoverflow.com/questions/31963140/ffmpeg-error-when-trying-to-test-dshow
            //https://superuser.com/questions/1419703/ffmpeg-dshow-usage
            sDefaultMicId = string.Empty;
            try
            {
                var enumerator = new MMDeviceEnumerator();
                MMDevice oDefaultMicDevice = null;
                try
                {
                    // The default capture endpoint for the Console role is read; if this throws,
                    // the error is logged only in debug mode and sDefaultMicId stays empty.
                    oDefaultMicDevice = enumerator.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Console);
                    if (oDefaultMicDevice != null)
                    {
                        // Takes the first brace group that follows a dot. For an id shaped like
                        // "{0.0.1.00000000}.{abc}", the dots inside the first group are followed
                        // by digits, so the match is ".{abc}", and group 1, "{abc}", is then
                        // lowercased.
                        string sMicIdPattern = @"\.({.*?})";
                        if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                            Program.oErrorLog.Write("GetDshowDeviceList debug", "oDefaultMicDevice.ID:" + oDefaultMicDevice.ID, "frmMain");
                        Match oMatch = Regex.Match(oDefaultMicDevice.ID, sMicIdPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                        if (oMatch != null && !string.IsNullOrEmpty(oMatch.Value) && oMatch.Groups.Count > 1)
                        {
                            string sValue = oMatch.Groups[1].Value;
                            if (!string.IsNullOrEmpty(sValue))
                            {
                                sDefaultMicId = sValue;
                                if (!string.IsNullOrEmpty(sDefaultMicId))
                                {
                                    sDefaultMicId = sDefaultMicId.ToLower();
                                    if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                                        Program.oErrorLog.Write("GetDshowDeviceList debug", "sDefaultMicId:"+sDefaultMicId, "frmMain");
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exp)
                {
                    if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                        Program.oErrorLog.Write("GetDshowDeviceList default device", exp.Message , "frmMain");
                }

                // A fresh dictionary replaces the old one, so mics from an earlier listing do not
                // remain.
                Program.dictDshowMicDevice = new Dictionary<string, string>();
                // With -list_devices and the placeholder input "dummy", FFmpeg prints the
                // DirectShow devices to stderr, which GetErrorString returns.
                string sParams = " -hide_banner -list_devices true -f dshow -i dummy";

                string sCurrentFFMPEG = Program.sFFMPEGPath;

                string sErrorCollected = GetErrorString(sParams, sCurrentFFMPEG);
                if (Program.bWriteDebugLog || Program.bErrorProcessRunning)
                    Program.oErrorLog.Write("GetDshowDeviceList debug", "device list:" + sErrorCollected, "frmMain");
                // The quoted part of a device line is taken as the device name.
                string sPattern = "\"(.*?)\"";

                if (!string.IsNullOrEmpty(sErrorCollected))
                {
                    string[] arrString = sErrorCollected.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                    bool bVideoSection = false;
                    bool bAudioSection = false;

                    for (int i = 0; i < arrString.Length; i++)
                    {
                        string sCurrent = arrString[i];

                        if (!string.IsNullOrEmpty(sCurrent))
                        {
                            string sTempCurrent = sCurrent.ToLower();

                            // The parser walks the listing as pairs of lines, a quoted name
                            // followed by an alternative-name line with the device path;
                            // bVideoSection and bAudioSection tell which section is being read.
                            if (bVideoSection && sTempCurrent.Contains("DirectShow audio devices".ToLower()))
                            {
                                // The audio header closes the video section; the same line then
                                // enters the audio branch below, which opens the audio section.
                                bVideoSection = false;
                            }
                            else if (bAudioSection)
                            {
                                // The audio section ends at a video header or at a line naming the
                                // dummy input given in sParams.
                                if (sTempCurrent.Contains("DirectShow video devices".ToLower()) || sTempCurrent.Contains("dummy:".ToLower()))
                                {
                                    bAudioSection = false;
                                }
                            }


                            if (sTempCurrent.Contains("DirectShow video devices".ToLower()) || bVideoSection)
                            {
                                bVideoSection = true;
                                if (sTempCurrent.Contains("DirectShow video devices".ToLower()))
                                {
                                    // On a header line i is advanced so that arrString[i] is the
                                    // first device name; after each device, the i++ below and the
                                    // loop's i++ together skip its alternative-name line.
                                    i++;
                                }

                                // A device needs both its name line and the line after it; a name
                                // on the last line is ignored.
                                if (arrString.Length > i + 1)
                                {
                                    string sDeviceName = arrString[i];
                                    string sAlternativeName = arrString[i + 1];

                                    Match oMatch = Regex.Match(sDeviceName, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                                    if (oMatch != null && !string.IsNullOrEmpty(oMatch.Value) && oMatch.Groups.Count > 1)
                                    {
                                        string sValue = oMatch.Groups[1].Value;
                                        if (!string.IsNullOrEmpty(sValue))
                                        {
                                            sDeviceName = sValue;
                                        }
                                    }

                                    // The configured video device counts as found only when the
                                    // quoted name matches and the alternative-name line contains
                                    // Program.sDshowVideoDeviceId.
                                    if (sDeviceName == Program.sDshowVideoDeviceName && sAlternativeName.Contains(Program.sDshowVideoDeviceId))
                                    {
                                        Program.bDshowVideoDeviceFound = true;
                                    }
                                    i++;
                                }
                            }
                            else if (sTempCurrent.Contains("DirectShow audio devices".ToLower()) || bAudioSection)
                            {
                                bAudioSection = true;
                                if (sTempCurrent.Contains("DirectShow audio devices".ToLower()))
                                {
                                    i++;
                                }

                                if (arrString.Length > i + 1)
                                {
                                    string sDeviceName = arrString[i];
                                    string sAlternativeName = arrString[i + 1];

                                    Match oMatch = Regex.Match(sDeviceName, sPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                                    if (oMatch != null && !string.IsNullOrEmpty(oMatch.Value) && oMatch.Groups.Count > 1)
                                    {
                                        string sValue = oMatch.Groups[1].Value;
                                        if (!string.IsNullOrEmpty(sValue))
                                        {
                                            sDeviceName = sValue;
                                        }
                                    }

                                    // The configured speaker device is found by the same
                                    // name-and-id test, and it is not added to the mic dictionary.
                                    if (sDeviceName == Program.sDshowAudioDeviceName && sAlternativeName.Contains(Program.sDshowAudioDeviceId))
                                    {
                                        Program.bDshowAudioDeviceFound = true;
                                    }else if(!sAlternativeName.Contains("_sw_"))
                                    {
                                        //https://trac.ffmpeg.org/wiki/DirectShow

                                        string sSelectedKey = string.Empty;
                                        // Every other audio device whose alternative name lacks
                                        // "_sw_" is added as a mic, keyed by the first brace group
                                        // after a backslash; for example, a line ending in
                                        // \wave_{ABC} gives the key "{abc}".
                                        string sKeyPattern = @"\\.*?({.*?})";

                                        Match oKeyMatch = Regex.Match(sAlternativeName, sKeyPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);

                                        // When no brace group follows a backslash, the text
                                        // between a backslash and the next double quote becomes
                                        // the key instead; if that also fails, the key stays
                                        // empty.
                                        if (oKeyMatch == null || string.IsNullOrEmpty(oKeyMatch.Value))
                                        {
                                            //special case
                                            //\\\\?\\SWD#MMDEVAPI#MicArray_{0.0.1.00000000}.{0f71dc6e-67f4-4cb4-9d36-626b940178ac}#{2eef81be-33fa-4800-9670-1cd474972c3f}\\"Microphone (Mic in at front panel (pink))"
                                            sKeyPattern = @"\\(.*?)""";
                                            oKeyMatch = Regex.Match(sAlternativeName, sKeyPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
                                        }

                                        if (oKeyMatch != null && !string.IsNullOrEmpty(oKeyMatch.Value) && oKeyMatch.Groups.Count > 1)
                                        {
                                            string sKeyValue = oKeyMatch.Groups[1].Value;
                                            if (!string.IsNullOrEmpty(sKeyValue))
                                            {
                                                sSelectedKey = sKeyValue;
                                                if(!string.IsNullOrEmpty(sSelectedKey))
                                                {
                                                    sSelectedKey = sSelectedKey.ToLower();
                                                }
                                            }
                                        }

                                        // The name is encoded with Encoding.Default and the bytes
                                        // are read back as UTF-8; ASCII names pass through
                                        // unchanged, while other characters change according to
                                        // the code page.
                                        byte[] bytes = System.Text.Encoding.Default.GetBytes(sDeviceName);
                                        sDeviceName = System.Text.Encoding.UTF8.GetString(bytes);

                                        // Add throws on a key already present, for example two
                                        // devices that both get an empty key; the outer catch then
                                        // logs it, the rest of the listing is skipped and the
                                        // flags below are not set.
                                        Program.dictDshowMicDevice.Add(sSelectedKey, sDeviceName);
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }

                if (Program.bDshowVideoDeviceFound)
                {
                    // bUseDshowDevice follows only whether the video device was found; a missing
                    // speaker device does not change it.
                    Program.bUseDshowDevice = true;
                }
                else
                {
                    Program.bUseDshowDevice = false;
                }

                // bDshowMicDeviceFound is only ever set to true here, never back to false.
                if(Program.dictDshowMicDevice.Count>0)
                {
                    Program.bDshowMicDeviceFound = true;
                }

            }
            catch (System.Exception exp)
            {
                Program.oErrorLog.Write("GetDshowDeviceList", exp.Message, "frmMain");
            }
        }

        /// <summary>
        /// Runs FFmpeg with sParams and returns everything it wrote to stderr. The result is an
        /// empty string if the executable is missing or anything throws; the call blocks until
        /// FFmpeg exits.
        /// </summary>
        private string GetErrorString(string sParams, string sFFMPEGPath)
        {
            string sErrorOutput = string.Empty;

            try
            {
                if(File.Exists(sFFMPEGPath))
                {
                    ProcessStartInfo oProcInfo = new ProcessStartInfo(sFFMPEGPath, sParams);
                    oProcInfo.CreateNoWindow = true;
                    oProcInfo.ErrorDialog = false;
                    oProcInfo.RedirectStandardOutput = true;
                    oProcInfo.RedirectStandardError = true;
                    oProcInfo.UseShellExecute = false;
                    oProcInfo.RedirectStandardInput = true;
                    oProcInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    
                    Process oProcessToCheckDevice = new Process();
                    oProcessToCheckDevice.StartInfo = oProcInfo;
                    oProcessToCheckDevice.EnableRaisingEvents = true;
                    oProcessToCheckDevice.Start();
                    // Stderr is read to the end before WaitForExit, so the wait cannot stall on a
                    // full stderr pipe.
                    sErrorOutput = oProcessToCheckDevice.StandardError.ReadToEnd();
                    oProcessToCheckDevice.WaitForExit();
                    oProcessToCheckDevice.Dispose();
                }
                else
                {
                    Program.oErrorLog.Write("GetErrorString", "helper file not found", "frmMain");
                }
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("GetErrorString", exp.Message, "frmMain");
            }
            

            return sErrorOutput;
        }
        #region pause, resume videos
        private void button3_Click(object sender, EventArgs e)
	    {
            try
            {
                PauseRecording();
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("button3_Click", exp.Message, "frmMain");
            }
		}
		/// <summary>
		/// bRecordingPaused is set before StopRecording runs, so the flag is already true while it
		/// executes; both resume methods clear it.
		/// </summary>
		public void PauseRecording()
		{
            try
            {
                bRecordingPaused = true;
                StopRecording();
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("PauseRecording", exp.Message, "frmMain");
            }
		}
		private void button4_Click(object sender, EventArgs e)
	    {
            try
            {
                ResumeRecording();
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("button4_Click", exp.Message, "frmMain");
            }
		}
		/// <summary>
		/// Restarts recording after a pause. DirectShow mode hands off to ResumeRecordingDshow;
		/// otherwise speaker and mic capture are prepared here, and video is recorded by
		/// RecordVideo on a background thread or skipped for audio-only use.
		/// </summary>
		public void ResumeRecording()
		{
            try
            {
                // Clearing the error flag and the stall counters makes the frame check start fresh
                // and stops the error-driven debug logging unless bWriteDebugLog is set.
                Program.bErrorProcessRunning = false;
                Program.nLastFrameNumber = -1;
                Program.nLastFrameSameCount = 0;

                if (Program.bUseDshowDevice)
                {
                    ResumeRecordingDshow();
                    return;
                }

                // Resetting bAudioRecordingStarted lets the stderr handler start speaker capture
                // on the next FFmpeg line in video mode.
                bSpeakerRecordingNotStarted = false;
                bAudioRecordingStarted = false;
                bRecordingPaused = false;
                if (lstAudioFiles == null)
                {
                    lstAudioFiles = new List<string>();
                }

                if (Program.bRecordSpeaker)
                {
                    // The speaker capture device is created once and reused across resumes.
                    if (captureDevice == null)
                    {
                        captureDevice = CreateWaveInDevice();
                    }

                    // lstAudioFiles is cleared only when the speaker is recorded.
                    lstAudioFiles.Clear();
                }

                if(Program.bRecordMic)
                {
                    // The indexer throws if the selected mic is not in oDictNameWiseNumber; the
                    // outer catch logs it and nothing after this runs, including SetControlStates.
                    deviceNumber = oDictNameWiseNumber[Program.sSelectedMicDevice];
                    MMDevice oCurrentMicDevice = null;
                    // Every device in lstWasapiDevices is unmuted, not only the selected one.
                    for(int nCount=0;nCount< lstWasapiDevices.Count; nCount++)
                    {
                        oCurrentMicDevice = lstWasapiDevices[nCount];
                        oCurrentMicDevice.AudioEndpointVolume.Mute = false;
                    }

                    oDt = DateTime.Now;
                    // The mic file is an MP3 named by the ticks of this moment, in the working
                    // directory.
                    sAudioMicFileName = Path.Combine(Program.sCurrentWorkingDirectory, oDt.Ticks.ToString() + ".mp3");
                    if(oInputAudio!=null)
                    {
                        oInputAudio=null;
                    }
                    // A new cInputAudio is made for each resume, and its RecordingStopped handler
                    // is attached before preparing and starting it.
                    oInputAudio = new cInputAudio();
                    oInputAudio.RecordingStopped += new cInputAudio.delRecordingStopped(oInputAudio_RecordingStopped);
                    oInputAudio.PrepareForRecording(sAudioMicFileName, deviceNumber);
                    oInputAudio.StartRecording();

                    // An empty sAudioMicFileName marks that mic capture did not start on this
                    // resume.
                    if(oInputAudio.bRecordingNotStarted)
                    {
                        sAudioMicFileName=string.Empty;
                    }
                }

                SetControlStates(true);
                // In video mode, speaker capture waits for FFmpeg's first stderr line. In
                // audio-only mode it starts here, oDtForAudioOnly records the start, and the busy
                // flags are cleared just as the stderr handler does.
                if (!Program.bAudioOnly)
                {
                    Thread oThr = new Thread(RecordVideo);
                    oThr.IsBackground = true;
                    oThr.Start();
                }
                else
                {
                    if (!bAudioRecordingStarted)
                    {
                        oDtForAudioOnly = DateTime.Now;
                        bAudioRecordingStarted = true;
                        if (Program.bRecordSpeaker)
                        {
                            try
                            {
                                captureDevice.StartRecording();
                            }
                            catch (System.Exception exp)
                            {
                                Program.oErrorLog.Write("ResumeRecording", exp.Message, "frmMain");
                                bSpeakerRecordingNotStarted = true;
                            }
                        }

                        Program.bResumeProcessRunning = false;
                        Program.bStartProcessRunning = false;
                    }
                }
            }
            catch (System.Exception exp)
            {
                Program.oErrorLog.Write("ResumeRecording", exp.Message, "frmMain");
            }
		}
	    /// <summary>
	    /// Only flags and the audio file list are reset and RecordVideoUsingDshow is started on a
	    /// background thread; no separate speaker or mic capture is started, because those devices
	    /// are inputs of the FFmpeg command.
	    /// </summary>
	    public void ResumeRecordingDshow()
	    {
            try
            {
                bSpeakerRecordingNotStarted = false;
                bAudioRecordingStarted = false;
                bRecordingPaused = false;
                if (lstAudioFiles == null)
                {
                    lstAudioFiles = new List<string>();
                }

                lstAudioFiles.Clear();
                SetControlStates(true);
                Thread oThr = new Thread(RecordVideoUsingDshow);
                oThr.IsBackground = true;
                oThr.Start();
            }
            catch (System.Exception exp)
            {
                Program.oErrorLog.Write("ResumeRecordingDshow", exp.Message, "frmMain");
            }
        }
        #endregion
        private void button5_Click(object sender, EventArgs e)
	    {
            try
            {
                // Discarding happens only after the user confirms with Yes.
                if (MessageBox.Show("Do you want to discard recording.", "Discard Recording", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DiscardRecording();
                }
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("button5_Click", exp.Message, "frmMain");
            }
		}
		/// <summary>
		/// Clears lstRecordGroup and resets the controls with SetControlStates(false); files
		/// already written are not touched here.
		/// </summary>
		public void DiscardRecording()
		{
            try
            {
                lstRecordGroup.Clear();
                SetControlStates(false);
            }
            catch(System.Exception exp)
            {
                Program.oErrorLog.Write("DiscardRecording", exp.Message, "frmMain");
            }
		}
		private void btnClose_Click(object sender, EventArgs e)
	    {
            try
            {
                // The webcam form's ClearMemory runs only when that form exists and is not
                // disposed, before this form closes.
                if (Program.oWebcamForm != null && !Program.oWebcamForm.IsDisposed)
                {
                    Program.oWebcamForm.ClearMemory();
                }

                this.Close();
            }
            catch (System.Exception exp)
            {
                Program.oErrorLog.Write("DiscardRecording", exp.Message, "frmMain");
            }
		}
	}

}
