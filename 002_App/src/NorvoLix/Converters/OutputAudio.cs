using System;

namespace NorvoLix.Converters
{
    /// <summary>
    /// Sample rate of the converted sound, in Hz; the raw numbers go into AudioProperties.Frequency.
    /// </summary>
    public enum OutputAudioFrequency : uint
    {
        Hz11025 = 11025,
        Hz22050 = 22050,
        Hz44100 = 44100
    }

    /// <summary>
    /// MP3 bitrate of the converted sound, in kbit/s; the raw numbers go into AudioProperties.Bitrate.
    /// </summary>
    public enum OutputAudioBitrate : uint
    {
        Kb32 = 32,
        Kb128 = 128,
        Kb196 = 196,
        Kb320 = 320
    }

    /// <summary>
    /// Channel mode of the converted sound, as AudioProperties.Type holds it: 0 stereo, 1 mono.
    /// </summary>
    public enum OutputAudioType : uint
    {
        Stereo = 0,
        Mono = 1
    }
}
