using System;
using System.IO;

namespace SoundImport
{
    /// <summary>
    /// Imports an MP3 file as a streamed sound.
    /// </summary>
    internal class SoundImporter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">MP3 file name</param>
        public SoundImporter(string fileName)
        {
            loaded = Load(fileName);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">MP3 file name</param>
        /// <param name="properties">Sound properties</param>
        public SoundImporter(string fileName, NorvoLix.Converters.Utilities.Sound.AudioProperties properties)
        {
            // Load reads these properties, so they must be stored before it runs.
            __Associated = properties;
            loaded = Load(fileName);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">MP3 file name</param>
        /// <param name="loop">Sound should repeat indefinitely</param>
        /// <param name="loopCount">Sound should repeat this many times</param>
        public SoundImporter(string fileName, bool loop, int loopCount)
        {
            // Load never touches the loop settings, so setting them before or after it has the
            // same effect.
            Repeats = loopCount;
            Looping = loop;
            loaded = Load(fileName);
        }

        /// <summary>
        /// Actual constructor.
        /// </summary>
        /// <param name="fileName">MP3 file name</param>
        /// <returns>Success?</returns>
        internal bool Load(string fileName)
        {
            Stream = new Pw5ZPDL3SlLreq0evfZ.AudioStreamTag();

            //open the MP3 file
            FileInfo fileInfo = new FileInfo( fileName );
            // A missing file yields false rather than an exception, and IsLoaded then reports
            // false.
            if (fileInfo.Exists)
            {
                Mp3Stream.Mp3Reader dec = new Mp3Stream.Mp3Reader();
                if (!dec.Open( fileName ))
                    return false;

                // A file with no MP3 frames is rejected, so a loaded stream always had at least
                // one frame to read.
                if (dec.FrameCount() == 0)
                {
                    dec.Close();
                    return false;
                }

                Stream.wQiiJeXoH(i4vL7cLBD7ZaXQXSjJa.AudioCompression.Mp3);						//0x01 is for ADPCM, p17
                //0x02 is for MP3, p72
                Stream.mO0O89Yhv( 1 );

                Frequency = ( uint )( dec.SampleRate() );

                // A nonzero Frequency in the given properties overrides the decoder's rate. Only
                // 11025, 22050 and 44100 are accepted; any other value fails the load.
                if ( __Associated != null && __Associated.Frequency != 0 )
                {
                    switch ( __Associated.Frequency )
                    {
                        case 11025:
                            Stream.g29wftc7b(1);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                            break;
                        case 22050:
                            Stream.g29wftc7b(2);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                            break;
                        case 44100:
                            Stream.g29wftc7b(3);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                            break;
                        default:
                            return false;
                    }
                }
                else
                {
                    // Any decoder rate other than 11025 or 22050 takes the 44 kHz code, so a 48000
                    // Hz file is tagged as 44 kHz.
                    if ( dec.SampleRate() == 11025 )
                        Stream.g29wftc7b(1);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                    else if ( dec.SampleRate() == 22050)
                        Stream.g29wftc7b(2);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                    else
                        Stream.g29wftc7b(3);	//0-5.5 kHz, 1-11 kHz, 2-22 kHz, 3-44 kHz
                }

                // Type is honoured only when Frequency is nonzero. A Type that is neither Stereo
                // nor Mono leaves the channel setting untouched.
                if ( __Associated != null && __Associated.Frequency != 0 )
                {
                    switch ( __Associated.Type )
                    {
                        case (int)NorvoLix.Converters.OutputAudioType.Stereo:
                            Stream.fr1QHDi6e(1);					//0=Mono, 1=Stereo
                            break;
                        case (int)NorvoLix.Converters.OutputAudioType.Mono:
                            Stream.fr1QHDi6e(0);					//0=Mono, 1=Stereo
                            break;
                    }
                }
                else
                {
                    if (dec.ChannelCount() == 1) Stream.fr1QHDi6e(0);
                    else Stream.fr1QHDi6e(1);
                }

                // The data buffer always begins with two zero bytes ahead of the frame bytes, so
                // even a read that stops at once yields two bytes.
                System.Collections.ArrayList availableSamples = new System.Collections.ArrayList();
                availableSamples.Add((byte)0);
                availableSamples.Add((byte)0);
                int frameCount;
                for (frameCount = 0; frameCount < dec.FrameCount(); frameCount++)
                {
                    byte[] frame = dec.ReadFrame();
                    // A null frame ends reading early. frameCount then counts only the frames
                    // actually read, which keeps the sample count below in step with the data.
                    if (frame == null) break;

                    for (int j = 0; j < frame.Length; j++)
                        availableSamples.Add(frame[j]);
                }

                Stream.OdiHU63QK((byte[])availableSamples.ToArray(typeof(byte)));

                dec.Close();

                // An MPEG-1 Layer III frame holds 1152 samples; an MPEG-2/2.5 one (below 32 kHz)
                // holds 576.
                Stream.bncxuin3c((uint)( (Frequency < 32000 ? 576 : 1152) * frameCount ));

                return true;
            }
            return false;
        }

        /// <summary>
        /// Number of channels
        /// </summary>
        public int ChannelCount
        {
            get
            {
                // The stored channel flag is 0 or 1, so adding one gives 1 for mono and 2 for
                // stereo.
                return (int)Stream.ZHd6jr5sn() + 1;
            }
        }

        /// <summary>
        /// Sample rate of the file
        /// </summary>
        public int SampleRate
        {
            get
            {
				// This is always the decoder's rate, even when the properties forced a different
				// rate code on the stream.
				return (int)Frequency;
            }
        }

		/// <summary>
		/// File-allocated loop count
		/// </summary>
		public int LoopCount
		{
			get
			{
				return Repeats;
			}
		}
		
        /// <summary>
        /// Bit rate of the stream
        /// </summary>
        public int Bitrate
        {
            get
            {
                return (int)Stream.imoVP9Md0();
            }
        }

        #region Internal

		/// <summary>
		/// Should the sound repeat indefinitely?
		/// </summary>
		public bool IsLooping
		{
			get { return Looping; }
		}

        /// <summary>
        /// Connect this sound to *.swf stream container
        /// </summary>
        internal int CharacterId
        {
            get
            {
                return Stream.CharacterId;
            }
            set
            {
                // The value is cast to ushort, so anything above 65535 or below zero wraps.
                Stream.CharacterId = (ushort)value;
            }
        }

        /// <summary>
        /// Was the file loaded?
        /// </summary>
        public bool IsLoaded
        {
            get { return loaded; }
        }
        #endregion

        /// <summary>
        /// Sound properties
        /// </summary>
        private NorvoLix.Converters.Utilities.Sound.AudioProperties __Associated = null;

        /// <summary>
        /// Sample rate of the file
        /// </summary>
        internal uint Frequency;

		/// <summary>
		/// Internal shadow of LoopCount
		/// </summary>
		internal int Repeats;

        /// <summary>
        /// Stream sound header and materials
        /// </summary>
        internal Pw5ZPDL3SlLreq0evfZ.AudioStreamTag Stream;

		/// <summary>
		/// Should the sound repeat indefinitely?
		/// </summary>
		internal bool Looping;

        internal bool loaded;
    }
}
