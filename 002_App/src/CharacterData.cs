using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using ActionScript.Compiler;
using BinaryIO;
using BitIO;
using CharacterRefs;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// DefineButton2 (tag 34, SWF 3; despite its name): button id, TrackAsMenu flag, the offset
/// to the actions, the BUTTONRECORDs and their end byte, then the BUTTONCONDACTIONs, each led
/// by its size (0 for the last). Flags, when set, are condition flags added to every action's
/// own condition.
/// </summary>
internal class CharacterData : DefineFontTag, ICharacterIdentity
{
	private ushort characterId;
	private bool trackAsMenu;
	private ButtonRecordList records = new ButtonRecordList();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal CharacterData()
	{
		this.lf = 34;
	}

	public ushort CharacterId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.characterId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { this.characterId = value; }
	}

	/// <summary>The button's condition actions.</summary>
	internal EventList Events { get; set; }

	/// <summary>Condition flags added to those of every action (0: none).</summary>
	internal ushort Flags { get; set; }

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void SetButtonRecords(ButtonRecordList value)
	{
		this.records = value;
	}

	/// <summary>
	/// Reads the id and the flag; records and actions are skipped.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		this.characterId = reader.ReadUInt16();
		this.trackAsMenu = (reader.ReadByte() & 1) != 0;
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		if (version < 3)
		{
			return;
		}
		bool hasActions = this.Events != null && this.Events.Count > 0;
		int recordsSize = 0;
		foreach (ButtonRecord record in this.records)
		{
			recordsSize += record.GetSize();
		}
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		TagWriter header = new TagWriter(this.lg(), 0);
		header.eUyfPxISj(writer);
		writer.Write(this.characterId);
		writer.Write((byte)(this.trackAsMenu ? 1 : 0));
		// The offset counts from its own first byte to the first action record.
		writer.Write((ushort)(hasActions ? 2 + recordsSize + 1 : 0));
		foreach (ButtonRecord record in this.records)
		{
			record.WriteData(writer);
		}
		writer.Write((byte)0);
		if (hasActions)
		{
			for (int i = 0; i < this.Events.Count; i++)
			{
				ActionPacket action = this.Events[i];
				byte[] actions = action.GetActions() ?? new byte[0];
				bool last = i == this.Events.Count - 1;
				writer.Write((ushort)(last ? 0 : 4 + actions.Length));
				writer.Write((ushort)(action.GetConditionField() | this.Flags));
				writer.Write(actions);
			}
		}
		DefineFontTag.WriteTagEnd(stream, writer, header);
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("DefineButton2Tag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		writer.WriteElementString("TrackAsMenu", this.trackAsMenu.ToString());
		writer.WriteElementString("RecordCount", this.records.Count.ToString());
		writer.WriteEndElement();
	}
}
