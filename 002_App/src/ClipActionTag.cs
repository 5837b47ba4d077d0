using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// DefineButtonSound (tag 17; despite its name): the button's id and, for the four state
/// changes (to up, to over, to down, back to over), a sound id (0 = none) with its SOUNDINFO.
/// </summary>
internal class ClipActionTag : DefineFontTag, ICharacterIdentity
{
	private ushort characterId;
	private readonly ushort[] soundIds = new ushort[4];
	private readonly ButtonRecordDefinition[] soundInfos = new ButtonRecordDefinition[4];

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ClipActionTag()
	{
		this.lf = 17;
	}

	/// <summary>Id of the button the sounds belong to.</summary>
	public ushort CharacterId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.characterId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { this.characterId = value; }
	}

	/// <summary>Sets the sound of the up state.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ls(ushort value)
	{
		this.soundIds[0] = value;
	}

	/// <summary>Sets the sound of the over state.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void oi8XNB6sK(ushort value)
	{
		this.soundIds[1] = value;
	}

	/// <summary>Sets the sound of the down state.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WXUegID8F(ushort value)
	{
		this.soundIds[2] = value;
	}

	/// <summary>Sets the sound of the hit (release) state.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void j6d77fPaq(ushort value)
	{
		this.soundIds[3] = value;
	}

	/// <summary>Sets how the up sound is played.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void n7DhQLbTW(ButtonRecordDefinition value)
	{
		this.soundInfos[0] = value;
	}

	/// <summary>Sets how the over sound is played.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void x9hUyRdYK(ButtonRecordDefinition value)
	{
		this.soundInfos[1] = value;
	}

	/// <summary>Sets how the down sound is played.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void MKtZYBeu4(ButtonRecordDefinition value)
	{
		this.soundInfos[2] = value;
	}

	/// <summary>Sets how the hit sound is played.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void AO2211TU7(ButtonRecordDefinition value)
	{
		this.soundInfos[3] = value;
	}

	/// <summary>
	/// Reads the button id and the four sound ids; the sound infos are skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		this.characterId = reader.ReadUInt16();
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		TagWriter header = new TagWriter(this.lg(), 0);
		header.eUyfPxISj(writer);
		writer.Write(this.characterId);
		for (int i = 0; i < 4; i++)
		{
			writer.Write(this.soundIds[i]);
			if (this.soundIds[i] != 0)
			{
				(this.soundInfos[i] ?? new ButtonRecordDefinition()).WriteData(writer);
			}
		}
		DefineFontTag.WriteTagEnd(stream, writer, header);
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("DefineButtonSoundTag");
		writer.WriteElementString("ButtonId", this.characterId.ToString());
		for (int i = 0; i < 4; i++)
		{
			writer.WriteElementString("SoundId", this.soundIds[i].ToString());
		}
		writer.WriteEndElement();
	}
}
