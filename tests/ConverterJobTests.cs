using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using BitIO;
using NorvoLix.Converters;
using r;
using vcuaMGUgnJaZHa49hVZ;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>
	/// Jobs 3 and 4: the fixture deck converted by FenviTecConverter set up as the main window sets it
	/// up (its default options), to SWF, to EXE and to one SWF per slide. Runs as Demo.
	/// </summary>
	public class ConverterJobTests
	{
		const string TrialLink = "http://www.slideconverter.example";

		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ConverterJobTests()
		{
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			Directory.CreateDirectory(dir);
		}

		/// <summary>The converter as ConvertSwfButton_Click fills it with the window's default settings.</summary>
		FenviTecConverter Converter()
		{
			FenviTecConverter converter = new FenviTecConverter(string.Empty);
			converter.PresentationPath = PptxFixture.Write(Path.Combine(dir, "deck.pptx"));
			converter.OutputDirectory = dir;
			converter.SlideToSlideMode = false;
			converter.ConvertSlideAnimation = true;
			converter.ConvertSlideTransitions = true;
			converter.ConvertToExe = false;
			converter.EffectOnClick = true;
			converter.IsAnimationAutomated = false;
			converter.GenerateXml = true;
			converter.DefaultAnimationDelay = 1;
			converter.FileToWriteTo = Path.Combine(dir, "deck.swf");
			converter.EmbedFont = true;
			converter.ImageQuality = 1;
			converter.ZippedOut = false;
			converter.ScaleX = 100;
			converter.ScaleY = 100;
			converter.AudioProperties.ConvertAudio = true;
			return converter;
		}

		/// <summary>Frame size (twips), rate, frame count and the tag codes of an uncompressed SWF.</summary>
		static List<int> Read(byte[] swf, out NodeComparer size, out int rate, out int frames)
		{
			return Read(swf, out size, out rate, out frames, new List<long>());
		}

		/// <summary>As above, with the offset of each tag in the file.</summary>
		static List<int> Read(byte[] swf, out NodeComparer size, out int rate, out int frames, List<long> offsets)
		{
			Assert.Equal("FWS", Encoding.ASCII.GetString(swf, 0, 3));
			Assert.Equal(swf.Length, BitConverter.ToInt32(swf, 4));
			BinaryDataReader reader = new BinaryDataReader(new MemoryStream(swf, 8, swf.Length - 8));
			size = new NodeComparer();
			size.Ip7cwIMdi(reader);
			rate = reader.ReadUInt16();
			frames = reader.ReadUInt16();
			List<int> codes = new List<int>();
			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				offsets.Add(8 + reader.BaseStream.Position);
				TagWriter header = new TagWriter();
				header.rM8Nd2UCf(reader);
				codes.Add(header.GetTagCode());
				reader.BaseStream.Position += header.UNrxDuQFX();
			}
			return codes;
		}

		[Fact]
		public void SwfFollowsTheDeckAndCarriesTheTrialLogo()
		{
			FenviTecConverter converter = Converter();
			bool done = false;
			converter.RenderDone += () => done = true;
			converter.Convert(converter.FileToWriteTo);
			Assert.True(done);

			byte[] swf = File.ReadAllBytes(converter.FileToWriteTo);
			List<long> offsets = new List<long>();
			List<int> tags = Read(swf, out NodeComparer size, out int rate, out int frames, offsets);
			// 720 × 540 points at 100 % are 14400 × 10800 twips; 25 frames a second (8.8 fixed).
			Assert.Equal(new[] { 0, 0, 14400, 10800 }, new[] { size.GetLeft(), size.GetTop(), size.GetRight(), size.GetBottom() });
			Assert.Equal(25 * 256, rate);
			Assert.Equal(frames, tags.FindAll(t => t == 1).Count);
			Assert.Equal(0, tags[tags.Count - 1]);
			// The master frame, then slide 1 (its frame and its fade's frames); slide 2 starts with
			// its medium wipe (four fifths of a second) and ends on its own frame.
			int[] slides = converter.SlideFrameIndexes;
			Assert.Equal(2, slides.Length);
			Assert.Equal(1, slides[0]);
			Assert.True(slides[1] > 2);
			Assert.Equal(slides[1] + 20 + 1, frames);
			// Fonts come before the first frame; the slides hold pictures, text fields and placements.
			int firstFrame = tags.IndexOf(1);
			Assert.Contains(48, tags.GetRange(0, firstFrame));
			foreach (int code in new[] { 36, 32, 37, 26, 34, 12 })
				Assert.Contains(code, tags);
			// The first font (the titles' Arial) holds the glyphs of the titles' letters, each
			// outline opening with a record that selects fill style 0 = 1 and does not move.
			bk.FontEntry font = new bk.FontEntry();
			font.ReadData(swf[3], new BinaryDataReader(new MemoryStream(swf, (int)offsets[tags.IndexOf(48)], swf.Length - (int)offsets[tags.IndexOf(48)]), swf[3]));
			StringBuilder codes = new StringBuilder();
			for (int i = 0; i < font.GetGlyphTable().Count; i++)
			{
				codes.Append(font.GetGlyphTable().GetCode(i));
				StringWriter opening = new StringWriter();
				using (XmlWriter writer = XmlWriter.Create(opening, new XmlWriterSettings { OmitXmlDeclaration = true }))
					font.GetGlyphTable().GetShape(i).GetItem(0).Serialize(writer);
				Assert.Equal("<StyleChangeRecord Flags=\"2\" FillStyle0=\"1\" />", opening.ToString());
			}
			foreach (char c in "HeloScnd")
				Assert.Contains(c.ToString(), codes.ToString());
			// Demo: the trial logo links to the product page from the master frame.
			int link = Encoding.ASCII.GetString(swf).IndexOf(TrialLink, StringComparison.Ordinal);
			Assert.True(link > 0 && link < swf.Length);

			XmlDocument xml = new XmlDocument();
			xml.Load(Path.Combine(dir, "deck.xml"));
			Assert.Equal("2", xml.SelectSingleNode("/Slides/SlidesCount").InnerText);
			XmlElement fade = (XmlElement)xml.SelectSingleNode("/Slides/Slide1/Animations/Effect");
			Assert.Equal("msoAnimEffectFade", fade.InnerText);
			Assert.True(int.Parse(fade.GetAttribute("frameNumber")) > slides[0]);
			Assert.Equal("ppEffectWipeRight", xml.SelectSingleNode("/Slides/Slide2/Transitions/Transition").InnerText);
		}

		[Fact]
		public void FirstSlideShowsItsBackgroundBitmapUnderItsShapes()
		{
			FenviTecConverter converter = Converter();
			converter.Convert(converter.FileToWriteTo);

			byte[] swf = File.ReadAllBytes(converter.FileToWriteTo);
			List<long> offsets = new List<long>();
			List<int> tags = Read(swf, out NodeComparer size, out int rate, out int frames, offsets);
			// The tags of slide 1's frames, and the depth of each placement among them.
			int[] slides = converter.SlideFrameIndexes;
			List<int> codes = new List<int>(), depths = new List<int>();
			for (int i = 0, frame = 0; frame < slides[1]; frame += tags[i] == 1 ? 1 : 0, i++)
			{
				if (frame < slides[0])
					continue;
				codes.Add(tags[i]);
				// PlaceObject2: after the tag header (2 bytes, 6 when long) come its flags, then the depth.
				if (tags[i] == 26)
					depths.Add(BitConverter.ToUInt16(swf, (int)offsets[i] + ((swf[offsets[i]] & 0x3F) == 0x3F ? 7 : 3)));
			}
			// Its first frame defines a bitmap (DefineBitsLossless2) and places it first, at a depth of
			// the background range (501 up to the pictures' 1000), under all the slide's other placements.
			Assert.True(codes.IndexOf(36) >= 0 && codes.IndexOf(36) < codes.IndexOf(26) && codes.IndexOf(26) < codes.IndexOf(1));
			Assert.InRange(depths[0], 501, 999);
			Assert.All(depths.GetRange(1, depths.Count - 1), depth => Assert.True(depth > depths[0]));
		}

		[Fact]
		public void ExeIsThePlayerFollowedByTheSwfAndTheTrailer()
		{
			FenviTecConverter converter = Converter();
			converter.ConvertToExe = true;
			converter.GenerateXml = false;
			converter.Convert(converter.FileToWriteTo);

			Assert.False(File.Exists(converter.FileToWriteTo));
			byte[] exe = File.ReadAllBytes(Path.Combine(dir, "deck.exe"));
			byte[] player = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(FenviTecConverter).Assembly.Location), "FlashPlayer.exe"));
			Assert.Equal(player, new List<byte>(exe).GetRange(0, player.Length).ToArray());
			Assert.Equal(0xFA123456u, BitConverter.ToUInt32(exe, exe.Length - 8));
			int length = BitConverter.ToInt32(exe, exe.Length - 4);
			Assert.Equal(player.Length + length + 8, exe.Length);
			byte[] swf = new List<byte>(exe).GetRange(player.Length, length).ToArray();
			Read(swf, out NodeComparer size, out int rate, out int frames);
			Assert.Equal(converter.SlideFrameIndexes[1] + 21, frames);
		}

		[Fact]
		public void SeparateSlidesGiveOneSwfPerSlide()
		{
			FenviTecConverter converter = Converter();
			converter.SeparateSlides = true;
			converter.GenerateXml = false;
			converter.Convert(converter.FileToWriteTo);

			Assert.False(File.Exists(converter.FileToWriteTo));
			for (int slide = 1; slide <= 2; slide++)
			{
				List<int> tags = Read(File.ReadAllBytes(Path.Combine(dir, "Slide" + slide + ".swf")), out NodeComparer size, out int rate, out int frames);
				// Each movie has its master frame and starts its slide at frame 1.
				Assert.True(frames >= 2);
				Assert.Contains(37, tags);
			}
		}
	}
}
