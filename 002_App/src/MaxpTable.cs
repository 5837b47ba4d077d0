using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// The maximum profile ('maxp'): the number of glyphs in the font, which sizes the loca, glyf and
/// hmtx tables.
/// </summary>
internal class MaxpTable : SubTable
{
	private int numGlyphs;

	public virtual int Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// 'maxp'
			return 0x6D617870;
		}
	}

	internal virtual int NumGlyphs
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return numGlyphs;
		}
	}

	/// <summary>
	/// Reads the version (32-bit) and the glyph count (unsigned 16-bit). The rest of the table
	/// holds limits for the TrueType interpreter, which nothing here runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal MaxpTable(TableDirectoryEntry entry, BinaryReader reader)
	{
		reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
		BigEndianReader.ReadInt32(reader);
		numGlyphs = BigEndianReader.ReadUInt16(reader);
	}
}
