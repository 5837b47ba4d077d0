/*
 * Reads a font name table from a big-endian stream. The constructor seeks to the entry's offset,
 * reads format, count and string offset, then every fixed-size record, and only afterwards each
 * record's string, at de.Offset plus stringOffset. GetRecordString returns the string of the first
 * record whose NameId matches, or an empty string if none does.
 */
using System;
using System.IO;
using FontNameTable;
using Tree.Binary;

namespace dgxdWpaPIsIWbei6ffn
{
	class NameTable : SubTable
	{
		short format;
		short count;
		short stringOffset;
		NameRecord[] records = null;

		internal NameTable( TableDirectoryEntry de, System.IO.BinaryReader br )
		{
			br.BaseStream.Seek( de.Offset, System.IO.SeekOrigin.Begin );

			format = BigEndianReader.ReadInt16Raw( br );

			count = BigEndianReader.ReadInt16Raw( br );
			stringOffset = BigEndianReader.ReadInt16Raw( br );

			records = new NameRecord[ count ];
			for ( int inh = 0; inh < count; inh++ ) 
			{
				records[ inh ] = new NameRecord( br );
			}
			// Strings are read in a second pass, after every record header has been read in
			// sequence.
			for ( int inh = 0; inh < count; inh++ ) 
			{
				records[ inh ].ReadRecordString( br, de.Offset + stringOffset );
			}
		}

		public virtual int Type
		{
			get
			{
				return 0x6E616D65;
			}
		} //--

		internal virtual string GetRecordString( short c )
		{
			for ( int inh = 0; inh < count; inh++ ) 
			{
				if ( records[ inh ].NameId == c ) 
				{
					return records[ inh ].RecordString;
				}
			}
			return "";
		}
	} // NameTable
}
