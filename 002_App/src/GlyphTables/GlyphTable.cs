/*
 * Reads a big-endian list of lookup offsets from a binary font stream and builds one LookupTable
 * per entry, then resolves a feature's lookup entries to those tables by position.
 */
namespace GlyphTables
{
	internal class GlyphTable
	{
		private int count;
		private int[] offsets;
		private Lookups.LookupTable[] lookups;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GlyphTable(System.IO.BinaryReader reader, int offset, Fonts.ILookupSubtableFactory font)
		{
			reader.BaseStream.Seek(offset, System.IO.SeekOrigin.Begin);
			count = Tree.Binary.BigEndianReader.ReadUInt16(reader);
			offsets = new int[count];
			lookups = new Lookups.LookupTable[count];
			for (int i = 0; i < count; i++)
			{
				offsets[i] = Tree.Binary.BigEndianReader.ReadUInt16(reader);
			}
			for (int j = 0; j < count; j++)
			{
				// Each offset is relative to the table start: a table at 100 with an entry of 26
				// builds its lookup at 126.
				lookups[j] = new Lookups.LookupTable(font, reader, offset + offsets[j]);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual Lookups.LookupTable GetLookup(App.Fonts.Lookup.LookupTable feature, int index)
		{
			// Indexes at or past the feature's LookupCount yield null instead of throwing.
			if (feature.LookupCount > index)
			{
				int lookupIndex = feature.GetEntry(index);
				return lookups[lookupIndex];
			}
			return null;
		}
	}
}
