using System.IO;
using System.Runtime.CompilerServices;
using CoverageTables;
using Tree.Binary;

namespace FormatTables
{
	/// <summary>
	/// Base of the OpenType coverage tables: the set of glyphs a lookup subtable applies to, each
	/// with its coverage index (its place in the set).
	/// </summary>
	internal abstract class FormatTable
	{
		/// <summary>
		/// 1 for a glyph list, 2 for glyph ranges.
		/// </summary>
		internal abstract int Format { get; }

		/// <summary>
		/// The coverage index of a glyph, or -1 when the glyph is not covered.
		/// </summary>
		internal abstract int IndexOf(int glyphId);

		/// <summary>
		/// Reads the format word at the reader's position and the coverage table of that format;
		/// other formats give null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static FormatTable Read(BinaryReader reader)
		{
			int format = BigEndianReader.ReadUInt16(reader);
			if (format == 1)
			{
				return new CoverageTable(reader);
			}
			if (format == 2)
			{
				return new RangeCoverageTable(reader);
			}
			return null;
		}
	}
}
