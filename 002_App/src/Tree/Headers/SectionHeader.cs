/*
 * Plain holder for a section header's counts, offsets and entry array; nothing here fills or
 * checks them.
 */
using System;
using Tree.Entries;

namespace Tree.Headers
{
	internal class SectionHeader
	{
		internal int Version;

		internal int EntryCount;

		internal int NameOffset;

		internal int DataOffset;

		internal int DataLength;

		internal SectionEntry[] Entries;

		public SectionHeader():  base()
		{
		}
	}
}
