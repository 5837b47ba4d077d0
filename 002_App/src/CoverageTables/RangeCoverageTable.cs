using System.IO;
using System.Runtime.CompilerServices;
using FormatTables;
using Tree.Binary;

namespace CoverageTables
{
	/// <summary>
	/// Format 2 coverage: ranges of consecutive glyph ids, each with the coverage index of its
	/// first glyph.
	/// </summary>
	internal class RangeCoverageTable : FormatTable
	{
		private int[] starts;
		private int[] ends;
		private int[] startIndexes;

		/// <summary>
		/// Reads the range count, then start, end and start coverage index of each range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal RangeCoverageTable(BinaryReader reader)
		{
			int count = BigEndianReader.ReadUInt16(reader);
			starts = new int[count];
			ends = new int[count];
			startIndexes = new int[count];
			for (int i = 0; i < count; i++)
			{
				starts[i] = BigEndianReader.ReadUInt16(reader);
				ends[i] = BigEndianReader.ReadUInt16(reader);
				startIndexes[i] = BigEndianReader.ReadUInt16(reader);
			}
		}

		/// <summary>
		/// A glyph in the range 10..20 with start index 5 has coverage index 5 + (glyph - 10).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int IndexOf(int glyphId)
		{
			for (int i = 0; i < starts.Length; i++)
			{
				if (starts[i] <= glyphId && glyphId <= ends[i])
				{
					return startIndexes[i] + glyphId - starts[i];
				}
			}
			return -1;
		}

		internal override int Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2;
			}
		}
	}
}
