using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// The font header ('head'). Only the format of the glyph location table is kept.
/// </summary>
internal class HeadTable : SubTable
{
	private short indexToLocFormat;

	public virtual int Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// 'head'
			return 0x68656164;
		}
	}

	/// <summary>
	/// 0 when the loca table holds 16-bit offsets (halved), 1 when it holds 32-bit offsets.
	/// </summary>
	internal virtual short IndexToLocFormat
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return indexToLocFormat;
		}
	}

	/// <summary>
	/// Reads the fixed 54-byte header, big-endian.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal HeadTable(TableDirectoryEntry entry, BinaryReader reader)
	{
		reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
		// Skips version, fontRevision, checkSumAdjustment, magicNumber (4 bytes each), flags,
		// unitsPerEm (2 bytes each), created, modified (8 bytes each), xMin, yMin, xMax, yMax,
		// macStyle, lowestRecPPEM and fontDirectionHint (2 bytes each): 50 bytes in all.
		reader.ReadBytes(50);
		indexToLocFormat = BigEndianReader.ReadInt16(reader);
	}
}
