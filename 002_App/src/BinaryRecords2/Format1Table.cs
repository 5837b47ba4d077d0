/*
 * Reads a format-1 table holding a coverage offset and a signed delta, then maps each glyph found
 * in the coverage to glyph plus delta and returns every other glyph unchanged.
 */
namespace BinaryRecords2
{
	using System;
	using System.IO;
	using Tree.Binary;
	using FormatTables;
	using FontTables;


	internal class Format1Table : FontTable
	{
		private int coverageOffset;

		private short delta;

		private FormatTable coverage;

		internal override int Format
		{
			
			get
			{
				return 1;
			}
		}

		protected internal Format1Table(BinaryReader reader, int tableOffset)
		{
			this.coverageOffset = BigEndianReader.ReadUInt16(reader);
			this.delta = BigEndianReader.ReadInt16Raw(reader);
			// The coverage offset counts from the table start, so the stream is moved there before
			// the coverage is parsed.
			reader.BaseStream.Seek((long)(tableOffset + this.coverageOffset), SeekOrigin.Begin);
			this.coverage = FormatTable.Read(reader);
		}

		internal override int Lookup(int glyph)
		{
			int index = this.coverage.IndexOf(glyph);
			if (index > -1)
			{
				// For example, with delta -3 a covered glyph 10 becomes 7.
				return glyph + this.delta;
			}
			return glyph;
		}
	}
}
