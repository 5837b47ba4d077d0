using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

namespace LookupTables
{
	/// <summary>
	/// cmap format 4: the codes of the Basic Multilingual Plane in segments of consecutive codes.
	/// Each segment maps either by adding a delta to the code, or through the glyph id array.
	/// </summary>
	internal class SegmentMappingTable : RangeTableBase
	{
		private int segmentCount;
		private int[] endCodes;
		private int[] startCodes;
		private int[] idDeltas;
		private int[] idRangeOffsets;
		private int[] glyphIds;

		/// <summary>
		/// Reads segCountX2 and the three binary-search fields, the four segment arrays (with the
		/// reserved word after the end codes), and the glyph id array that fills the rest of the
		/// subtable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal SegmentMappingTable(BinaryReader reader) : base(reader)
		{
			Format = 4;
			segmentCount = BigEndianReader.ReadUInt16(reader) / 2;
			// searchRange, entrySelector, rangeShift
			reader.ReadBytes(6);
			endCodes = ReadArray(reader, segmentCount);
			BigEndianReader.ReadUInt16(reader);
			startCodes = ReadArray(reader, segmentCount);
			idDeltas = ReadArray(reader, segmentCount);
			idRangeOffsets = ReadArray(reader, segmentCount);
			// 16 bytes of header and 8 bytes per segment come before the glyph id array.
			int glyphIdCount = (Length - 16 - segmentCount * 8) / 2;
			glyphIds = ReadArray(reader, glyphIdCount > 0 ? glyphIdCount : 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int[] ReadArray(BinaryReader reader, int count)
		{
			int[] values = new int[count];
			for (int i = 0; i < count; i++)
			{
				values[i] = BigEndianReader.ReadUInt16(reader);
			}
			return values;
		}

		internal override int First
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return segmentCount > 0 ? startCodes[0] : 0;
			}
		}

		internal override int Last
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return segmentCount > 0 ? endCodes[segmentCount - 1] : 0;
			}
		}

		/// <summary>
		/// Finds the first segment whose end code is at or above the code. With a range offset of
		/// 0 the glyph is code + delta; otherwise the offset points, from its own place in the
		/// idRangeOffset array, into the glyph id array, and a non-zero id found there gets the
		/// delta added. Sums are taken modulo 65536.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int Lookup(int charCode)
		{
			for (int i = 0; i < segmentCount; i++)
			{
				if (endCodes[i] < charCode)
				{
					continue;
				}
				if (startCodes[i] > charCode)
				{
					return 0;
				}
				if (idRangeOffsets[i] == 0)
				{
					return (charCode + idDeltas[i]) & 0xFFFF;
				}
				// The offset counts bytes from idRangeOffset[i]; the words between it and the end
				// of that array are segmentCount - i.
				int index = idRangeOffsets[i] / 2 + (charCode - startCodes[i]) - (segmentCount - i);
				if (index < 0 || index >= glyphIds.Length || glyphIds[index] == 0)
				{
					return 0;
				}
				return (glyphIds[index] + idDeltas[i]) & 0xFFFF;
			}
			return 0;
		}
	}
}
