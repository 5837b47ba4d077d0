using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using NorvoLix.Converters;
using ShapeModel;
using Xunit;

namespace NorvoLix.Tests
{
	// Inside the namespace, so that Shapes and Presentation name the interop types, not namespaces.
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>Pieces of the conversion pipeline: the package reader, the master's footer texts, bullet labels, the movie's font tag.</summary>
	public class PipelineTests
	{
		[Fact]
		public void PackageReaderGivesEachEntryAndItsBytes()
		{
			string path = Path.GetTempFileName();
			byte[] slide = Encoding.UTF8.GetBytes(new string('x', 5000) + "<p:sld/>");
			using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			{
				zip.CreateEntry("ppt/");
				using (Stream s = zip.CreateEntry("ppt/slides/slide1.xml", CompressionLevel.Optimal).Open())
					s.Write(slide, 0, slide.Length);
				using (Stream s = zip.CreateEntry("[Content_Types].xml", CompressionLevel.NoCompression).Open())
					s.Write(new byte[] { 1, 2, 3 }, 0, 3);
			}

			PackageReader reader = new PackageReader(File.OpenRead(path));
			Assert.Equal(0, reader.Read(new byte[10], 0, 10));
			var names = new List<string>();
			var contents = new List<byte[]>();
			PackageEntry entry;
			while ((entry = reader.GetNextEntry()) != null)
			{
				names.Add(entry.GetEntryName());
				var bytes = new MemoryStream();
				byte[] buffer = new byte[1000];
				int read;
				while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
					bytes.Write(buffer, 0, read);
				contents.Add(bytes.ToArray());
			}
			reader.Close();
			File.Delete(path);

			Assert.Equal(new[] { "ppt/", "ppt/slides/slide1.xml", "[Content_Types].xml" }, names);
			Assert.Empty(contents[0]);
			Assert.Equal(slide, contents[1]);
			Assert.Equal(new byte[] { 1, 2, 3 }, contents[2]);
		}

		[Fact]
		public void MasterPlaceholdersGiveEachSlideItsDateFooterAndNumber()
		{
			string shownDate = new DateTime(2020, 1, 2).ToShortDateString();
			Shape date = Placeholder("Date Placeholder 3", shownDate), number = Placeholder("Slide Number Placeholder 5", "<#>"),
				footer = Placeholder("Footer Placeholder 4", "Acme");
			Master master = Fake.Of<Master>("Shapes", Fake.Of<Shapes>("GetEnumerator", new[] {
				Placeholder("Title Placeholder 1", "Title"), date, footer, number,
				Fake.Of<Shape>("Type", MsoShapeType.msoPicture, "Name", "Date Placeholder 9") }));
			string dateText = null, numberText = null, footerText = null;
			Shape dateShape = null, numberShape = null, footerShape = null;
			SlideMasterHelper.ReadMasterPlaceholders(master, ref dateText, ref numberText, ref footerText, ref dateShape, ref numberShape, ref footerShape);
			Assert.Equal(new[] { shownDate, "<#>", "Acme" }, new[] { dateText, numberText, footerText });
			Assert.Same(date, dateShape);
			Assert.Same(number, numberShape);
			Assert.Same(footer, footerShape);

			// The first slide has its own footer; slide numbers count from 6.
			Slide first = Fake.Of<Slide>("SlideNumber", 6, "Shapes", Fake.Of<Shapes>("GetEnumerator", new[] { Placeholder("Footer Placeholder 2", "Own footer") }));
			Slide second = Fake.Of<Slide>("SlideNumber", 7, "Shapes", Fake.Of<Shapes>("GetEnumerator", new Shape[0]));
			Slide[] slides = { first, second };
			Presentation presentation = Fake.Of<Presentation>("Slides", Fake.Of<Slides>("GetEnumerator", slides,
				"Item", (Func<object[], object>)(args => slides[(int)args[0] - 1])));
			DateTime start = new DateTime(2024, 5, 6, 14, 30, 0);
			Assert.Equal(new[] { start.ToShortDateString(), start.ToShortDateString() }, SlideMasterHelper.CollectSlideLinkNames(presentation, dateText, start));
			Assert.Equal(new[] { "Fixed", "Fixed" }, SlideMasterHelper.CollectSlideLinkNames(presentation, "Fixed", start));
			Assert.Equal(new[] { "Own footer", "Acme" }, SlideMasterHelper.CollectSlideNoteNames(presentation, footerText));
			Assert.Equal(7, new SlideMasterHelper(presentation.Slides).Format(2));
		}

