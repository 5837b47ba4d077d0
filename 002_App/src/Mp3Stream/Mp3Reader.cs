/*
 * Reads an MPEG audio file frame by frame. Open finds the first frame by scanning for a header
 * that later headers confirm, then AnalyzeFrames walks the frame chain to record format, frame
 * count and bitrate range, and the stream is left at the first frame for ReadFrame or ScanFrames.
 * Each frame size is 144 * bitrate * 1000 / sampleRate, halved below 32000 Hz, plus the padding
 * bit. The format fields set by AnalyzeFrames are what later headers are compared with, and Close
 * resets them along with isOpen.
 */
namespace Mp3Stream
{
    using System;
    using System.IO;
    using System.Windows.Forms;


    using NorvoLix.Converters.Utilities.Sound;
    using Mp3Frames;

    class Mp3Reader
    {
        private int averageBitrate = 0;
        private int channelCount = 0;
        private int bitrate = 0;
        private FileStream stream = null;
        /// <summary>
        /// Open fails when this is still -1 after FindFirstFrame.
        /// </summary>
        private int firstFrameOffset = -1;
        private int minBitrate = 0;
        /// <summary>
        /// Set to 1 by a successful Open and back to 0 by Close; ReadFrame returns null while it is
        /// 0.
        /// </summary>
        private int isOpen = 0;
        private int layer = 0;
        private int maxBitrate = 0;
        private int sampleRate = 0;
        private int frameCount = 0;
        private int versionIndex = 0;

        public Mp3Reader()
        {
            firstFrameOffset = -1;
            frameCount = 0;
            minBitrate = 0;
            sampleRate = 0;
            maxBitrate = 0;
            averageBitrate = 0;
            channelCount = 0;
            layer = 0;
            versionIndex = 0;
            isOpen = 0;
        }

        public void Close()
        {
            if (isOpen != 0)
            {
                stream.Close();
                firstFrameOffset = -1;
                frameCount = 0;
                minBitrate = 0;
                sampleRate = 0;
                maxBitrate = 0;
                averageBitrate = 0;
                channelCount = 0;
                layer = 0;
                versionIndex = 0;
                isOpen = 0;
            }
        }

