/*
 * Holds one section's offset, length, presence flag and compression flag; the only constructor
 * sets all four.
 */
namespace Tree.Entries
{
	internal class SectionEntry
	{
		internal int Offset = 0;

		internal int Length = 0;

		internal bool IsCompressed = false;

		internal bool IsPresent = true;

		internal SectionEntry(int offset, int length, bool isPresent, bool isCompressed)
		{
			Offset = offset;
			Length = length;
			IsPresent = isPresent;
			IsCompressed = isCompressed;
		}
	}
}
