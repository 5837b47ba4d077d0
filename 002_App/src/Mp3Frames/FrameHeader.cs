/*
 * Decodes a four-byte MPEG audio frame header. LoadBytes packs the bytes into headerValue, most
 * significant first, and each accessor pulls one bit field out of it by shift and mask. Bitrate
 * and SampleRate turn several fields into table lookups and return 0 for combinations the tables
 * do not cover. IsValid rejects headers whose sync bits or reserved field values rule them out.
 */
namespace Mp3Frames
{
    using System;
    using System.Windows.Forms;

    using NorvoLix.Converters.Utilities.Sound;


    class FrameHeader
    {
        private ulong headerValue;

        public int Bitrate()
        {
            int[,,] bitrates = 
			{ 
				{ { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 }, { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 } }, 
				{ { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 }, { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384, 0 } } 
			};

            // The first index is the low bit of the version field and the second is the layer
            // field minus one, so only layer fields 1 and 2 can yield a nonzero rate. Example:
            // version 3, layer 1, index 9 select bitrates[1, 0, 9], which is 128.
            long mpg_id = Version() & 1, mpg_sr = Layer() - 1, mpg_bri = BitrateIndex();
            if ((mpg_id < 0) | (mpg_id > 1) | (mpg_sr < 0) | (mpg_sr > 1) | (mpg_bri < 0) | (mpg_bri > 15))
            {
                return 0;
            }

            return bitrates[mpg_id, mpg_sr, mpg_bri];
        }

        public int BitrateIndex()
        {
            return (int)(headerValue >> 12) & 15;
        }

        public int CopyrightFlag()
        {
            return (int)(headerValue >> 3) & 1;
        }

        public int Emphasis()
        {
            return (int)headerValue & 3;
        }

        public int FrameSync()
        {
            return (int)(headerValue >> 21) & 2047;
        }

        public int SampleRate()
        {
            int[,] SampRateTable = 
			{
				{ 11025, 12000, 8000, },
				{ 0, 0, 0, },
				{ 22050, 24000, 16000, },
				{ 44100, 48000, 32000 }
			};

            // Rows follow the raw version field, so version 1 gives 0. Example: version 3 with
            // index 0 gives 44100, and version 2 with index 1 gives 24000.
            int s1 = Version();
            int s2 = SampleRateIndex();
            if ((s1 < 0) | (s1 > 3) | (s2 < 0) | (s2 > 2))
                return 0;

            return SampRateTable[s1, s2];
        }

        public int SampleRateIndex()
        {
            return (int)(headerValue >> 10) & 3;
        }

        public int Layer()
        {
            return (int)(headerValue >> 17) & 3;
        }

        /// <summary>
        /// Channel mode 3 (single channel) gives 1 channel; stereo, joint stereo and dual channel give 2.
        /// </summary>
        public int ChannelCount()
        {
            switch (ChannelMode())
            {
                case 2: return 2;
                case 3: return 1;
            }
            return 2;
        }

        public int ModeExtension()
        {
            return (int)(headerValue >> 4) & 3;
        }

        public int ChannelMode()
        {
            return (int)(headerValue >> 6) & 3;
        }

        public int OriginalFlag()
        {
            return (int)(headerValue >> 2) & 1;
        }

        public int Padding()
        {
            return (int)(headerValue >> 9) & 1;
        }

        public int PrivateFlag()
        {
            return (int)(headerValue >> 8) & 1;
        }

        public int ProtectionFlag()
        {
            return (int)(headerValue >> 16) & 1;
        }

        public int VersionIndex()
        {
            int[] figure = { 3, 0, 2, 1 };
            return figure[Version()];
        }

        public int Version()
        {
            return (int)(headerValue >> 19) & 3;
        }

        public bool IsValid()
        {
            // Requires all 11 sync bits set and excludes version 1, layer 0, bitrate indexes 0 and
            // 15, sample rate index 3 and emphasis 2.
            return (((FrameSync() & 2047) == 2047) &
                    ((Version() & 3) != 1) &
                    ((Layer() & 3) != 0) &
                    ((BitrateIndex() & 15) != 0) &
                    ((BitrateIndex() & 15) != 15) &
                    ((SampleRateIndex() & 3) != 3) &
                    ((Emphasis() & 3) != 2));
        }

        public void LoadBytes(byte b0, byte b1, byte b2, byte b3)
        {
            // Example: bytes FF FB 90 64 give 0xFFFB9064, which decodes to version 3, layer 1,
            // bitrate index 9, sample rate index 0 and channel mode 1. Bitrate is then 128,
            // SampleRate is 44100 and the header is valid.
            headerValue = (ulong)(((b0 << 24) & 0xff000000) | ((b1 << 16) & 0x00ff0000) | ((b2 << 8) & 0x0000ff00) | (b3 & 0x000000ff));
        }
    }
}
