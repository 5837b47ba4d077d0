using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using LqnXFR2oGF9O3AiCosh;
using qhCZq8dRV7AYovMq0a;
using r;

namespace cTURc7UeyHyldHFlVgX
{
	/// <summary>
	/// PlaceObject2 (tag 26, SWF 3; despite its name): places a character at a depth, or with
	/// the Move flag changes what is already there. Flags byte (ClipActions, ClipDepth, Name,
	/// Ratio, ColorTransform, Matrix, Character, Move), depth, then each field whose flag is
	/// set.
	/// </summary>
	internal class BranchNode : DefineFontTag
	{
		private bool move;
		private ushort depth;
		private bool hasCharacter;
		private ushort characterId;
		private TransformMatrix matrix;
		private MtkQ65459tmeDsgyXGA.ArgbColor colorTransform;
		private bool hasRatio;
		private ushort ratio;
		private string name;
		private ushort clipDepth;

		/// <summary>
		/// Empty placement: the tag code only, for the constructor below and ReadData to fill in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BranchNode()
		{
			this.lf = 26;
		}

		/// <summary>
		/// Places a character at a depth, translated to (x, y) in twips.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BranchNode(ushort characterId, int depth, int x, int y) : this()
		{
			this.hasCharacter = true;
			this.characterId = characterId;
			this.depth = (ushort)depth;
			this.matrix = new TransformMatrix(x, y);
		}

		/// <summary>Sets the Move flag (change the character at the depth).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void V9mYtcKVj(bool value)
		{
			this.move = value;
		}

		/// <summary>Sets the matrix (null: none).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void lEIGpsDEc(TransformMatrix value)
		{
			this.matrix = value;
		}

		/// <summary>Sets the colour transform (null: none).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ama(MtkQ65459tmeDsgyXGA.ArgbColor value)
		{
			this.colorTransform = value;
		}

		/// <summary>Sets the last depth the placed character masks (0: it masks nothing).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetClipDepth(ushort value)
		{
			this.clipDepth = value;
		}
		/// <summary>Sets the instance name.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void haMFcU6d3(string value)
		{
			this.name = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			long end = reader.BaseStream.Position + header.UNrxDuQFX();
			byte flags = reader.ReadByte();
			this.move = (flags & 0x01) != 0;
			this.hasCharacter = (flags & 0x02) != 0;
			this.hasRatio = (flags & 0x10) != 0;
			this.depth = reader.ReadUInt16();
			this.characterId = this.hasCharacter ? reader.ReadUInt16() : (ushort)0;
			this.matrix = null;
			if ((flags & 0x04) != 0)
			{
				this.matrix = new TransformMatrix();
				this.matrix.ReadData(reader);
			}
			this.colorTransform = null;
			if ((flags & 0x08) != 0)
			{
				this.colorTransform = new MtkQ65459tmeDsgyXGA.ArgbColor();
				this.colorTransform.ReadData(reader);
			}
			this.ratio = this.hasRatio ? reader.ReadUInt16() : (ushort)0;
			this.name = (flags & 0x20) != 0 ? reader.ReadString() : null;
			this.clipDepth = (flags & 0x40) != 0 ? reader.ReadUInt16() : (ushort)0;
			// Clip actions are not kept.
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
			int flags = 0;
			flags |= this.clipDepth != 0 ? 0x40 : 0;
			flags |= this.name != null ? 0x20 : 0;
			flags |= this.hasRatio ? 0x10 : 0;
			flags |= this.colorTransform != null ? 0x08 : 0;
			flags |= this.matrix != null ? 0x04 : 0;
			flags |= this.hasCharacter ? 0x02 : 0;
			flags |= this.move ? 0x01 : 0;
			writer.Write((byte)flags);
			writer.Write(this.depth);
			if (this.hasCharacter)
			{
				writer.Write(this.characterId);
			}
			if (this.matrix != null)
			{
				this.matrix.WriteData(writer);
			}
			if (this.colorTransform != null)
			{
				this.colorTransform.WriteData(writer);
			}
			if (this.hasRatio)
			{
				writer.Write(this.ratio);
			}
			if (this.name != null)
			{
				writer.Write(this.name);
			}
			if (this.clipDepth != 0)
			{
				writer.Write(this.clipDepth);
			}
			DefineFontTag.WriteTagEnd(stream, writer, header);
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("PlaceObject2Tag");
			writer.WriteElementString("Move", this.move.ToString());
			writer.WriteElementString("Depth", this.depth.ToString());
			if (this.hasCharacter)
			{
				writer.WriteElementString("CharacterId", this.characterId.ToString());
			}
			if (this.matrix != null)
			{
				this.matrix.Serialize(writer);
			}
			if (this.colorTransform != null)
			{
				this.colorTransform.Serialize(writer);
			}
			if (this.hasRatio)
			{
				writer.WriteElementString("Ratio", this.ratio.ToString());
			}
			if (this.name != null)
			{
				writer.WriteElementString("Name", this.name);
			}
			if (this.clipDepth != 0)
			{
				writer.WriteElementString("ClipDepth", this.clipDepth.ToString());
			}
			writer.WriteEndElement();
		}
	}
}
