/*
 * Parses a character-mapping table from a big-endian stream: the constructor reads a header and an
 * array of encoding records, then seeks to each record's subtable and builds it through a
 * format-based factory. FindSubtable then picks a built subtable by platform and encoding ID, and
 * ToString dumps both arrays.
 */
namespace FontCmap
{
	using System.IO;
	using System.Text;
	internal class CmapTable : SubTable
	{
		private int version;
		private int numTables;
		private CmapEncoding.CmapEncodingRecord[] encodingRecords;
		private LookupTables.RangeTableBase[] subtables;
		/// <summary>
		/// A fixed constant that does not depend on the parsed data.
		/// </summary>
		public virtual int Type
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 1668112752;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal CmapTable(TableDirectoryEntry record, BinaryReader reader)
		{
			reader.BaseStream.Seek(record.Offset, SeekOrigin.Begin);
			// Subtable offsets are measured from the table start kept here: with the table at 1000
			// and a record offset of 20, that subtable is read at 1020.
			long i = reader.BaseStream.Position;
			this.version = Tree.Binary.BigEndianReader.ReadUInt16(reader);
			this.numTables = Tree.Binary.BigEndianReader.ReadUInt16(reader);
			this.encodingRecords = new CmapEncoding.CmapEncodingRecord[this.numTables];
			this.subtables = new LookupTables.RangeTableBase[this.numTables];
			// All records are read back to back before any subtable seek, because seeking would
			// move the stream away from the record array.
			for (int subtable = 0; subtable < this.numTables; subtable++)
			{
				this.encodingRecords[subtable] = new CmapEncoding.CmapEncodingRecord(reader);
			}
			for (int k = 0; k < this.numTables; k++)
			{
				reader.BaseStream.Seek(i + this.encodingRecords[k].Offset, SeekOrigin.Begin);
				// The format field is consumed here, so the factory gets the reader positioned
				// just past it.
				int format = Tree.Binary.BigEndianReader.ReadUInt16(reader);
				this.subtables[k] = LookupTables.RangeTableBase.H05rYUkOm(format, reader);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual LookupTables.RangeTableBase FindSubtable(short platformId, short encodingId)
		{
			// The first match in record order wins, and with no match or zero tables the result is
			// null.
			for (int i = 0; i < this.numTables; i++)
			{
				if (this.encodingRecords[i].PlatformId == platformId && this.encodingRecords[i].EncodingId == encodingId)
				{
					return this.subtables[i];
				}
			}
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder().Append("cmap\n");
			for (int i = 0; i < this.numTables; i++)
			{
				sb.Append("\t").Append(this.encodingRecords[i].ToString()).Append("\n");
			}
			for (int i = 0; i < this.numTables; i++)
			{
				sb.Append("\t").Append(this.subtables[i].ToString()).Append("\n");
			}
			return sb.ToString();
		}
	}
}
