/*
 * Locates the first run of consistent MPEG audio frame headers in a file, walks the frames that
 * follow to gather sample rate, channel mode and bit-rate statistics, and then hands out whole
 * frames one at a time. Open drives the sequence: FindValidMP3StreamStart scans for a start
 * offset, ReadMP3Header walks frames from there and fills the fields, and the stream is left
 * positioned at that offset. ReadFrame then reads successive frames from the shared FileStream, so
 * it is meant to follow a successful Open, and Close releases the stream.
 */
using System;

namespace AudioFileReader
{
    internal class Mp3FileReader
    {

        #region Fields

        /// <summary>
        /// Caps how many per-frame bit rates ReadMP3Header keeps for the minimum, maximum and
        /// average; frames beyond this are still counted in mMP3FrameCount but their bit rates are
        /// not stored.
        /// </summary>
        private const System.Int32 maxFrameListCnt = 100000;
        private System.Int32 mMP3AverageBitRate;
        /// <summary>
        /// Reference value taken from the first header; ReadMP3Header stops walking at the first
        /// frame whose channel mode differs.
        /// </summary>
        private eS52uMV4kNEhb119A1Q.AudioChannelMode mMP3ChannelMode;
        /// <summary>
        /// Set by ReadMP3Header from the first header and then by every ReadFrame call, so it
        /// reflects the most recently read header.
        /// </summary>
        private System.Int32 mMP3BitRate;
        /// <summary>
        /// Opened by Open and shared by all reading methods; each of them seeks it explicitly, so
        /// its position carries over between calls.
        /// </summary>
        private System.IO.FileStream mMP3Stream;
        private System.Int32 mMP3StartsAtByte;
        private System.Int32 mMP3SampleRate;
        /// <summary>
        /// 0 until Open succeeds, then 1; ReadFrame returns null while it is below 1.
        /// </summary>
        private System.Int32 mMP3State;
        /// <summary>
        /// Holds 4 minus the header's Layer() value, and each following header in ReadMP3Header
        /// must give the same value.
        /// </summary>
        private System.Int32 mMP3Padding;
        private System.Int32 mMP3MaxBitRate;
        private System.Int32 mMP3MinBitRate;
        private System.Int32 mMP3FrameCount;
        /// <summary>
        /// Holds the first header's VersionIndex() value, which each following header in
        /// ReadMP3Header must repeat.
        /// </summary>
        private System.Double mMP3Duration;

        #endregion

        #region Public Methods

        /// <summary>
        /// constructor for the MP3 reader
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Mp3FileReader() 
        {
            // -1 means no start offset has been found; Open treats any negative value as failure.
            this.mMP3StartsAtByte = -1;
            this.mMP3FrameCount = 0;
            this.mMP3SampleRate = 0;
            this.mMP3MinBitRate = 0;
            this.mMP3MaxBitRate = 0;
            this.mMP3AverageBitRate = 0;
            this.mMP3ChannelMode = eS52uMV4kNEhb119A1Q.AudioChannelMode.Layer1;
            this.mMP3Padding = 0;
            this.mMP3Duration = 0;
            this.mMP3State = 0;
        }

        /// <summary>
        /// Gets the average bit rate in the MP3 file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetAverageBitrate()
        {
            return this.mMP3AverageBitRate;
        }

        /// <summary>
        /// Gets the channel mode of the MP3 stream
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal eS52uMV4kNEhb119A1Q.AudioChannelMode GetChannelMode()
        {
            return this.mMP3ChannelMode;
        }

        /// <summary>
        /// Gets the number of frames in the MP3 file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetFrameCount()
        {
            return this.mMP3FrameCount;
        }

        /// <summary>
        /// Gets the bit rate of the last frame header read
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetBitrate()
        {
            return this.mMP3BitRate;
        }

        /// <summary>
        /// Gets the MP3 sample rate
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetSampleRate()
        {
            return this.mMP3SampleRate;
        }

        /// <summary>
        /// Gets the padding value of the MP3 stream
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetPadding()
        {
            return this.mMP3Padding;
        }

        /// <summary>
        /// Gets the highest bit rate in the MP3 file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetMaxBitrate()
        {
            return this.mMP3MaxBitRate;
        }

