using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;
using Typography.Panose;

/// <summary>
/// The OS/2 and Windows metrics table ('OS/2'): weight and width class, embedding rights and the
/// PANOSE classification of the face.
/// </summary>
internal class Os2Table : SubTable
{
	private int version;
	private int weightClass;
	private int widthClass;
	private int embeddingType;
	private Panose2 panose;

	public virtual int Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// 'OS/2'
			return 0x4F532F32;
		}
	}

	/// <summary>
	/// Reads the table start, big-endian, up to and including the ten PANOSE bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal Os2Table(TableDirectoryEntry entry, BinaryReader reader)
	{
		reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
		version = BigEndianReader.ReadUInt16(reader);
		// xAvgCharWidth
		BigEndianReader.ReadInt16(reader);
		weightClass = BigEndianReader.ReadUInt16(reader);
		widthClass = BigEndianReader.ReadUInt16(reader);
		embeddingType = BigEndianReader.ReadUInt16(reader);
		// Subscript, superscript and strikeout sizes and offsets (10 values), then the family
		// class.
		reader.ReadBytes(22);
		panose = new Panose2(reader.ReadBytes(10));
	}
}
