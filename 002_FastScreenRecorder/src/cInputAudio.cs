/*
 * Captures a WaveIn device into an mp3 file through NAudio. PrepareForRecording must run first: it
 * creates the device and the LAME writer for the file and hooks the capture events. StartRecording
 * then starts capture, and each DataAvailable buffer is encoded into the writer. StopRecording
 * leads to the device's stopped event, where writer and device are disposed and RecordingStopped
 * is raised. Any exception while preparing or starting sets bRecordingNotStarted and is logged.
 */
using System;
using NAudio.Lame;
using NAudio.Wave;

namespace FastScreenRecorder
{
    /// <summary>
    /// Records a WaveIn device (the microphone) into an mp3 file. bRecordingNotStarted tells
    /// that it could not; RecordingStopped is raised once the file is complete.
    /// </summary>
    public class cInputAudio
    {
        public delegate void delRecordingStopped(object sender);
        public event delRecordingStopped RecordingStopped;
        public bool bRecordingNotStarted;

        private WaveInEvent oWaveIn;
        private LameMP3FileWriter oWriter;

        public void PrepareForRecording(string sFileName, int nDeviceNumber)
        {
            try
            {
                oWaveIn = new WaveInEvent();
                oWaveIn.DeviceNumber = nDeviceNumber;
                // The format is 44.1 kHz, 16-bit stereo; the mp3 writer takes this same format and
                // encodes it at 128 kbit/s.
                oWaveIn.WaveFormat = new WaveFormat(44100, 16, 2);
                oWriter = new LameMP3FileWriter(sFileName, oWaveIn.WaveFormat, 128);
                oWaveIn.DataAvailable += new EventHandler<WaveInEventArgs>(oWaveIn_DataAvailable);
                oWaveIn.RecordingStopped += new EventHandler<StoppedEventArgs>(oWaveIn_RecordingStopped);
            }
            catch (Exception ex)
            {
                bRecordingNotStarted = true;
                Program.oErrorLog.Write("PrepareForRecording", ex.Message, "cInputAudio");
            }
        }

        public void StartRecording()
        {
            try
            {
                oWaveIn.StartRecording();
            }
            catch (Exception ex)
            {
                bRecordingNotStarted = true;
                Program.oErrorLog.Write("StartRecording", ex.Message, "cInputAudio");
            }
        }

        /// <summary>
        /// Ends the recording; RecordingStopped follows once the file is written.
        /// </summary>
        public void StopRecording()
        {
            try
            {
                // Nothing is stopped when preparing or starting failed, so in that case
                // RecordingStopped is not raised from here.
                if (oWaveIn != null && !bRecordingNotStarted)
                {
                    oWaveIn.StopRecording();
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("StopRecording", ex.Message, "cInputAudio");
            }
        }

        private void oWaveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            try
            {
                // Only the first BytesRecorded bytes of the buffer hold captured audio.
                oWriter.Write(e.Buffer, 0, e.BytesRecorded);
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oWaveIn_DataAvailable", ex.Message, "cInputAudio");
            }
        }

        private void oWaveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
            try
            {
                // Writer and device are disposed before RecordingStopped is raised; raising the
                // event first would hand listeners an unfinished file.
                oWriter.Dispose();
                oWaveIn.Dispose();
                if (RecordingStopped != null)
                {
                    RecordingStopped(this);
                }
            }
            catch (Exception ex)
            {
                Program.oErrorLog.Write("oWaveIn_RecordingStopped", ex.Message, "cInputAudio");
            }
        }
    }
}