        /// <summary>
        /// Gets the lowest bit rate in the MP3 file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetMinBitrate()
        {
            return this.mMP3MinBitRate;
        }

        /// <summary>
        /// Gets the state of the reader (1 once a file has been opened)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Int32 GetState()
        {
            return this.mMP3State;
        }

        /// <summary>
        /// Gets the duration of the MP3 stream
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Double GetDuration()
        {
            return this.mMP3Duration;
        }

        /// <summary>
        /// closes the MP3 file
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Close()
        {
            // The stream is only created in Open, so Close before Open does nothing.
            if (this.mMP3Stream != null)
                this.mMP3Stream.Close();
        }

        /// <summary>
        /// Opens a file and feeds this object with MP3 Header details,
        /// returns false if no valid MP3 stream is found
        /// </summary>
        /// <param name="filePath">The pathname to the MP3 file that you want to read
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Boolean Open(System.String filePath)
        {
            // A null or empty path returns false without touching the file system; a path that
            // does not exist makes File.Open throw rather than return false.
            if (filePath == null || filePath.Equals(String.Empty))
                return false;
            this.mMP3Stream = System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            if (!this.mMP3Stream.CanRead)
                return false;
            // Sets mMP3StartsAtByte to the first offset where consecutive matching frame headers
            // are found, or leaves it at -1.
            FindValidMP3StreamStart();
            if (this.mMP3StartsAtByte < 0)
            {
                this.mMP3Stream.Close();
                return false;
            }
            // ReadMP3Header ends by seeking to 0, so the seek back to the start offset is needed
            // for ReadFrame to begin at the first frame rather than at any leading non-audio
            // bytes.
            this.ReadMP3Header();
            this.mMP3Stream.Seek(this.mMP3StartsAtByte, System.IO.SeekOrigin.Begin);
            this.mMP3State = 1;
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ReadMP3Header()
        {
            // The header at the start offset becomes the reference; the loop then hops frame to
            // frame by computed length until a header is invalid, differs in sample rate, channel
            // mode, version index or layer, or the read returns nothing.
            Byte[] MP3Header = new Byte[4];
            System.Int32 seekPosition = mMP3StartsAtByte;
            int[] frameList = new int[maxFrameListCnt];
            Int32 cnt = 0;
            Int32 tmp = 0;
            Mp3Frames.FrameHeader NextFrameHeader = new Mp3Frames.FrameHeader();
            this.mMP3Stream.Seek(seekPosition, System.IO.SeekOrigin.Begin);
            this.mMP3Stream.Read(MP3Header, 0, 4);
            NextFrameHeader.LoadBytes(MP3Header[0], MP3Header[1], MP3Header[2], MP3Header[3]);
            this.mMP3SampleRate = NextFrameHeader.SampleRate();
            this.mMP3ChannelMode = (eS52uMV4kNEhb119A1Q.AudioChannelMode)NextFrameHeader.ChannelMode();
            this.mMP3Padding = 4 - NextFrameHeader.Layer();
            this.mMP3Duration = NextFrameHeader.VersionIndex();
            this.mMP3BitRate = NextFrameHeader.Bitrate();
            mMP3FrameCount = 0;
            do
            {
                if (this.mMP3FrameCount < maxFrameListCnt)
                {
                    frameList[this.mMP3FrameCount] = NextFrameHeader.Bitrate();
                }
                this.mMP3FrameCount++;
                // Frame length in bytes from bit rate in kbps and sample rate, e.g. 128 kbps at
                // 44100 Hz gives 18432000/44100 = 417 after integer division, plus 1 when the
                // padding bit is set; below 32000 Hz the length is halved, so 64 kbps at 22050 Hz
                // gives 417/2 = 208 plus padding.
                tmp = 144 * NextFrameHeader.Bitrate() * 1000 / this.mMP3SampleRate;
                if (this.mMP3SampleRate < 32000)
                    tmp = tmp / 2;
                tmp = tmp + NextFrameHeader.Padding();
                seekPosition = seekPosition + tmp;
                this.mMP3Stream.Seek(seekPosition, System.IO.SeekOrigin.Begin);
                // A read of zero bytes means the end of the file; the frame just counted is the
                // last one.
                cnt = this.mMP3Stream.Read(MP3Header, 0, 4);
                if (cnt <= 0)
                    break;
                NextFrameHeader.LoadBytes(MP3Header[0], MP3Header[1], MP3Header[2], MP3Header[3]);
            } while (NextFrameHeader.IsValid()
                        & this.mMP3SampleRate == NextFrameHeader.SampleRate()
                        & this.mMP3ChannelMode == (eS52uMV4kNEhb119A1Q.AudioChannelMode)NextFrameHeader.ChannelMode()
                        & this.mMP3Duration == NextFrameHeader.VersionIndex()
                        & this.mMP3Padding == 4 - NextFrameHeader.Layer());
            // Populate bit rates
            this.mMP3MinBitRate = frameList[0];
            this.mMP3MaxBitRate = frameList[0];

            // Limits the statistics to the stored entries, since frameList holds at most
            // maxFrameListCnt values.
            int stopFrame = mMP3FrameCount;
            if (stopFrame > 100000)
                stopFrame = 100000;
            // Each bit rate is divided by the count before summing, so the average builds up as a
            // running mean; e.g. frames of 128, 192 and 160 kbps add 42.67 + 64 + 53.33 = 160.
            double avgBR = (double)frameList[0] / (double)stopFrame;
            tmp = 1;
            while (tmp < stopFrame)
            {
                if (frameList[tmp] < this.mMP3MinBitRate)
                    this.mMP3MinBitRate = frameList[tmp];
                if (frameList[tmp] > this.mMP3MaxBitRate)
                    this.mMP3MaxBitRate = frameList[tmp];
                avgBR += (double)frameList[tmp] / (double)stopFrame;
                tmp++;
            }
            // Adding 0.5 before the cast rounds a positive average to the nearest integer, e.g.
            // 159.6 becomes 160.
            this.mMP3AverageBitRate = (int)(avgBR + 0.5);
            // Leaves the stream at the file start; Open then moves it to mMP3StartsAtByte.
            this.mMP3Stream.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// Extracts all the bytes for a single MP3 frame from the file stream that this object currently encapsulates
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Byte[] ReadFrame()
        {
            if (GetState() < 1)
                return null;
            System.Int32 frameLength = 0;
            Mp3Frames.FrameHeader header = new Mp3Frames.FrameHeader();
            Byte[] byteHeader = new Byte[4];
            // Fewer than four bytes left means no complete header, which ends the frame sequence
            // for the caller.
            Int32 retCnt = this.mMP3Stream.Read(byteHeader, 0, 4);
            if (retCnt < 4)
                return null;
            header.LoadBytes(byteHeader[0], byteHeader[1], byteHeader[2], byteHeader[3]);
            this.mMP3BitRate = header.Bitrate();
            // Same length formula as ReadMP3Header, but it uses the sample rate fixed at Open
            // rather than the one in this header.
            frameLength = 144 * this.mMP3BitRate * 1000 / this.mMP3SampleRate;
            if (this.mMP3SampleRate < 32000)
                frameLength = frameLength / 2;
            frameLength = frameLength + header.Padding();
            // Steps back over the four header bytes so the returned array starts with the header
            // and the stream ends exactly after this frame, ready for the next call.
            mMP3Stream.Seek(-4, System.IO.SeekOrigin.Current);
            Byte[] returnFrame = new Byte[frameLength];
            retCnt = this.mMP3Stream.Read(returnFrame, 0, frameLength);
            // A truncated final frame yields null, not a partial array.
            if (retCnt < frameLength)
                return null;
            return returnFrame;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FindValidMP3StreamStart()
        {
            // Reads the file in 10000-byte chunks from currPosn and, at every offset, tries the
            // four bytes there as a frame header.
            mMP3StartsAtByte = -1;
            int bufferSize = 10000;
            Int32 retCnt = 0;
            Int32 currPosn = 0;
            Byte[] tstBytes = new Byte[bufferSize];
            Mp3Frames.FrameHeader header1 = new Mp3Frames.FrameHeader();

            while (currPosn < this.mMP3Stream.Length && this.mMP3StartsAtByte < 0)
            {

                this.mMP3Stream.Seek(currPosn, System.IO.SeekOrigin.Begin);
                retCnt = mMP3Stream.Read(tstBytes, 0, bufferSize);
                // The Position check is made after the read, so a chunk that carries the stream
                // past 500000 bytes is not scanned at all.
                if (retCnt <= 5 || mMP3Stream.Position > 500000)
                {
                    break; // don't bother looking beyond 500k, or for a chunk of data that's shorter than a frame header
                }
                Int32 headerLength = -1;
                Int32 headerPad = -1;
                int ii;
                // Stops four bytes short of the chunk end so every tested header has all four
                // bytes inside the buffer.
                for (ii = 0; ii < retCnt - 4; ii++)
                {
                    header1.LoadBytes(tstBytes[ii], tstBytes[ii + 1], tstBytes[ii + 2], tstBytes[ii + 3]);
                    if (header1.IsValid() && header1.SampleRate() > 0 && header1.Bitrate() > 0)
                    {
                        Int32 tmp;
                        Int32 testFreq = header1.SampleRate();
                        eS52uMV4kNEhb119A1Q.AudioChannelMode Layr = (eS52uMV4kNEhb119A1Q.AudioChannelMode)header1.ChannelMode();
                        // headerPad takes Version() and headerLength takes Layer(); together with
                        // testFreq and Layr these are the values each following header must
                        // repeat.
                        headerPad = header1.Version();
                        headerLength = header1.Layer();
                        // The buffer is reloaded starting at the candidate, so offset 0 is the
                        // candidate itself and following frames are indexed from it.
                        this.mMP3Stream.Seek(ii + currPosn, System.IO.SeekOrigin.Begin);
                        retCnt = this.mMP3Stream.Read(tstBytes, 0, bufferSize);
                        Int32 cf = 3;
                        Int32 i = 1;
                        Int32 offset = 0;
                        // The first pass re-checks the candidate at offset 0, the second checks
                        // the frame after it, and the third the one after that; tmp is recomputed
                        // from whichever header was loaded last.
                        while (i <= cf)
                        {
                            tmp = 144 * header1.Bitrate() * 1000 / testFreq;
                            if (testFreq < 32000)
                                tmp = tmp / 2;
                            tmp = tmp + header1.Padding();
                            // Stops when the next header would not fit in the reloaded buffer.
                            if (tmp < 1 || offset > retCnt - 4)
                            {
                                break;
                            }
                            header1.LoadBytes(tstBytes[offset], tstBytes[offset + 1], tstBytes[offset + 2], tstBytes[offset + 3]);
                            if (!(header1.IsValid()
                                        & testFreq == header1.SampleRate()
                                        & Layr == (eS52uMV4kNEhb119A1Q.AudioChannelMode)header1.ChannelMode()
                                        & headerPad == header1.Version()
                                        & headerLength == header1.Layer()))
                            {
                                break;
                            }
                            i++;
                            offset = offset + tmp;
                        }
                        // i reaches 3 once the candidate and the frame after it have both matched,
                        // so those two are enough for acceptance; a mismatch on the third header
                        // does not reject it.
                        if (i >= cf)
                        {
                            mMP3StartsAtByte = ii + currPosn;
                            break;
                        }
                        // The buffer was reloaded from the candidate; reload it from currPosn so that
                        // ii indexes the file at currPosn + ii again.
                        this.mMP3Stream.Seek(currPosn, System.IO.SeekOrigin.Begin);
                        retCnt = this.mMP3Stream.Read(tstBytes, 0, bufferSize);
                    }// look for first possible frame header, with a valid BR, SR, and non-reserved Layr
                }// for ii
                // After a full scan ii ends at retCnt-4, so the next chunk starts at the first
                // offset not yet tested; after an acceptance the while condition ends the search
                // instead.
                currPosn = currPosn + ii;
            } // while
            // Rewinds the stream; ReadMP3Header seeks to the start offset itself.
            this.mMP3Stream.Seek(0, System.IO.SeekOrigin.Begin);
        }

        #endregion
    }
}
