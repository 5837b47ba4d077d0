using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AudioPlayback;
using Mp3Stream;
using NorvoLix.Converters;
using NorvoLix.Converters.Utilities.Sound;
using SoundImport;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>
	/// Audio of a SWF conversion: a slide's sound is encoded to MP3 by convert_sound.exe (the stand-in
	/// runs Debian's lame) and imported as a DefineSound tag.
	/// </summary>
	public class SoundTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "sound test " + Guid.NewGuid().ToString("N"));

		public SoundTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ImportedMp3GivesDefineSoundWithItsFormatRateChannelsAndSamples()
		{
			// One second of 22.05 kHz stereo: MPEG-2 Layer III, whose frames hold 576 samples.
			string wav = Wave(22050, 2, 22050);
			string lameOut = Path.Combine(dir, "lame.mp3");
			Process lame = Process.Start(new ProcessStartInfo("lame", "-S -b 64 --resample 22.05 \"" + wav + "\" \"" + lameOut + "\"") { UseShellExecute = false });
			lame.WaitForExit();
			byte[] frames = File.ReadAllBytes(lameOut);
			// An ID3v2 tag in front whose payload holds a stray frame sync.
			byte[] tag = new byte[3000];
			new byte[] { 0x49, 0x44, 0x33, 3, 0, 0, 0, 0, 0x17, 0x2E }.CopyTo(tag, 0);
			new byte[] { 0xFF, 0xFB, 0x90, 0x40 }.CopyTo(tag, 100);
			string mp3 = Path.Combine(dir, "in.mp3");
			File.WriteAllBytes(mp3, tag.Concat(frames).ToArray());

			SoundImporter importer = new SoundImporter(mp3, new AudioProperties());
			Assert.True(importer.IsLoaded);
			importer.Stream.UpdateData(8);
			byte[] d = importer.Stream.GetData();
			Assert.Equal(14, BitConverter.ToUInt16(d, 0) >> 6);
			int flags = d[8];
			Assert.Equal(2, flags >> 4);		// MP3
			Assert.Equal(2, (flags >> 2) & 3);	// 22 kHz
			Assert.Equal(1, (flags >> 1) & 1);	// 16 bit
			Assert.Equal(1, flags & 1);			// stereo
			uint samples = BitConverter.ToUInt32(d, 9);
			Assert.InRange(samples, 22050u, 22050u + 4 * 576);
			Assert.Equal(0u, samples % 576);
			// SeekSamples 0, then every frame from the first real one on.
			Assert.Equal(new byte[] { 0, 0 }.Concat(frames), d.Skip(13));
		}

		[Fact]
		public void ConvertSoundEncodesWaveWithRequestedRateBitrateAndMode()
		{
			string wav = Wave(44100, 2, 44100);
			string mp3 = Path.Combine(dir, "out.mp3");
			AudioProperties format = new AudioProperties
			{
				InputQuality = false,
				Frequency = (uint)OutputAudioFrequency.Hz22050,
				Bitrate = (uint)OutputAudioBitrate.Kb32,
				Type = (uint)OutputAudioType.Mono
			};
			// As ShapeConverter does: the converter lies in the program's folder.
			SoundPlayer encoder = new SoundPlayer(Path.GetDirectoryName(typeof(SoundPlayer).Assembly.Location));
			bool started = false;
			TestPaths.CloseWindowsDuring(() => started = encoder.ConvertSound(wav, mp3, true, format));
			Assert.True(started);

			Mp3Reader reader = new Mp3Reader();
			Assert.True(reader.Open(mp3));
			Assert.Equal(22050, reader.SampleRate());
			Assert.Equal(32, reader.AverageBitrate());
			Assert.Equal(1, reader.ChannelCount());
			reader.Close();
		}

		/// <summary>A 16-bit PCM WAV file of a 440 Hz tone.</summary>
		string Wave(int rate, int channels, int samples)
		{
			string path = Path.Combine(dir, "tone " + rate + ".wav");
			using (BinaryWriter w = new BinaryWriter(File.Create(path)))
			{
				int bytes = samples * channels * 2;
				w.Write(0x46464952); w.Write(36 + bytes); w.Write(0x45564157);
				w.Write(0x20746D66); w.Write(16); w.Write((short)1); w.Write((short)channels);
				w.Write(rate); w.Write(rate * channels * 2); w.Write((short)(channels * 2)); w.Write((short)16);
				w.Write(0x61746164); w.Write(bytes);
				for (int i = 0; i < samples; i++)
					for (int c = 0; c < channels; c++)
						w.Write((short)(8000 * Math.Sin(2 * Math.PI * 440 * i / rate)));
			}
			return path;
		}
	}
}
