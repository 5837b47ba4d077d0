using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// The control value table ('cvt '): signed 16-bit values that TrueType instructions refer to.
/// </summary>
internal class CvtTable : SubTable
{
	private short[] values;

	public virtual int Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// 'cvt '
			return 0x63767420;
		}
	}

	/// <summary>
	/// The table is nothing but its values: length / 2 of them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal CvtTable(TableDirectoryEntry entry, BinaryReader reader)
	{
		reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
		values = new short[entry.Length / 2];
		for (int i = 0; i < values.Length; i++)
		{
			values[i] = BigEndianReader.ReadInt16(reader);
		}
	}
}
