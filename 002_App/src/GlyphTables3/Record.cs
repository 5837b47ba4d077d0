/*
 * Reads a big-endian run of 16-bit values (a first value, a count, then count-1 more), and
 * GetEntry(0) returns the first value while GetEntry(i) returns values[i-1].
 */
using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

namespace GlyphTables3
{
	internal class Record
	{
		internal virtual int GlyphCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.glyphCount;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Record(BinaryReader reader)
		{
			this.firstValue = BigEndianReader.ReadUInt16(reader);
			this.glyphCount = BigEndianReader.ReadUInt16(reader);
			// The count includes the first value, so only glyphCount-1 follow it; glyphCount must
			// be at least 1 for this array size.
			this.values = new int[this.glyphCount - 1];
			for (int i = 0; i < this.glyphCount - 1; i++)
			{
				this.values[i] = BigEndianReader.ReadUInt16(reader);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual int GetEntry(int index)
		{
			if (index != 0)
			{
				return this.values[index - 1];
			}
			return this.firstValue;
		}

		private int firstValue;

		private int glyphCount;

		private int[] values;
	}
}
