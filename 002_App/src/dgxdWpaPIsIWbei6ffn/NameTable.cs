using System;
using System.IO;
using f198FcaapGlRVoGU8DI;
using GXQUXXaIydXnps5TYAu;
using cMYsvEaCL2cPL01P9OY;
using GYpqcQK2LMOY73W8eAP;

namespace dgxdWpaPIsIWbei6ffn
{
	class NameTable : F2MvOvaDoyGgBM9dY6R
	{
		short format;
		short count;
		short stringOffset;
		ShLp8maKUE5fEMnP3oV[] records = null;

		internal NameTable( kyQYReKwCSadUHR5MVr de, System.IO.BinaryReader br )
		{
			br.BaseStream.Seek( de.Offset, System.IO.SeekOrigin.Begin );

			format = SwfReadHelper.HiGOyWnpX( br );

			count = SwfReadHelper.HiGOyWnpX( br );
			stringOffset = SwfReadHelper.HiGOyWnpX( br );

			records = new ShLp8maKUE5fEMnP3oV[ count ];
			for ( int inh = 0; inh < count; inh++ ) 
			{
				records[ inh ] = new ShLp8maKUE5fEMnP3oV( br );
			}
			for ( int inh = 0; inh < count; inh++ ) 
			{
				records[ inh ].OBRQ9sKHF8( br, de.Offset + stringOffset );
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
