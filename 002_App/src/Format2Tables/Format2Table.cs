using System.IO;
using System.Runtime.CompilerServices;
using FontTables;
using FormatTables;
using Tree.Binary;

namespace Format2Tables
{
	/// <summary>
	/// Single substitution format 2: each covered glyph is replaced by the substitute at its
	/// coverage index; all others pass through unchanged.
	/// </summary>
	internal class Format2Table : FontTable
	{
		private int coverageOffset;
		private int[] substitutes;
		private FormatTable coverage;

		internal override int Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2;
			}
		}

		/// <summary>
		/// The reader stands just past the format word; tableOffset is the absolute start of this
		/// subtable, which the coverage offset counts from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal Format2Table(BinaryReader reader, int tableOffset)
		{
			coverageOffset = BigEndianReader.ReadUInt16(reader);
			int count = BigEndianReader.ReadUInt16(reader);
			substitutes = new int[count];
			for (int i = 0; i < count; i++)
			{
				substitutes[i] = BigEndianReader.ReadUInt16(reader);
			}
			reader.BaseStream.Seek(tableOffset + coverageOffset, SeekOrigin.Begin);
			coverage = FormatTable.Read(reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int Lookup(int glyphId)
		{
			int index = coverage.IndexOf(glyphId);
			if (index > -1)
			{
				return substitutes[index];
			}
			return glyphId;
		}
	}
}
