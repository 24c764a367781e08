/*
 * Groups the files and options of one recording: the video file, the microphone audio file, a list
 * of further audio files, the combined output name, which sources to record, and timing values
 * used for audio-only recording. It is a plain data holder with no behavior beyond its defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FastScreenRecorder
{
    public class cRecordGroup
    {
        public double CurrentSegmentTimeForAudioOnly
        {
            get { return m_CurrentSegmentTimeForAudioOnly; }
            set { m_CurrentSegmentTimeForAudioOnly = value; }
        }
        public DateTime DateTimeForAudioOnly
        {
            get { return m_DateTimeForAudioOnly; }
            set { m_DateTimeForAudioOnly = value; }
        }
        public bool RecordMic
        {
            get { return m_RecordMic; }
            set { m_RecordMic = value; }
        }
        public bool RecordSpeaker
        {
            get { return m_RecordSpeaker; }
            set { m_RecordSpeaker = value; }
        }
        public string CombinedFileName
        {
            get { return m_CombinedFileName; }
            set { m_CombinedFileName = value; }
        }
        public List<string> AudioFiles
        {
            get { return m_AudioFiles; }
            set { m_AudioFiles = value; }
        }
   
        public string MicAudioFileName
        {
            get { return m_MicAudioFileName; }
            set { m_MicAudioFileName = value; }
        }
        public string VideoFileName
        {
            get { return m_VideoFileName; }
            set { m_VideoFileName = value; }
        }

        private string m_VideoFileName=string.Empty;
        private string m_MicAudioFileName=string.Empty;
        private string m_CombinedFileName=string.Empty;
        private List<string> m_AudioFiles = null;
        private bool m_RecordSpeaker = false;
        private bool m_RecordMic= false;
        /// <summary>
        /// DateTime.MinValue and 0 are the starting values until a recording sets them.
        /// </summary>
        private DateTime m_DateTimeForAudioOnly = DateTime.MinValue;
        private double m_CurrentSegmentTimeForAudioOnly = 0;
        

        public cRecordGroup()
        {
            // Starts AudioFiles as an empty list so callers can add to it straight away; assigning
            // null through the setter removes that guarantee.
            m_AudioFiles = new List<string>(); ;
        }
    }

}
