using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

namespace wsMK5OrEIbPqYN6JE0C
{
	/// <summary>
	/// One range of a class definition of format 2: first glyph, last glyph and the class of the
	/// glyphs between them.
	/// </summary>
	internal class jWAwdisBkc4cXNCFnYh
	{
		private int start;
		private int end;
		private int classValue;

		/// <summary>
		/// Reads the three big-endian 16-bit values from the reader's position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal jWAwdisBkc4cXNCFnYh(BinaryReader reader)
		{
			start = BigEndianReader.ReadUInt16(reader);
			end = BigEndianReader.ReadUInt16(reader);
			classValue = BigEndianReader.ReadUInt16(reader);
		}
	}
}
