using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using LqnXFR2oGF9O3AiCosh;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// PlaceObject (tag 4, SWF 1): places a character at a depth with a translation matrix.
/// </summary>
internal class PlacedDisplayTag : DefineFontTag
{
	private ushort characterId;
	private ushort depth;
	private TransformMatrix matrix;

	/// <summary>
	/// Places the character at (x, y), in twips.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal PlacedDisplayTag(ushort characterId, ushort depth, int x, int y)
	{
		this.characterId = characterId;
		this.depth = depth;
		this.matrix = new TransformMatrix(x, y);
		this.lf = 4;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		this.characterId = reader.ReadUInt16();
		this.depth = reader.ReadUInt16();
		this.matrix = new TransformMatrix();
		this.matrix.ReadData(reader);
		// An optional colour transform may follow; it is not kept.
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		TagWriter header = new TagWriter(this.lg(), 4 + this.matrix.GetSize());
		header.eUyfPxISj(writer);
		writer.Write(this.characterId);
		writer.Write(this.depth);
		this.matrix.WriteData(writer);
		writer.Flush();
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("PlaceObjectTag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		writer.WriteElementString("Depth", this.depth.ToString());
		this.matrix.Serialize(writer);
		writer.WriteEndElement();
	}
}
