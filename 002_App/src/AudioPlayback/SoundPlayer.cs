/*
 * Wraps Windows multimedia calls around one base directory. The play, open, save and sound methods
 * join file names to baseDirectory by plain string concatenation, so the directory needs its own
 * trailing separator; ConvertSound uses Path.Combine instead. General media plays through a
 * DirectShow filter graph started on a short-lived thread. Wave files play through MCI under the
 * alias mciWave, and recording runs through MCI under the alias myvoice. Each alias must be opened
 * before it is set, played, recorded or saved, and closed afterward before it can be opened again.
 * MCI failures are written to the console with a numbered prefix and never thrown.
 */
namespace AudioPlayback
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using NorvoLix.Converters.Utilities.Sound;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.Threading;
    using QuartzTypeLib;

    class SoundPlayer
    {
        #region Methods
        [DllImport("winmm.dll")]
        public static extern int PlaySound(string soundName, int module, int flags);

        /// <summary>
        /// mciSendString writes any reply into returnString, up to returnLength characters. Callers
        /// here pass the capacity of the buffer they supply, 128 for ReturnBuffer and 1024 for
        /// CommandBuffer, and treat a nonzero return as an error code for mciGetErrorString.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string command, StringBuilder returnString, int returnLength, int callback);

        [DllImport("winmm.dll")]
        public static extern int mciGetErrorString(int errorCode, StringBuilder returnString, int returnLength);

        [DllImport("winmm.dll")]
        public static extern uint mciGetDeviceID(string command);

        [DllImport("winmm.dll")]
        public static extern int mciSendCommand(uint deviceId, uint message, uint flags, ref object dwParam);

        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(uint deviceId, int dwVolume);

        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(uint deviceId, uint dwVolume);

        [DllImport("winmm.dll")]
        public static extern int sndPlaySound(StringBuilder lpszSoundName, uint uFlags);
        #endregion

        #region structs
        /// <summary>
        /// Serves only as a holder for the format values that OpenRecordingDevice computes and
        /// writes into its MCI set command; no native call receives it.
        /// </summary>
        struct WaveFormatHeader
        {
            public uint RiffId;
            public uint RiffSize;
            public uint WaveId;
            public uint FmtId;
            public uint FmtSize;

            public ushort FormatTag;
            public ushort ReservedWord1;
            public ushort Channels;
            public ushort ReservedWord2;

            public uint SamplesPerSecond;
            public uint AverageBytesPerSecond;
            public ushort BlockAlign;
            public ushort ReservedWord3;
            public ushort BitsPerSample;
            public ushort ReservedWord4;
        };
        #endregion

        #region Fields
        private const ushort WAVE_FORMAT_PCM = 0x0001;    /* PCM */
        private const uint MCI_WAVE_SET_FORMATTAG = 0x00010000;
        private const uint MCI_WAVE_SET_CHANNELS = 0x00020000;
        private const uint MCI_WAVE_SET_SAMPLESPERSEC = 0x00040000;
        private const uint MCI_WAVE_SET_AVGBYTESPERSEC = 0x00080000;
        private const uint MCI_WAVE_SET_BLOCKALIGN = 0x00100000;
        private const uint MCI_WAVE_SET_BITSPERSAMPLE = 0x00200000;
        private const uint MCI_SET = 0x0000080D;
        private const uint MCI_WAIT = 0x00000002;
        private string baseDirectory;
        private string currentFileName = string.Empty;
        private Thread playbackThread = null;
        /// <summary>
        /// These are static, so all SoundPlayer instances share one DirectShow graph.
        /// </summary>
        private static IMediaControl mediaControl;
        private static FilgraphManager filterGraph;
        /// <summary>
        /// Each buffer's initial and maximum capacity are set equal in the constructor, matching
        /// the lengths every MCI call passes with it.
        /// </summary>
        public StringBuilder ReturnBuffer;
        public StringBuilder CommandBuffer;
        /// <summary>
        /// Holds the packed left/right value last sent by SetVolume.
        /// </summary>
        uint volume;
        #endregion

        /// <summary>
        /// Runs the converter executable from baseDirectory with options built from formatIn. It
        /// returns false only when the executable is missing. True means the process was started
        /// and, when synchronized is set, has exited; its exit code is not read.
        /// </summary>
        public bool ConvertSound(string filePathIn, string filePathOut, bool synchronized, AudioProperties formatIn)
        {
            // Building the options
            string options = string.Empty;

            // When InputQuality is set, the arguments are just -S and the two quoted paths.
            // Example: Type nonzero, Frequency 22050 and Bitrate 128 give -a --resample 22.05 -b
            // 128 -S followed by the quoted input and output paths.
            if (!formatIn.InputQuality)
            {
                if (formatIn.Type != 0)
                    options += "-a ";
                if (formatIn.Frequency != 0)
                {
                    options += "--resample ";
                    // A frequency other than the three listed still adds --resample, but with no
                    // value after it; the bitrate switch below behaves the same way with -b.
                    switch (formatIn.Frequency)
                    {
                        case 11025:
                            options += "11.025 ";
                            break;
                        case 22050:
                            options += "22.05 ";
                            break;
                        case 44100:
                            options += "44.1 ";
                            break;
                    }
                }
                if (formatIn.Bitrate != 0)
                {
                    options += "-b ";
                    switch (formatIn.Bitrate)
                    {
                        case 32:
                            options += "32 ";
                            break;
                        case 128:
                            options += "128 ";
                            break;
                        case 196:
                            options += "196 ";
                            break;
                        case 320:
                            options += "320 ";
                            break;
                    }
                }
            }

            options += "-S ";
            options += "\"" + filePathIn + "\" \"" + filePathOut + "\"";

            // Converting via process
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Path.Combine(baseDirectory, "convert_sound.exe");
            // Checking for the file before Start lets a missing converter show a message box and
            // return false instead of Process.Start throwing.
            if (!File.Exists(startInfo.FileName))
            {
                MessageBox.Show("convert_sound.exe not found", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            startInfo.Arguments = options;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();

            // Without synchronized the method returns while conversion may still run, so
            // filePathOut may not yet be complete.
            if (synchronized)
                process.WaitForExit();

            return true;
        }

        /// <summary>
        /// pDir is stored as given and prefixed to relative file names; the two buffers are created
        /// once here and reused by every MCI call of this instance.
        /// </summary>
        public SoundPlayer(string pDir)
        {
            this.baseDirectory = pDir;
            this.ReturnBuffer = new StringBuilder(128, 128);
            this.CommandBuffer = new StringBuilder(1024, 1024);
            volume = 128;
        }

        #region playback audio via DirectShow
        /// <summary>
        /// Creates a new filter graph manager from its class id, builds a graph for the file with
        /// RenderFile, and starts it without waiting for playback to end. Each call replaces the
        /// static fields, so StopPlayback afterwards reaches only the newest graph.
        /// </summary>
        private static void PlayWithDirectShow(string name)
        {
            Type type = Type.GetTypeFromCLSID(new Guid("E436EBB3-524F-11CE-9F53-0020AF0BA770"));
            filterGraph = (FilgraphManager)Activator.CreateInstance(type);
        
            mediaControl = (IMediaControl)filterGraph;

            mediaControl.RenderFile(name);
            mediaControl.Run();
        }

        private void PlayCurrentFile()
        {
            if (currentFileName.Length > 0)
                PlayWithDirectShow(currentFileName);
        }

        private void PlayFile(string aFilename)
        {
            // The path is handed over through a field because the thread's start method takes no
            // argument.
            currentFileName = baseDirectory + aFilename;
            // Playback starts on a new thread and the caller waits until the file is rendered and
            // running.
            playbackThread = new Thread(PlayCurrentFile);
            playbackThread.Start();
            playbackThread.Join();
        }

        private void StopPlayback()
        {
            // Null until the first DirectShow playback, so stopping before any play does nothing.
            if (mediaControl != null)
            {
                mediaControl.Stop();
            }
        }
        #endregion

        #region playback audio via MCI

        // function calling mciSendString with value between 0 and 255
        private void SetVolume(int volLeft, int volRight)
        {
            // Scales each channel to a 16-bit word, left in the low word and right in the high word.
            uint vol = ((uint)(volRight * 257) << 16) | (uint)(volLeft * 257);
            // Example: volLeft 128 and volRight 255 give 32896 (0x8080) in the low word and 65535
            // (0xFFFF) in the high word, so vol is 0xFFFF8080. Inputs must stay within 0 to 255,
            // since 256 or more spills past 16 bits into the other channel.
            string messageAlias = "open type waveaudio alias changevol";
            mciSendString(messageAlias, CommandBuffer, 1024, 0);
            volume = vol;
            // The volume goes to wave output device 0 while the changevol alias is open, and the
            // alias is closed right after.
            waveOutSetVolume(0, volume);
            mciSendString("close changevol", ReturnBuffer, 128, 0);
        }

        // function called to open a wav file via MCI
        private void OpenWave(string aFilename)
        {
            // open given .wav file
            string messageAlias = "open \"" + baseDirectory + aFilename + "\" type waveaudio alias mciWave";
            // The quoted path keeps spaces inside the MCI command. PlayWave and CloseWave address
            // the alias mciWave, so OpenWave must run first.
            int mciReturnCode = mciSendString(messageAlias, ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n3-MCI error: {0}", ReturnBuffer.ToString());
            }
        }

        /// <summary>
        /// Opens a new device as myvoice, applies the given format and starts recording, running
        /// each step even if the one before failed. SaveRecording or CancelRecording must follow to
        /// stop and close the alias.
        /// </summary>
        private void StartRecording(int bitPerSample, int channels, int sampSec)
        {
            // open new waveform device
            string messageAlias = "open new type waveaudio alias myvoice";
            int mciReturnCode = mciSendString(messageAlias, CommandBuffer, 1024, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n4-MCI error: {0}", ReturnBuffer.ToString());
            }

            // set recording properties
            messageAlias = "set myvoice bitspersample " + bitPerSample.ToString() + " channels " + channels.ToString() + " samplespersec " + sampSec.ToString();
            // Example: 16, 2 and 44100 produce set myvoice bitspersample 16 channels 2
            // samplespersec 44100.
            mciReturnCode = mciSendString(messageAlias, ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n5-MCI error: {0}", ReturnBuffer.ToString());
            }

            // start recording
            messageAlias = "record myvoice";
            mciReturnCode = mciSendString(messageAlias, CommandBuffer, 1024, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n6-MCI error: {0}", ReturnBuffer.ToString());
            }
        }

        /// <summary>
        /// Discards the recording by stopping and closing myvoice without saving, ignoring both
        /// return codes.
        /// </summary>
        private void CancelRecording()
        {
            mciSendString("stop myvoice", ReturnBuffer, 128, 0);
            mciSendString("close myvoice", ReturnBuffer, 128, 0);
        }

        // stop recording and save to file, according to the given file name
        private void SaveRecording(string aFilename)
        {
            // Recording is stopped before save, and close then releases myvoice; the target is
            // baseDirectory plus aFilename, quoted for spaces.
            int mciReturnCode = mciSendString("stop myvoice", ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n7-MCI error: {0}", ReturnBuffer.ToString());
            }

            string messageAlias = "save myvoice \"" + baseDirectory + aFilename + "\"";
            mciReturnCode = mciSendString(messageAlias, ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n8-MCI error: {0}", ReturnBuffer.ToString());
            }

            mciReturnCode = mciSendString("close myvoice", ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n9-MCI error: {0}", ReturnBuffer.ToString());
            }
        }

        private void PlaySoundFile(string aFilename)
        {
            // The path is built like the MCI paths but without quotes, since it is not embedded in
            // a command string; the sound is played with flag value 1.
            StringBuilder sound = new StringBuilder();
            sound.Append(baseDirectory + aFilename);
            sndPlaySound(sound, 1);
        }


        /// <summary>
        /// With aWaitUntilEnd the MCI wait keyword blocks until playback finishes; otherwise the
        /// call returns at once, and a later CloseWave stops playback early.
        /// </summary>
        private void PlayWave(bool aWaitUntilEnd)
        {
            int mciReturnCode;

            if (aWaitUntilEnd)
            {
                mciReturnCode = mciSendString("play mciWave wait", ReturnBuffer, 128, 0);
            }
            else
            {
                mciReturnCode = mciSendString("play mciWave", ReturnBuffer, 128, 0);

            }

            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n10-MCI error: {0}", ReturnBuffer.ToString());
            }
        }

        private void CloseWave()
        {
            // Stop comes before close so a wave that is still playing ends before its alias is
            // released.
            int mciReturnCode = mciSendString("stop mciWave", ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n11-MCI error: {0}", ReturnBuffer.ToString());
            }

            mciReturnCode = mciSendString("close mciWave", ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n12-MCI error: {0}", ReturnBuffer.ToString());
            }
        }

        /// <summary>
        /// Opens myvoice with a fixed 16-bit stereo 44100 Hz PCM format but does not start
        /// recording.
        /// </summary>
        private void OpenRecordingDevice(string aFilename)
        {
            WaveFormatHeader format_tag = default(WaveFormatHeader);

            format_tag.FormatTag = WAVE_FORMAT_PCM;
            format_tag.Channels = 2;
            format_tag.SamplesPerSecond = 44100;
            format_tag.AverageBytesPerSecond = 0;
            format_tag.BlockAlign = 0;
            format_tag.BitsPerSample = 16;
            // Example: (16 / 8) * 2 * 44100 gives 176400 bytes per second, and (16 / 8) * 2 gives
            // a block alignment of 4.
            format_tag.AverageBytesPerSecond = Convert.ToUInt32((format_tag.BitsPerSample / 8) * format_tag.Channels * format_tag.SamplesPerSecond);
            format_tag.BlockAlign = Convert.ToUInt16((format_tag.BitsPerSample / 8) * format_tag.Channels);

            // open new waveform device
            string messageAlias = "open new type waveaudio alias myvoice";
            int mciReturnCode = mciSendString(messageAlias, ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n1-MCI error: {0}", ReturnBuffer.ToString());
            }

            // set recording properties, passed as a command string
            mciReturnCode = mciSendString("set myvoice format tag pcm channels " + format_tag.Channels + " samplespersec " + format_tag.SamplesPerSecond + " bytespersec " + format_tag.AverageBytesPerSecond + " alignment " + format_tag.BlockAlign + " bitspersample " + format_tag.BitsPerSample + " wait", ReturnBuffer, 128, 0);
            if (mciReturnCode != 0)
            {
                mciGetErrorString(mciReturnCode, ReturnBuffer, 128);
                Console.WriteLine("\n2-MCI error: {0}", ReturnBuffer.ToString());
            }

        }
        #endregion
    }
}