        /// <summary>
        /// Walks frames from firstFrameOffset until end of file or the first header that is invalid
        /// or differs in sample rate, channels, version or layer. frameCount counts every frame
        /// passed, but only the first 100000 bitrates feed the statistics.
        /// </summary>
        void AnalyzeFrames()
        {
            byte[] headerIn = new byte[4];
            int i = firstFrameOffset;
            int[] bitrates = new int[100000];
            FrameHeader header = new FrameHeader();

            stream.Seek(i, SeekOrigin.Begin);
            stream.Read(headerIn, 0, 4);
            header.LoadBytes(headerIn[0], headerIn[1], headerIn[2], headerIn[3]);
            sampleRate = header.SampleRate();
            channelCount = header.ChannelCount();
            // Stored as 4 minus the layer field, so field 1 becomes 3, field 2 stays 2 and field 3
            // becomes 1.
            layer = 4 - header.Layer();
            versionIndex = header.VersionIndex();
            bitrate = header.Bitrate();
            frameCount = 0;

            int fSize;
            do
            {
                if (frameCount < 100000)
                    bitrates[frameCount] = header.Bitrate();
                ++frameCount;
                // Example: 128 kbps at 44100 Hz gives 144 * 128 * 1000 / 44100 = 417, or 418 with
                // padding; 64 kbps at 22050 Hz gives 417, halved to 208.
                fSize = ((144 * header.Bitrate()) * 1000) / sampleRate;
                if (sampleRate < 32000)
                    fSize /= 2;
                fSize += header.Padding();
                i += fSize;
                stream.Seek(i, SeekOrigin.Begin);
                int ret = stream.Read(headerIn, 0, 4);

                if (ret <= 0)
                    break;

                header.LoadBytes(headerIn[0], headerIn[1], headerIn[2], headerIn[3]);
            } while (header.IsValid() & (sampleRate == header.SampleRate()) & (channelCount == header.ChannelCount()) & (versionIndex == header.VersionIndex()) & (layer == 4 - header.Layer()));

            minBitrate = bitrates[0];
            maxBitrate = bitrates[0];

            int n = frameCount;
            if (n > 100000)
                n = 100000;

            // Each bitrate is divided by n before it is added, so no large total is formed.
            // Example: 128, 128 and 192 give 149.33, rounded to 149.
            double a = (double)bitrates[0] / n;
            for (i = 1; i < n; i++)
            {
                if (bitrates[i] < minBitrate)
                    minBitrate = bitrates[i];
                if (bitrates[i] > maxBitrate)
                    maxBitrate = bitrates[i];
                a += (double)bitrates[i] / n;
            }
            averageBitrate = (int)(a + 0.5);

            stream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Scans 10000-byte blocks for a header with a nonzero sample rate and bitrate, then
        /// follows it through the next frames. The search ends at end of file, when a read leaves
        /// the stream past 500000 bytes, or once a frame is accepted.
        /// </summary>
        void FindFirstFrame()
        {
            firstFrameOffset = -1;
            int BUFFER_SIZE = 10000;
            int FRAME_HEADER_SIZE = 4;
            int i = 0;
            int j;

            byte[] buf = new byte[BUFFER_SIZE];
            FrameHeader header = new FrameHeader();

            do
            {
                if (i >= stream.Length)
                    break;

                stream.Seek(i, SeekOrigin.Begin);
                int ret = stream.Read(buf, 0, BUFFER_SIZE);
                if ((ret <= FRAME_HEADER_SIZE + 1) || (stream.Position > 500000))
                    break;

                for (j = 0; j < ret - FRAME_HEADER_SIZE; j++)
                {
                    header.LoadBytes(buf[j], buf[j + 1], buf[j + 2], buf[j + 3]);
                    if (header.IsValid() & (header.SampleRate() > 0) & (header.Bitrate() > 0))
                    {
                        int samplingRate = header.SampleRate();
                        int channels = header.ChannelCount();
                        int version = header.Version();
                        int frameLayer = header.Layer();
                        stream.Seek(j + i, SeekOrigin.Begin);
                        ret = stream.Read(buf, 0, BUFFER_SIZE);
                        int FRAMES_TO_CHECK = 3;
                        int k = 1;
                        int offset = 0;
                        // Each step jumps one computed frame size and needs a valid header
                        // matching the candidate's sample rate, channels, version and layer. Since
                        // k starts at 1, reaching k = 3 means the next two frames matched, whether
                        // or not the third did.
                        for (; k <= FRAMES_TO_CHECK; k++)
                        {
                            int fSize = 144 * header.Bitrate() * 1000 / samplingRate;
                            if (samplingRate < 32000)
                                fSize /= 2;
                            fSize += header.Padding();
                            offset += fSize;
                            // Stops when the next header would lie past the bytes actually read
                            // into buf.
                            if ((fSize < 1) || offset > ret - FRAME_HEADER_SIZE)
                                break;
                            header.LoadBytes(buf[offset], buf[offset + 1], buf[offset + 2], buf[offset + 3]);
                            if (!(header.IsValid() & (samplingRate == header.SampleRate()) & (channels == header.ChannelCount()) & (version == header.Version()) & (frameLayer == header.Layer())))
                                break;
                        }
                        if (k >= FRAMES_TO_CHECK)
                        {
                            firstFrameOffset = j + i;
                            break;
                        }
                        // The buffer was refilled from the candidate; refill it from i so that j
                        // indexes the file at i + j again.
                        stream.Seek(i, SeekOrigin.Begin);
                        ret = stream.Read(buf, 0, BUFFER_SIZE);
                    }
                }
                // After a full pass j equals ret - 4, so the next block overlaps this one by 4
                // bytes and a header starting in the last four bytes is still tested.
                i += j;
            } while (firstFrameOffset < 0);

            stream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Returns the whole frame at the current position, header included, and leaves the stream
        /// at the next frame; bitrate is updated to this frame's rate. Returns null when not open
        /// or when fewer than 4 header bytes or fewer than fSize frame bytes remain.
        /// </summary>
        public byte[] ReadFrame()
        {
            if (isOpen < 1)
                return null;

            int fSize;
            FrameHeader header = new FrameHeader();
            byte[] headerIn = new byte[4];
            int ret = stream.Read(headerIn, 0, 4);

            if (ret < 4)
                return null;

            header.LoadBytes(headerIn[0], headerIn[1], headerIn[2], headerIn[3]);
            bitrate = header.Bitrate();

            fSize = (144 * bitrate * 1000) / sampleRate;
            if (sampleRate < 32000)
                fSize /= 2;
            fSize += header.Padding();

            stream.Seek(-4, SeekOrigin.Current);
            byte[] mp3Data = new byte[fSize];
            ret = stream.Read(mp3Data, 0, fSize);
            if (ret < fSize)
                return null;

            return mp3Data;
        }

        /// <summary>
        /// On success the stream sits at the first frame, ready for ReadFrame or ScanFrames.
        /// </summary>
        public bool Open(string filename)
        {
            if (filename == string.Empty)
                return false;

            stream = File.OpenRead(filename);
            if (!stream.CanRead)
                return false;

            FindFirstFrame();
            if (firstFrameOffset < 0)
            {
                stream.Close();
                return false;
            }

            AnalyzeFrames();
            stream.Seek(firstFrameOffset, SeekOrigin.Begin);
            isOpen = 1;
            return true;
        }

        /// <summary>
        /// Moves from the first frame up to count - 1 frames forward, updating bitrate, and stops
        /// early at end of file or at a header that no longer matches. It needs a successful Open
        /// because it divides by sampleRate.
        /// </summary>
        public void ScanFrames(int count)
        {
            byte[] headerIn = new byte[4];
            int i = firstFrameOffset;
            int j;

            FrameHeader header = new FrameHeader();
            stream.Seek(i, SeekOrigin.Begin);
            stream.Read(headerIn, 0, 4);
            header.LoadBytes(headerIn[0], headerIn[1], headerIn[2], headerIn[3]);
            bitrate = header.Bitrate();

            for (j = 1; j < count; j++)
            {
                int fSize = (144 * header.Bitrate() * 1000) / sampleRate;
                if (sampleRate < 32000)
                    fSize /= 2;
                fSize += header.Padding();
                i += fSize;
                stream.Seek(i, SeekOrigin.Begin);
                int ret = stream.Read(headerIn, 0, 4);
                if (ret <= 0)
                    break;

                header.LoadBytes(headerIn[0], headerIn[1], headerIn[2], headerIn[3]);

                if (!(header.IsValid() & (sampleRate == header.SampleRate()) & (channelCount == header.ChannelCount()) & (versionIndex == header.VersionIndex()) & (layer == 4 - header.Layer())))
                    break;

                bitrate = header.Bitrate();
            }

            // Backs up over the last header read, so the stream sits at the start of that frame;
            // with count 1 this is the first frame.
            stream.Seek(-4, SeekOrigin.Current);
        }

        public int AverageBitrate()
        {
            return averageBitrate;
        }

        public int ChannelCount()
        {
            return channelCount;
        }

        public int FrameCount()
        {
            return frameCount;
        }

        public int Bitrate()
        {
            return bitrate;
        }

        public int SampleRate()
        {
            return sampleRate;
        }

        public int Layer()
        {
            return layer;
        }

        /// <summary>
        /// Returns the largest bitrate recorded by AnalyzeFrames, not a byte size; MinFrameSize
        /// likewise returns the smallest.
        /// </summary>
        public int MaxFrameSize()
        {
            return maxBitrate;
        }

        public int MinFrameSize()
        {
            return minBitrate;
        }

        public int IsOpen()
        {
            return isOpen;
        }

        public int VersionIndex()
        {
            return versionIndex;
        }
    }
}
