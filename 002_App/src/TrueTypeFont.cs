using System.IO;
using System.Runtime.CompilerServices;
using App.Fonts.Tables;
using FontCmap;
using GlyphTables2;
using LocationTables;
using LookupTables;
using MetricsTables;

/// <summary>
/// A TrueType font read from its file: the table directory, the tables that outlines and metrics
/// need, and those that depend on each other (hmtx, loca, glyf need counts from hhea, maxp and
/// head) decoded together. Gives glyph indexes for characters, glyph outlines and advance widths, all in design
/// units.
/// </summary>
internal class TrueTypeFont
{
	private OffsetTable directory;
	private SubTable[] tables;
	private HeadTable head;
	private MaxpTable maxp;
	private HorizontalHeaderTable hhea;
	private MetricsTable hmtx;
	private LocationTable loca;
	private GlyphTable glyf;
	private CmapTable cmap;
	private RangeTableBase unicodeMap;
	private RangeTableBase symbolMap;

	[MethodImpl(MethodImplOptions.NoInlining)]
	private TrueTypeFont()
	{
	}

	/// <summary>
	/// Loads the font file at path. A file that is missing or cannot be read as a font gives null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static TrueTypeFont Load(string path)
	{
		try
		{
			using (FileStream stream = File.OpenRead(path))
			{
				return Read(new BinaryReader(stream), 0);
			}
		}
		catch (System.Exception)
		{
			return null;
		}
	}

	/// <summary>
	/// Reads the font whose table directory starts at offset; table offsets in the directory are
	/// counted from the start of the file, so one file can hold several fonts (a collection).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static TrueTypeFont Read(BinaryReader reader, long offset)
	{
		TrueTypeFont font = new TrueTypeFont();
		reader.BaseStream.Seek(offset, SeekOrigin.Begin);
		font.directory = new OffsetTable(reader);
		font.tables = new SubTable[font.directory.NumTables];
		for (int i = 0; i < font.tables.Length; i++)
		{
			font.tables[i] = CreateTable(font.directory.GetTableRecord(i), reader);
		}
		font.head = font.GetTable(0x68656164) as HeadTable;
		font.maxp = font.GetTable(0x6D617870) as MaxpTable;
		font.hhea = font.GetTable(0x68686561) as HorizontalHeaderTable;
		font.hmtx = font.GetTable(0x686D7478) as MetricsTable;
		font.loca = font.GetTable(0x6C6F6361) as LocationTable;
		font.glyf = font.GetTable(0x676C7966) as GlyphTable;
		font.cmap = font.GetTable(0x636D6170) as CmapTable;
		if (font.IsValid())
		{
			int glyphCount = font.maxp.NumGlyphs;
			font.hmtx.Decode(font.hhea.NumberOfHMetrics, glyphCount - font.hhea.NumberOfHMetrics);
			font.loca.Decode(glyphCount, font.head.IndexToLocFormat == 0);
			font.glyf.Decode(glyphCount, font.loca);
			// Windows Unicode (3, 1) first, else a Unicode-platform map (0, 3 for the BMP; 0, 0 to
			// 0, 2 for older versions). Symbol fonts carry a Windows symbol map (3, 0).
			font.unicodeMap = font.cmap.FindSubtable(3, 1);
			for (short encoding = 3; font.unicodeMap == null && encoding >= 0; encoding--)
			{
				font.unicodeMap = font.cmap.FindSubtable(0, encoding);
			}
			font.symbolMap = font.cmap.FindSubtable(3, 0);
		}
		return font;
	}

	/// <summary>
	/// Reads the table a directory entry points to, for the tags of the tables used here; other
	/// tables give null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static SubTable CreateTable(TableDirectoryEntry entry, BinaryReader reader)
	{
		switch (entry.Tag)
		{
		case 0x636D6170: // "cmap"
			return new CmapTable(entry, reader);
		case 0x676C7966: // "glyf"
			return new GlyphTable(entry, reader);
		case 0x68656164: // "head"
			return new HeadTable(entry, reader);
		case 0x68686561: // "hhea"
			return new HorizontalHeaderTable(entry, reader);
		case 0x686D7478: // "hmtx"
			return new MetricsTable(entry, reader);
		case 0x6C6F6361: // "loca"
			return new LocationTable(entry, reader);
		case 0x6D617870: // "maxp"
			return new MaxpTable(entry, reader);
		}
		return null;
	}

	/// <summary>
	/// The table with the given tag, or null when the font has none (or it is of a kind that is
	/// not read).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private SubTable GetTable(int type)
	{
		for (int i = 0; i < tables.Length; i++)
		{
			if (tables[i] != null && tables[i].Type == type)
			{
				return tables[i];
			}
		}
		return null;
	}

	/// <summary>
	/// True when the font has every table needed for outlines and metrics: head, maxp, hhea,
	/// hmtx, loca, glyf and cmap.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal bool IsValid()
	{
		return head != null && maxp != null && hhea != null && hmtx != null && loca != null && glyf != null && cmap != null;
	}

	/// <summary>
	/// Typographic ascent from hhea, in design units.
	/// </summary>
	internal short Ascent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return hhea != null ? hhea.Ascender : (short)0;
		}
	}

	/// <summary>
	/// Typographic descent from hhea, in design units; negative below the baseline.
	/// </summary>
	internal short Descent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return hhea != null ? hhea.Descender : (short)0;
		}
	}

	/// <summary>
	/// True for a symbol font: one with a Windows symbol map and no Unicode map.
	/// </summary>
	internal bool IsSymbolFont
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return unicodeMap == null && symbolMap != null;
		}
	}

	/// <summary>
	/// The glyph index of a character, 0 when the font has none. With symbol false the Unicode
	/// map is used; with symbol true the symbol map, where a symbol font keeps its characters at
	/// 0xF000 plus the character code.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetGlyphIndex(char c, bool symbol)
	{
		if (!symbol)
		{
			return unicodeMap != null ? unicodeMap.Lookup(c) : 0;
		}
		if (symbolMap == null)
		{
			return 0;
		}
		int index = symbolMap.Lookup(c);
		if (index == 0 && c < 0x100)
		{
			index = symbolMap.Lookup(0xF000 + c);
		}
		return index;
	}

	/// <summary>
	/// The outline of a glyph with its advance width, or null for a glyph without outline (a
	/// space) or an index the font does not have.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Glyph GetGlyph(int index)
	{
		Glyphs.Glyph description = glyf != null ? glyf.GetGlyph(index) : null;
		if (description == null)
		{
			return null;
		}
		return new Glyph(description, hmtx.GetAdvanceWidth(index));
	}

	/// <summary>
	/// The advance width of a glyph from hmtx, in design units.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetAdvanceWidth(int index)
	{
		return hmtx != null ? hmtx.GetAdvanceWidth(index) : 0;
	}
}
