using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// One subtable of the 'kern' table. The format sits in the high byte of the coverage word;
/// format 0 (an ordered list of glyph pairs) is read, other formats give null.
/// </summary>
internal abstract class KernSubtable
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected KernSubtable()
	{
	}

	/// <summary>
	/// Reads the subtable header (version, length, coverage) at the reader's position and the
	/// body of a format 0 subtable. The reader is left at the end of the subtable whatever its
	/// format, so the next subtable can follow.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static KernSubtable Create(BinaryReader reader)
	{
		long start = reader.BaseStream.Position;
		BigEndianReader.ReadUInt16(reader);
		int length = BigEndianReader.ReadUInt16(reader);
		int coverage = BigEndianReader.ReadUInt16(reader);
		if ((coverage >> 8) == 0)
		{
			// The pairs end the subtable. Its 16-bit length can overflow for long pair lists, so
			// the reader is left where the pairs end instead.
			return new KernSubtableFormat0(reader);
		}
		reader.BaseStream.Seek(start + length, SeekOrigin.Begin);
		return null;
	}
}

/// <summary>
/// Kerning format 0: pairs of left and right glyph with the adjustment in design units.
/// </summary>
internal class KernSubtableFormat0 : KernSubtable
{
	private int[] left;
	private int[] right;
	private short[] values;

	/// <summary>
	/// Reads nPairs, the three binary-search fields, then six bytes per pair.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal KernSubtableFormat0(BinaryReader reader)
	{
		int count = BigEndianReader.ReadUInt16(reader);
		// searchRange, entrySelector, rangeShift
		reader.ReadBytes(6);
		left = new int[count];
		right = new int[count];
		values = new short[count];
		for (int i = 0; i < count; i++)
		{
			left[i] = BigEndianReader.ReadUInt16(reader);
			right[i] = BigEndianReader.ReadUInt16(reader);
			values[i] = BigEndianReader.ReadInt16(reader);
		}
	}
}