		static Shape Placeholder(string name, string text)
		{
			TextRange range = Fake.Of<TextRange>("Text", text);
			return Fake.Of<Shape>("Type", MsoShapeType.msoPlaceholder, "Name", name, "HasTextFrame", MsoTriState.msoTrue,
				"TextFrame", Fake.Of<TextFrame>("TextRange", range));
		}

		[Theory]
		[InlineData(PpNumberedBulletStyle.ppBulletRomanLCPeriod, 4, "iv.")]
		[InlineData(PpNumberedBulletStyle.ppBulletRomanUCPeriod, 49, "XLIX.")]
		[InlineData(PpNumberedBulletStyle.ppBulletRomanUCPeriod, 1994, "MCMXCIV.")]
		[InlineData(PpNumberedBulletStyle.ppBulletArabicPlain, 3, "3.")]
		public void NumberedBulletLabel(PpNumberedBulletStyle style, int number, string label)
		{
			BulletFormat bullet = Fake.Of<BulletFormat>("Style", style, "Number", number);
			Assert.Equal(label, BulletFormatting.BulletTextHelper.FormatBulletLabel(Fake.Of<ParagraphFormat>("Bullet", bullet)));
		}

		[Fact]
		public void FontTagHoldsTheGlyphsCodesAndAdvancesOfTwoCharacters()
		{
			// Arial of the Windows stand-in: Liberation Sans.
			TrueTypeFont font = TrueTypeFont.Load(Path.Combine(TestPaths.Windir, "Fonts", "arial.ttf"));
			bk.FontEntry entry = new bk.FontEntry { CharacterId = 7 };
			entry.SetName("Liberation Sans");
			entry.SetBold(true);
			entry.SetCodePage(1200);
			entry.auv(JK32M2ZkqloGi1BSBKN.SpriteState.Latin);
			int recordsOfA = 0;
			foreach (char c in "Ai")
			{
				int index = font.GetGlyphIndex(c, false);
				List<GlyphRecord> records = Outline(font.GetGlyph(index));
				if (c == 'A')
					recordsOfA = records.Count;
				entry.GetGlyphTable().Add(c, records);
				entry.GetAdvanceTable().Add((short)(font.GetAdvanceWidth(index) / 2));
				entry.GetBoundsTable().Add(new vcuaMGUgnJaZHa49hVZ.NodeComparer());
			}
			entry.UpdateData(8);
			byte[] tag = entry.GetData();

			// Long header (code 48), id, flags HasLayout|WideCodes|Bold, LANGCODE Latin, name.
			Assert.Equal((48 << 6) | 0x3F, tag[0] | tag[1] << 8);
			Assert.Equal(tag.Length - 6, System.BitConverter.ToInt32(tag, 2));
			Assert.Equal(7, tag[6] | tag[7] << 8);
			Assert.Equal(0x80 | 0x04 | 0x01, tag[8]);
			Assert.Equal(1, tag[9]);
			Assert.Equal("Liberation Sans", Encoding.UTF8.GetString(tag, 11, tag[10]));
			int table = 11 + tag[10] + 2;
			Assert.Equal(2, tag[table - 2]);
			CheckOffsets(tag, table, 2, false, "Ai");

			bk.FontEntry read = new bk.FontEntry();
			read.ReadData(8, new BitIO.BinaryDataReader(new MemoryStream(tag), 8));
			Assert.Equal(7, read.CharacterId);
			Assert.Equal("Liberation Sans", read.GetName());
			Assert.True(read.IsBold());
			Assert.False(read.IsItalic());
			Assert.Equal(2, read.GetGlyphTable().Count);
			Assert.Equal('A', read.GetGlyphTable().GetCode(0));
			Assert.Equal('i', read.GetGlyphTable().GetCode(1));
			// The end record is added when written.
			Assert.Equal(recordsOfA + 1, read.GetGlyphTable().GetShape(0).Count);
			Assert.Equal(new short[] { 683, 227 }, read.GetAdvanceTable());
			Assert.Equal(2, read.GetBoundsTable().Count);
		}

