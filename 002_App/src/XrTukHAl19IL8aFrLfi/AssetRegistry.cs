using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

namespace XrTukHAl19IL8aFrLfi
{
	/// <summary>
	/// StartSound (tag 15; despite its name): starts the sound with the given id, with a
	/// SOUNDINFO (by default: play once, no envelope).
	/// </summary>
	internal class AssetRegistry : DefineFontTag
	{
		private ushort soundId;
		private ButtonRecordDefinition soundInfo = new ButtonRecordDefinition();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AssetRegistry()
		{
			this.lf = 15;
		}

		/// <summary>Sets the id of the sound to start.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void rM8Nd2UCf(ushort value)
		{
			this.soundId = value;
		}

		/// <summary>
		/// Reads the sound id; the sound info is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			long end = reader.BaseStream.Position + header.UNrxDuQFX();
			this.soundId = reader.ReadUInt16();
			reader.BaseStream.Position = end;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			new TagWriter(this.lg(), 2 + this.soundInfo.GetSize()).eUyfPxISj(writer);
			writer.Write(this.soundId);
			this.soundInfo.WriteData(writer);
			writer.Flush();
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("StartSoundTag");
			writer.WriteElementString("SoundId", this.soundId.ToString());
			writer.WriteEndElement();
		}
	}
}
