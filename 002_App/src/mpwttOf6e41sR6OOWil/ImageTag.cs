using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using qhCZq8dRV7AYovMq0a;
using r;

namespace mpwttOf6e41sR6OOWil
{
	/// <summary>
	/// DefineVideoStream (tag 60, SWF 6; despite its name): id, frame count, width, height,
	/// deblocking UB[3] and smoothing UB[1] after four reserved bits, and the codec
	/// (2 = Sorenson H.263).
	/// </summary>
	internal class ImageTag : DefineFontTag, ICharacterIdentity
	{
		private ushort characterId;
		private ushort frameCount;
		private ushort width;
		private ushort height;
		private int deblocking;
		private bool smoothing;
		private int codec;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageTag(ushort characterId, int frameCount, ushort width, ushort height, int deblocking, bool smoothing, int codec)
		{
			this.characterId = characterId;
			this.frameCount = (ushort)frameCount;
			this.width = width;
			this.height = height;
			this.deblocking = deblocking;
			this.smoothing = smoothing;
			this.codec = codec;
			this.lf = 60;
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
			new TagWriter().rM8Nd2UCf(reader);
			this.characterId = reader.ReadUInt16();
			this.frameCount = reader.ReadUInt16();
			this.width = reader.ReadUInt16();
			this.height = reader.ReadUInt16();
			reader.ReadBits(4);
			this.deblocking = (int)reader.ReadBits(3);
			this.smoothing = reader.ReadBoolean();
			this.codec = reader.ReadByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 6)
			{
				return;
			}
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			new TagWriter(this.lg(), 10).eUyfPxISj(writer);
			writer.Write(this.characterId);
			writer.Write(this.frameCount);
			writer.Write(this.width);
			writer.Write(this.height);
			writer.WriteUBits(0u, 4u);
			writer.WriteUBits((uint)this.deblocking, 3u);
			writer.WriteBit(this.smoothing);
			writer.Write((byte)this.codec);
			writer.Flush();
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineVideoStreamTag");
			writer.WriteElementString("CharacterId", this.characterId.ToString());
			writer.WriteElementString("FrameCount", this.frameCount.ToString());
			writer.WriteElementString("Width", this.width.ToString());
			writer.WriteElementString("Height", this.height.ToString());
			writer.WriteElementString("Codec", this.codec.ToString());
			writer.WriteEndElement();
		}
	}
}
