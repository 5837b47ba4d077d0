using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using DedwNbVS9x8XLcNuKe1;
using Lists;
using qhCZq8dRV7AYovMq0a;
using r;
using TagContainers;

/// <summary>
/// DefineSprite (tag 39, SWF 3): a movie clip with its own timeline. The body is the
/// character id, the frame count (its ShowFrame tags), its control tags and an End tag.
/// </summary>
internal class SpriteTag : DefineFontTag, ITagContainer, ICharacterIdentity
{
	private ushort characterId;
	private EventfulList tags = new EventfulList();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal SpriteTag()
	{
		this.lf = 39;
	}

	public ushort CharacterId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.characterId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { this.characterId = value; }
	}

	/// <summary>
	/// The sprite's control tags in order.
	/// </summary>
	public EventfulList Tags
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.tags; }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Add(DefineFontTag tag)
	{
		this.tags.AddItem(tag);
	}

	/// <summary>
	/// Reads the id and frame count; the nested tags are skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		this.characterId = reader.ReadUInt16();
		reader.ReadUInt16();
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		if (version < 3)
		{
			return;
		}
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		TagWriter header = new TagWriter(this.lg(), 0);
		header.eUyfPxISj(writer);
		writer.Write(this.characterId);
		ushort frameCount = 0;
		foreach (DefineFontTag tag in this.tags)
		{
			if (tag is ShowFrameTag)
			{
				frameCount++;
			}
		}
		writer.Write(frameCount);
		foreach (DefineFontTag tag in this.tags)
		{
			tag.UpdateData(version);
			if (tag.GetData() != null)
			{
				writer.Write(tag.GetData());
			}
		}
		// End tag of the sprite's timeline.
		writer.Write((ushort)0);
		DefineFontTag.WriteTagEnd(stream, writer, header);
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("DefineSpriteTag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		foreach (DefineFontTag tag in this.tags)
		{
			tag.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
