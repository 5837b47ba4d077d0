using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using ShapeModel;

namespace dn
{
	/// <summary>
	/// SWF STRAIGHTEDGERECORD: type bit 1, straight flag 1, NumBits-2 in UB[4], then either a
	/// general line (both deltas) or a vertical/horizontal line (one delta), in twips.
	/// </summary>
	internal class LineEdgeRecord : GlyphRecord
	{
		private int deltaX;
		private int deltaY;

		/// <summary>
		/// Empty record, filled by Read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineEdgeRecord() : base(true)
		{
		}

		/// <summary>
		/// Line from the pen position by (dx, dy).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LineEdgeRecord(int deltaX, int deltaY) : base(true)
		{
			this.deltaX = deltaX;
			this.deltaY = deltaY;
		}

		/// <summary>
		/// Width of the delta fields: at least 2, as NumBits is stored minus 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetDeltaBitCount()
		{
			int bits = BinaryDataWriter.GetSignedBitCount(this.deltaX, this.deltaY);
			return bits < 2 ? 2 : bits;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsGeneralLine()
		{
			return this.deltaX != 0 && this.deltaY != 0;
		}

		/// <summary>
		/// Reads the record after its type bit; <paramref name="flags"/> holds the straight flag
		/// and NumBits-2 read with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Read(BinaryDataReader reader, byte flags)
		{
			int bits = (flags & 15) + 2;
			this.deltaX = 0;
			this.deltaY = 0;
			if (reader.ReadBoolean())
			{
				this.deltaX = reader.ReadSBits(bits);
				this.deltaY = reader.ReadSBits(bits);
			}
			else if (reader.ReadBoolean())
			{
				this.deltaY = reader.ReadSBits(bits);
			}
			else
			{
				this.deltaX = reader.ReadSBits(bits);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int GetBitCount(int bits)
		{
			int count = base.GetBitCount(bits) + 1 + 4 + 1;
			return count + (this.IsGeneralLine() ? 2 * this.GetDeltaBitCount() : 1 + this.GetDeltaBitCount());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Write(BinaryDataWriter writer)
		{
			int bits = this.GetDeltaBitCount();
			base.Write(writer);
			writer.WriteBit(true);
			writer.WriteUBits((uint)(bits - 2), 4u);
			if (this.IsGeneralLine())
			{
				writer.WriteBit(true);
				writer.WriteBits(this.deltaX, bits);
				writer.WriteBits(this.deltaY, bits);
			}
			else
			{
				writer.WriteBit(false);
				bool vertical = this.deltaX == 0;
				writer.WriteBit(vertical);
				writer.WriteBits(vertical ? this.deltaY : this.deltaX, bits);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("StraightEdgeRecord");
			writer.WriteAttributeString("DeltaX", this.deltaX.ToString());
			writer.WriteAttributeString("DeltaY", this.deltaY.ToString());
			writer.WriteEndElement();
		}
	}
}
