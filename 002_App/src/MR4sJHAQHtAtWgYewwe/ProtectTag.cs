using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using qhCZq8dRV7AYovMq0a;
using r;
using vcuaMGUgnJaZHa49hVZ;

namespace MR4sJHAQHtAtWgYewwe
{
	/// <summary>
	/// DefineMorphShape (tag 46, SWF 3; not the Protect tag its name recalls), written empty:
	/// the id, empty start and end bounds, no morph fill or line styles, and start and end
	/// shapes that hold only their end records.
	/// </summary>
	internal class ProtectTag : DefineFontTag, ICharacterIdentity
	{
		private ushort characterId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProtectTag()
		{
			this.lf = 46;
		}

		public ushort CharacterId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.characterId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.characterId = value; }
		}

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
			if (version < 3)
			{
				return;
			}
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			TagWriter header = new TagWriter(this.lg(), 0);
			header.eUyfPxISj(writer);
			writer.Write(this.characterId);
			new NodeComparer().CYceF4wgT(writer);
			new NodeComparer().CYceF4wgT(writer);
			// Offset from here to the end edges: the two style counts and the start shape.
			writer.Write(4u);
			writer.Write((byte)0);
			writer.Write((byte)0);
			for (int shape = 0; shape < 2; shape++)
			{
				// NumFillBits and NumLineBits 0, then the end record padded to a byte.
				writer.Write((byte)0);
				writer.Write((byte)0);
			}
			DefineFontTag.WriteTagEnd(stream, writer, header);
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineMorphShapeTag");
			writer.WriteElementString("CharacterId", this.characterId.ToString());
			writer.WriteEndElement();
		}
	}
}
