using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// RemoveObject (tag 5, SWF 1): removes a character from a depth.
/// </summary>
internal class CharacterRefBlock : DefineFontTag
{
	private ushort characterId;
	private ushort depth;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal CharacterRefBlock(ushort characterId, ushort depth)
	{
		this.characterId = characterId;
		this.depth = depth;
		this.lf = 5;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		new TagWriter().rM8Nd2UCf(reader);
		this.characterId = reader.ReadUInt16();
		this.depth = reader.ReadUInt16();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		new TagWriter(this.lg(), 4).eUyfPxISj(writer);
		writer.Write(this.characterId);
		writer.Write(this.depth);
		writer.Flush();
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("RemoveObjectTag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		writer.WriteElementString("Depth", this.depth.ToString());
		writer.WriteEndElement();
	}
}
