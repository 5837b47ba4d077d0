using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using LqnXFR2oGF9O3AiCosh;
using qhCZq8dRV7AYovMq0a;
using r;
using vcuaMGUgnJaZHa49hVZ;

/// <summary>
/// Static text (DefineText and DefineText2): id, bounds, text matrix, GlyphBits and
/// AdvanceBits (the widest of the records), the TEXTRECORDs and a zero end byte.
/// </summary>
internal abstract class TextDefinitionTag : DefineFontTag, ICharacterIdentity
{
	private ushort characterId;
	private NodeComparer bounds = new NodeComparer();
	private TransformMatrix matrix = new TransformMatrix();
	private List<TextRecordTag> records = new List<TextRecordTag>();
	private byte minimumVersion;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected TextDefinitionTag(int tagCode, byte minimumVersion)
	{
		this.lf = tagCode;
		this.minimumVersion = minimumVersion;
	}

	public ushort CharacterId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.characterId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { this.characterId = value; }
	}

	/// <summary>Gets the bounds of the text.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal NodeComparer UNrxDuQFX()
	{
		return this.bounds;
	}

	/// <summary>Gets the text records.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal List<TextRecordTag> aen()
	{
		return this.records;
	}

	/// <summary>
	/// Reads the id and bounds; the records are skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		this.characterId = reader.ReadUInt16();
		this.bounds = new NodeComparer();
		this.bounds.Ip7cwIMdi(reader);
		this.matrix = new TransformMatrix();
		this.matrix.ReadData(reader);
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		if (version < this.minimumVersion)
		{
			return;
		}
		int glyphBits = 0;
		int advanceBits = 0;
		foreach (TextRecordTag record in this.records)
		{
			glyphBits = System.Math.Max(glyphBits, record.GetGlyphBitCount());
			advanceBits = System.Math.Max(advanceBits, record.GetAdvanceBitCount());
		}
		int length = 2 + this.bounds.jKiGX7fFj() + this.matrix.GetSize() + 2 + 1;
		foreach (TextRecordTag record in this.records)
		{
			length += record.GetSize(glyphBits, advanceBits);
		}
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		TagWriter header = new TagWriter(this.lg(), length);
		header.eUyfPxISj(writer);
		writer.Write(this.characterId);
		this.bounds.CYceF4wgT(writer);
		this.matrix.WriteData(writer);
		writer.Write((byte)glyphBits);
		writer.Write((byte)advanceBits);
		foreach (TextRecordTag record in this.records)
		{
			record.WriteData(writer, glyphBits, advanceBits);
		}
		writer.Write((byte)0);
		DefineFontTag.WriteTagEnd(stream, writer, header);
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement(this.lf == 33 ? "DefineText2Tag" : "DefineTextTag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		this.bounds.Serialize(writer);
		this.matrix.Serialize(writer);
		writer.WriteElementString("RecordCount", this.records.Count.ToString());
		writer.WriteEndElement();
	}
}
