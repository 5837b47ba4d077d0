using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// One record of a font's table directory: the table tag, its checksum, and where the table lies
/// in the file (absolute offset and length in bytes).
/// </summary>
internal class TableDirectoryEntry
{
	private int tag;
	private int checksum;
	private int offset;
	private int length;

	/// <summary>
	/// Reads the 16-byte record: tag, checksum, offset, length, each 32-bit big-endian.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal TableDirectoryEntry(BinaryReader reader)
	{
		tag = BigEndianReader.ReadInt32(reader);
		checksum = BigEndianReader.ReadInt32(reader);
		offset = BigEndianReader.ReadInt32(reader);
		length = BigEndianReader.ReadInt32(reader);
	}

	internal virtual int Tag
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return tag;
		}
	}

	/// <summary>
	/// Offset of the table from the start of the file.
	/// </summary>
	internal virtual int Offset
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return offset;
		}
	}

	internal virtual int Length
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return length;
		}
	}
}
