/*
 * Handles a GPOS table entry by seeking the reader to its directory entry's offset, counted from
 * the stream start, without reading any fields.
 */
namespace FontTables2
{
	internal class GposTable : SubTable
	{
		public virtual int Type
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// A fixed constant that is not read from the stream.
				return 1196445523;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal GposTable(TableDirectoryEntry header, System.IO.BinaryReader sr)
		{
			sr.BaseStream.Seek((long)header.Offset, System.IO.SeekOrigin.Begin);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return "GPOS";
		}
	}
}
