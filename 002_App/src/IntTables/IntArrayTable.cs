/*
 * Reads a format-1 record from a big-endian stream: a 16-bit leading value, a 16-bit count, and
 * then that many 16-bit values into an array.
 */
namespace IntTables
{
	internal class IntArrayTable : ContentRecord
	{
		private int leadingValue = 0;

		private int count = 0;

		private int[] values;

		internal override int Format
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 1;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal IntArrayTable(System.IO.BinaryReader sr)
		{
			this.leadingValue = Tree.Binary.BigEndianReader.ReadUInt16(sr);
			this.count = Tree.Binary.BigEndianReader.ReadUInt16(sr);
			// Example: bytes 00 01 00 02 00 0A 00 0B give leadingValue 1, count 2 and values {10,
			// 11}; a count of 0 gives an empty array.
			this.values = new int[this.count];
			for (int i = 0; i < this.count; i++)
			{
				this.values[i] = Tree.Binary.BigEndianReader.ReadUInt16(sr);
			}
		}
	}
}
