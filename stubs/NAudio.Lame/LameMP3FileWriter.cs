// Stand-in for NAudio.Lame's MP3 file writer, which NuGet does not serve here. It holds only the
// members the recorder calls, and encodes for real by handing the samples to the LAME library
// (Debian's libmp3lame): 16-bit PCM or 32-bit float, mono or stereo, at a constant bit rate.
using System;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace NAudio.Lame
{
    public class LameMP3FileWriter : Stream
    {
        [DllImport("libmp3lame.so.0")]
        private static extern IntPtr lame_init();
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_set_num_channels(IntPtr gfp, int channels);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_set_brate(IntPtr gfp, int brate);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_init_params(IntPtr gfp);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3buf, int size);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3buf, int size);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_encode_flush(IntPtr gfp, byte[] mp3buf, int size);
        [DllImport("libmp3lame.so.0")]
        private static extern int lame_close(IntPtr gfp);

        private readonly FileStream oFile;
        private readonly WaveFormat oFormat;
        private IntPtr ptrLame;

        public LameMP3FileWriter(string sFileName, WaveFormat oWaveFormat, int nBitRate)
        {
            oFormat = oWaveFormat;
            ptrLame = lame_init();
            lame_set_in_samplerate(ptrLame, oWaveFormat.SampleRate);
            lame_set_num_channels(ptrLame, oWaveFormat.Channels);
            lame_set_brate(ptrLame, nBitRate);
            if (lame_init_params(ptrLame) < 0)
            {
                throw new InvalidOperationException("The MP3 encoder does not take this format.");
            }
            oFile = new FileStream(sFileName, FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// Encodes the bytes of whole samples in the writer's wave format.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            bool bFloat = oFormat.Encoding == WaveFormatEncoding.IeeeFloat || oFormat.BitsPerSample == 32;
            int nValues = count / (bFloat ? 4 : 2);
            short[] lstPcm = new short[nValues];
            for (int i = 0; i < nValues; i++)
            {
                lstPcm[i] = bFloat
                    ? (short)(Math.Max(-1f, Math.Min(1f, BitConverter.ToSingle(buffer, offset + i * 4))) * short.MaxValue)
                    : BitConverter.ToInt16(buffer, offset + i * 2);
            }
            int nSamples = nValues / oFormat.Channels;
            byte[] lstMp3 = new byte[nSamples * 5 / 4 + 7200];
            int nBytes = oFormat.Channels == 2
                ? lame_encode_buffer_interleaved(ptrLame, lstPcm, nSamples, lstMp3, lstMp3.Length)
                : lame_encode_buffer(ptrLame, lstPcm, lstPcm, nSamples, lstMp3, lstMp3.Length);
            if (nBytes > 0)
            {
                oFile.Write(lstMp3, 0, nBytes);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (ptrLame != IntPtr.Zero)
            {
                byte[] lstMp3 = new byte[7200];
                int nBytes = lame_encode_flush(ptrLame, lstMp3, lstMp3.Length);
                if (nBytes > 0)
                {
                    oFile.Write(lstMp3, 0, nBytes);
                }
                lame_close(ptrLame);
                ptrLame = IntPtr.Zero;
                oFile.Dispose();
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { return oFile.Length; } }
        public override long Position { get { return oFile.Position; } set { throw new NotSupportedException(); } }
        public override void Flush() { oFile.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
