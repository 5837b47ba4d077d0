using System.IO;
using System.Runtime.CompilerServices;

namespace LookupTables
{
	/// <summary>
	/// cmap format 0: one glyph index byte for each of the codes 0 to 255.
	/// </summary>
	internal class ByteEncodingTable : RangeTableBase
	{
		private byte[] glyphIds;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ByteEncodingTable(BinaryReader reader) : base(reader)
		{
			Format = 0;
			glyphIds = reader.ReadBytes(256);
		}

		internal override int First
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
		}

		internal override int Last
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 255;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int Lookup(int charCode)
		{
			if (charCode >= 0 && charCode < glyphIds.Length)
			{
				return glyphIds[charCode];
			}
			return 0;
		}
	}
}
