/*
 * An entry built by seeking the reader to its directory offset; it reports a fixed type code and a
 * decoded name.
 */
using System;
using System.IO;

namespace OpenTypeTables
{
	internal class TableEntry : SubTable
	{
		protected internal TableEntry(TableDirectoryEntry de, BinaryReader br)
		{
			br.BaseStream.Seek((long)de.Offset, SeekOrigin.Begin);
		}

		public virtual int Type => 1196445523;

		public override string ToString()
		{
			return StringDecoder.le("RwBQAE8AUwA=");
		}
	}
}
