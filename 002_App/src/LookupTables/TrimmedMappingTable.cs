using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

namespace LookupTables
{
	/// <summary>
	/// cmap format 6: glyph indexes for one dense range of codes, starting at the first code.
	/// </summary>
	internal class TrimmedMappingTable : RangeTableBase
	{
		private int firstCode;
		private int[] glyphIds;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TrimmedMappingTable(BinaryReader reader) : base(reader)
		{
			Format = 6;
			firstCode = BigEndianReader.ReadUInt16(reader);
			int count = BigEndianReader.ReadUInt16(reader);
			glyphIds = new int[count];
			for (int i = 0; i < count; i++)
			{
				glyphIds[i] = BigEndianReader.ReadUInt16(reader);
			}
		}

		internal override int First
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return firstCode;
			}
		}

		/// <summary>
		/// For an empty range this is one below the first code.
		/// </summary>
		internal override int Last
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return firstCode + glyphIds.Length - 1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int Lookup(int charCode)
		{
			int index = charCode - firstCode;
			if (index >= 0 && index < glyphIds.Length)
			{
				return glyphIds[index];
			}
			return 0;
		}
	}
}
