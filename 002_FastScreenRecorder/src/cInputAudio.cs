namespace FastScreenRecorder
{
    /// <summary>
    /// Records a WaveIn device (the microphone) into an mp3 file.
    /// </summary>
    public class cInputAudio
    {
        public delegate void delRecordingStopped(object sender);
        public event delRecordingStopped RecordingStopped;
        public bool bRecordingNotStarted;

        public void PrepareForRecording(string sFileName, int nDeviceNumber)
        {
        }

        public void StartRecording()
        {
        }
    }
}
