using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// The PostScript table ('post'): italic angle, underline position and thickness, and whether the
/// font is monospaced. The glyph names that may follow are not read.
/// </summary>
internal class PostTable : SubTable
{
	private int version;
	private int italicAngle;
	private short underlinePosition;
	private short underlineThickness;
	private int isFixedPitch;

	public virtual int Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// 'post'
			return 0x706F7374;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal PostTable(TableDirectoryEntry entry, BinaryReader reader)
	{
		reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
		version = BigEndianReader.ReadInt32(reader);
		// 16.16 fixed point, e.g. -12 degrees is 0xFFF40000.
		italicAngle = BigEndianReader.ReadInt32(reader);
		underlinePosition = BigEndianReader.ReadInt16(reader);
		underlineThickness = BigEndianReader.ReadInt16(reader);
		isFixedPitch = BigEndianReader.ReadInt32(reader);
	}
}
