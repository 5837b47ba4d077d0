/// <summary>
/// One table of a TrueType/OpenType font file (cmap, glyf, hmtx ...). Every table reports its
/// four-character tag, packed big-endian into an int, as its Type.
/// </summary>
internal interface SubTable
{
	/// <summary>
	/// The table tag as a big-endian int; "head" is 0x68656164.
	/// </summary>
	int Type { get; }
}
