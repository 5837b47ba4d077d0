using System;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>TrueType reading (cmap, glyf, hmtx, name) and right-to-left text, on Debian's Liberation Sans; the font lookup through the Windows stand-in.</summary>
	public class FontTests
	{
		const string Liberation = "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf";

		[Fact]
		public void ReadsCharacterMapOutlineAndAdvance()
		{
			TrueTypeFont font = TrueTypeFont.Load(Liberation);
			Assert.True(font.IsValid());
			int a = font.GetGlyphIndex('A', false);
			Assert.Equal(36, a);
			Assert.Equal(1366, font.GetAdvanceWidth(a));
			Assert.Equal(0, font.GetGlyphIndex('\u4E2D', false));
			Assert.Equal(0, font.GetGlyphIndex('A', true));

			// 'A': two contours (points 0-7 and 8-20) plus the origin and advance points.
			Glyph glyph = font.GetGlyph(a);
			Assert.Equal(2, glyph.countourCount);
			Assert.Equal(23, glyph.PointCount);
			Assert.Equal(new object[] { 1167, 0, true, false }, Point(glyph, 0));
			Assert.Equal(new object[] { 1362, 0, true, true }, Point(glyph, 7));
			Assert.Equal(new object[] { 752, 1066, false, false }, Point(glyph, 9));
			Assert.Equal(new object[] { 949, 561, true, true }, Point(glyph, 20));
			Assert.Equal(new object[] { 1366, 0, true, true }, Point(glyph, 22));
			Assert.Null(font.GetGlyph(font.GetGlyphIndex(' ', false)));
		}

		[Fact]
		public void CompositeGlyphJoinsItsMovedComponents()
		{
			TrueTypeFont font = TrueTypeFont.Load(Liberation);
			// 'é' is 'e' (glyph 72) at 0,0 and the acute (glyph 116) moved 368 units right.
			Glyph e = font.GetGlyph(72), acute = font.GetGlyph(116);
			Glyph composite = font.GetGlyph(font.GetGlyphIndex('\u00E9', false));
			int ePoints = e.PointCount - 2;
			Assert.Equal(ePoints + acute.PointCount, composite.PointCount);
			Assert.Equal(e.countourCount + acute.countourCount, composite.countourCount);
			Assert.Equal(Point(e, ePoints - 1), Point(composite, ePoints - 1));
			object[] moved = Point(acute, 0);
			moved[0] = (int)moved[0] + 368;
			Assert.Equal(moved, Point(composite, ePoints));
		}

		[Fact]
		public void MissingFileGivesNoFont()
		{
			Assert.Null(TrueTypeFont.Load("/nonexistent/arial.ttf"));
		}

		[Fact]
		public void FontThatIsNotInstalledFallsBackToArial()
		{
			// The fonts and the registry's font list of the Windows stand-in.
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			FontHelper helper = new FontHelper(new Font("Arial", 12), true, "No Such Font");
			Assert.Equal("Arial", helper.FontName);
			TrueTypeFont font = helper.LoadedFont;
			Assert.True(font.IsValid());
			Assert.NotNull(font.GetGlyph(font.GetGlyphIndex('A', false)));
			// The regular face (arial.ttf), not another entry whose name contains "Arial".
			Assert.Equal(1366, font.GetAdvanceWidth(font.GetGlyphIndex('A', false)));

			// A helper built from a font file keeps that file's font for its metrics.
			Assert.Equal((short)(TrueTypeFont.Load(Liberation).Ascent / 2), new FontHelper(Liberation).Ascent);

			// On a machine without the fallback font (ARIALUNI.TTF), a character Arial lacks draws no outline.
			System.Reflection.FieldInfo fallback = typeof(FontHelper).GetField("fallbackFont", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
			object installed = fallback.GetValue(null);
			fallback.SetValue(null, null);
			try { Assert.NotNull(helper.GetGlyphShape('\u4E2D')); }
			finally { fallback.SetValue(null, installed); }
		}

		[Fact]
		public void NameRecordReadsWindowsNamesAsUtf16()
		{
			// One platform-3 record (name id 1, 8 bytes at offset 0) and its storage: "Ärg!" big-endian.
			MemoryStream data = new MemoryStream();
			data.Write(new byte[] { 0, 3, 0, 1, 4, 9, 0, 1, 0, 8, 0, 0 }, 0, 12);
			byte[] name = Encoding.BigEndianUnicode.GetBytes("\u00C4rg!");
			data.Write(name, 0, name.Length);
			BinaryReader reader = new BinaryReader(new MemoryStream(data.ToArray()));
			FontNameTable.NameRecord record = new FontNameTable.NameRecord(reader);
			record.ReadRecordString(reader, 12);
			Assert.Equal("\u00C4rg!", record.RecordString);
		}

		[Fact]
		public void ArabicIsShapedAndPutInVisualOrder()
		{
			// seen lam alef meem: seen initial, lam-alef final ligature, meem isolated; then reversed.
			Assert.Equal("\uFEE1\uFEFC\uFEB3", ComplexScriptHelper.ConvertRightToLeft("\u0633\u0644\u0627\u0645"));
			// Brackets around right-to-left text are mirrored, Latin and number runs keep their order,
			// an escaped entity stays whole, and a mark stays after its letter.
			Assert.Equal("abc 12 &amp; (\uFEE1\uFEFC\uFEB3) \uFE90\uFE91\u064E",
				ComplexScriptHelper.ConvertRightToLeft("\u0628\u064E\u0628 (\u0633\u0644\u0627\u0645) &amp; abc 12"));
			// A zero width non-joiner keeps the letters on either side of it apart.
			Assert.Equal("\uFE8F\u200C\uFE8F", ComplexScriptHelper.ConvertRightToLeft("\u0628\u200C\u0628"));
		}

		static object[] Point(Glyph glyph, int index)
		{
			Descriptors.EntryDescriptor p = glyph.GetPoint(index);
			return new object[] { p.Size, p.Offset, p.IsEnabled, p.IsCompressed };
		}
	}
}
