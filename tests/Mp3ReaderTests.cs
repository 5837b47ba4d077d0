using System.IO;
using Mp3Stream;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Sound import reads MP3 frames with Mp3Reader: frame sync search, header fields and frame lengths.</summary>
	public class Mp3ReaderTests
	{
		// MPEG-1 layer III, 128 kbps, 44100 Hz, joint stereo, no padding: 144 * 128000 / 44100 = 417 bytes.
		static readonly byte[] Header = { 0xFF, 0xFB, 0x90, 0x40 };

		[Fact]
		public void FindsFirstFrameBehindJunkAndReadsItsFigures()
		{
			string path = Path.GetTempFileName();
			using (FileStream f = File.Create(path))
			{
				f.Write(new byte[] { 0x49, 0x44, 0x00, 0xFF, 0x12 }, 0, 5);
				for (int i = 0; i < 5; i++)
				{
					f.Write(Header, 0, 4);
					f.Write(new byte[413], 0, 413);
				}
			}
			Mp3Reader reader = new Mp3Reader();
			Assert.True(reader.Open(path));
			Assert.Equal(5, reader.FrameCount());
			Assert.Equal(44100, reader.SampleRate());
			Assert.Equal(128, reader.AverageBitrate());
			Assert.Equal(2, reader.ChannelCount());
			Assert.Equal(3, reader.Layer());
			byte[] frame = reader.ReadFrame();
			Assert.Equal(417, frame.Length);
			Assert.Equal(Header, new[] { frame[0], frame[1], frame[2], frame[3] });
			reader.Close();
			File.Delete(path);
		}

		[Fact]
		public void RejectsFileWithoutFrameSequence()
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, new byte[2000]);
			Assert.False(new Mp3Reader().Open(path));
			File.Delete(path);
		}
	}
}
