using System.IO;
using orf7CiHZ8ktP7UXV6ax;

namespace Fonts
{
	/// <summary>
	/// Builds the subtables of an OpenType lookup; the table that owns the lookups (GSUB) knows
	/// which subtable each lookup type stands for.
	/// </summary>
	internal interface ILookupSubtableFactory
	{
		/// <summary>
		/// Reads the subtable of the given lookup type at an absolute offset; types the table does
		/// not handle give null.
		/// </summary>
		LookupSubtable ReadSubtable(int lookupType, BinaryReader reader, int offset);
	}
}