		[Fact]
		public void FontTagTakesWideOffsetsPastSixtyFourKilobytes()
		{
			bk.FontEntry entry = new bk.FontEntry();
			entry.SetName("Big");
			var records = new List<GlyphRecord> { new ah.MoveRecord(0, 0, 1) };
			for (int i = 0; i < 40000; i++)
				records.Add(new dn.LineEdgeRecord(i % 2 == 0 ? 100 : -100, 1));
			entry.GetGlyphTable().Add('a', records);
			entry.GetGlyphTable().Add('b', new GlyphRecord[] { new ah.MoveRecord(5, 5, 1), new dn.LineEdgeRecord(10, 0) });
			entry.UpdateData(8);
			byte[] tag = entry.GetData();

			// No advances and no layout: flags WideOffsets|WideCodes.
			Assert.Equal(0x08 | 0x04, tag[8]);
			CheckOffsets(tag, 11 + 3 + 2, 2, true, "ab");
			bk.FontEntry read = new bk.FontEntry();
			read.ReadData(8, new BitIO.BinaryDataReader(new MemoryStream(tag), 8));
			Assert.Equal(40002, read.GetGlyphTable().GetShape(0).Count);
			Assert.Equal('b', read.GetGlyphTable().GetCode(1));
		}

		/// <summary>The offset table counts from its own start; the code table offset points at the codes.</summary>
		static void CheckOffsets(byte[] tag, int table, int count, bool wide, string codes)
		{
			int size = wide ? 4 : 2;
			int[] offsets = new int[count + 1];
			for (int i = 0; i <= count; i++)
				offsets[i] = wide ? System.BitConverter.ToInt32(tag, table + i * size) : tag[table + i * size] | tag[table + i * size + 1] << 8;
			Assert.Equal((count + 1) * size, offsets[0]);
			for (int i = 0; i < count; i++)
			{
				// Each outline starts with NumFillBits 1, NumLineBits 0.
				Assert.Equal(0x10, tag[table + offsets[i]]);
				Assert.True(offsets[i + 1] > offsets[i]);
			}
			for (int i = 0; i < count; i++)
				Assert.Equal(codes[i], (char)(tag[table + offsets[count] + 2 * i] | tag[table + offsets[count] + 2 * i + 1] << 8));
		}

		/// <summary>The glyph's contours as straight edges through its points, halved to the 1024 em and turned downward.</summary>
		static List<GlyphRecord> Outline(Glyph glyph)
		{
			var records = new List<GlyphRecord>();
			int startX = 0, startY = 0, x = 0, y = 0;
			bool open = false;
			for (int i = 0; i < glyph.PointCount - 2; i++)
			{
				Descriptors.EntryDescriptor p = glyph.GetPoint(i);
				int px = p.Size / 2, py = -p.Offset / 2;
				if (!open)
				{
					records.Add(new ah.MoveRecord(px, py, 1));
					startX = px;
					startY = py;
					open = true;
				}
				else
					records.Add(new dn.LineEdgeRecord(px - x, py - y));
				x = px;
				y = py;
				if (p.IsCompressed)
				{
					records.Add(new dn.LineEdgeRecord(startX - x, startY - y));
					open = false;
				}
			}
			return records;
		}
	}
}
