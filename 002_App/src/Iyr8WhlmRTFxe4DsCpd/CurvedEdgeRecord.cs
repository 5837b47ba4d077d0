using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using ShapeModel;

namespace Iyr8WhlmRTFxe4DsCpd
{
	/// <summary>
	/// SWF CURVEDEDGERECORD: type bit 1, straight flag 0, NumBits-2 in UB[4], then the control
	/// point delta and the anchor delta (each from the point before), in twips.
	/// </summary>
	internal class CurvedEdgeRecord : GlyphRecord
	{
		private int controlX;
		private int controlY;
		private int anchorX;
		private int anchorY;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CurvedEdgeRecord() : base(true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CurvedEdgeRecord(int controlX, int controlY, int anchorX, int anchorY) : base(true)
		{
			this.controlX = controlX;
			this.controlY = controlY;
			this.anchorX = anchorX;
			this.anchorY = anchorY;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetDeltaBitCount()
		{
			int bits = BinaryDataWriter.GetSignedBitCount(this.controlX, this.controlY, this.anchorX, this.anchorY);
			return bits < 2 ? 2 : bits;
		}

		/// <summary>
		/// Reads the record after its type bit; <paramref name="flags"/> holds the straight flag
		/// and NumBits-2 read with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Read(BinaryDataReader reader, byte flags)
		{
			int bits = (flags & 15) + 2;
			this.controlX = reader.ReadSBits(bits);
			this.controlY = reader.ReadSBits(bits);
			this.anchorX = reader.ReadSBits(bits);
			this.anchorY = reader.ReadSBits(bits);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int GetBitCount(int bits)
		{
			return base.GetBitCount(bits) + 1 + 4 + 4 * this.GetDeltaBitCount();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Write(BinaryDataWriter writer)
		{
			int bits = this.GetDeltaBitCount();
			base.Write(writer);
			writer.WriteBit(false);
			writer.WriteUBits((uint)(bits - 2), 4u);
			writer.WriteBits(this.controlX, bits);
			writer.WriteBits(this.controlY, bits);
			writer.WriteBits(this.anchorX, bits);
			writer.WriteBits(this.anchorY, bits);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("CurvedEdgeRecord");
			writer.WriteAttributeString("ControlDeltaX", this.controlX.ToString());
			writer.WriteAttributeString("ControlDeltaY", this.controlY.ToString());
			writer.WriteAttributeString("AnchorDeltaX", this.anchorX.ToString());
			writer.WriteAttributeString("AnchorDeltaY", this.anchorY.ToString());
			writer.WriteEndElement();
		}
	}
}
