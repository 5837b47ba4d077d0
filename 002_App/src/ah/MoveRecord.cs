using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using lp4SNVxX9bHNZ6vBwLH;
using ShapeRecords;

namespace ah
{
	/// <summary>
	/// SWF STYLECHANGERECORD: type bit 0, five state flags (NewStyles, LineStyle, FillStyle1,
	/// FillStyle0, MoveTo), then the move (NBits UB[5] and two SB), the fill style 0/1 and line
	/// style indexes in NumFillBits/NumLineBits, and optional new style arrays.
	/// </summary>
	internal class MoveRecord : NonEdgeRecord
	{
		internal const int NewStylesFlag = 16;
		internal const int LineStyleFlag = 8;
		internal const int FillStyle1Flag = 4;
		internal const int FillStyle0Flag = 2;
		internal const int MoveToFlag = 1;

		private int flags;
		private int moveX;
		private int moveY;
		private int fillStyle0;
		private int fillStyle1;
		private int lineStyle;
		private Shapes.FillStyles.FillStyleList newFillStyles;
		private LineStyleArray newLineStyles;
		private int newFillBits;
		private int newLineBits;

		/// <summary>
		/// Empty record, filled by Read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MoveRecord()
		{
		}

		/// <summary>
		/// Move of the pen to (x, y).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MoveRecord(int x, int y)
		{
			this.moveX = x;
			this.moveY = y;
			this.flags = MoveToFlag;
		}

		/// <summary>
		/// Move of the pen to (x, y) that also selects fill style 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MoveRecord(int x, int y, int fillStyle0) : this(x, y)
		{
			this.SetFillStyle0(fillStyle0);
		}

		/// <summary>
		/// Move of the pen to (x, y) that selects fill style 0, fill style 1 and line style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MoveRecord(ushort fillStyle0, ushort fillStyle1, ushort lineStyle, int x, int y) : this(x, y)
		{
			this.SetFillStyle0(fillStyle0);
			this.SetFillStyle1(fillStyle1);
			this.IDXWRUNBM(lineStyle);
		}

		/// <summary>
		/// Sets the state flags as they are written (see the *Flag constants).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFlags(int value)
		{
			this.flags = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMoveX(int value)
		{
			this.moveX = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMoveY(int value)
		{
			this.moveY = value;
		}

		/// <summary>Selects the line style (1-based; 0 = none).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void IDXWRUNBM(int value)
		{
			this.lineStyle = value;
			this.flags |= LineStyleFlag;
		}

		/// <summary>Selects fill style 0 (1-based; 0 = none).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CdApI8ZD2(int value)
		{
			this.SetFillStyle0(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFillStyle0(int value)
		{
			this.fillStyle0 = value;
			this.flags |= FillStyle0Flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFillStyle1(int value)
		{
			this.fillStyle1 = value;
			this.flags |= FillStyle1Flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetMoveBitCount()
		{
			return BinaryDataWriter.GetSignedBitCount(this.moveX, this.moveY);
		}

		/// <summary>
		/// Reads the record after its type bit and flags; new style arrays change the index
		/// widths of the records that follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Read(BinaryDataReader reader, byte flags, ref byte fillBits, ref byte lineBits, SerializationContext context)
		{
			this.flags = flags;
			if ((flags & MoveToFlag) != 0)
			{
				int bits = (int)reader.ReadBits(5);
				this.moveX = reader.ReadSBits(bits);
				this.moveY = reader.ReadSBits(bits);
			}
			if ((flags & FillStyle0Flag) != 0)
			{
				this.fillStyle0 = (int)reader.ReadBits(fillBits);
			}
			if ((flags & FillStyle1Flag) != 0)
			{
				this.fillStyle1 = (int)reader.ReadBits(fillBits);
			}
			if ((flags & LineStyleFlag) != 0)
			{
				this.lineStyle = (int)reader.ReadBits(lineBits);
			}
			if ((flags & NewStylesFlag) != 0)
			{
				this.newFillStyles = new Shapes.FillStyles.FillStyleList();
				this.newFillStyles.ReadFillStyles(reader);
				this.newLineStyles = new LineStyleArray();
				this.newLineStyles.ReadData(reader);
				this.newFillBits = (int)reader.ReadBits(4);
				this.newLineBits = (int)reader.ReadBits(4);
				fillBits = (byte)this.newFillBits;
				lineBits = (byte)this.newLineBits;
			}
		}

		/// <summary>
		/// Bits of the record when it starts at bit offset <paramref name="bits"/> of the shape
		/// (new style arrays start on a byte boundary).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int GetBitCount(int bits)
		{
			int count = base.GetBitCount(bits) + 5;
			if ((this.flags & MoveToFlag) != 0)
			{
				count += 5 + 2 * this.GetMoveBitCount();
			}
			if ((this.flags & FillStyle0Flag) != 0)
			{
				count += eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount;
			}
			if ((this.flags & FillStyle1Flag) != 0)
			{
				count += eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount;
			}
			if ((this.flags & LineStyleFlag) != 0)
			{
				count += eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount;
			}
			if ((this.flags & NewStylesFlag) != 0)
			{
				int end = bits + count;
				count += (8 - end % 8) % 8;
				count += 8 * (this.newFillStyles.GetSerializedSize() + this.newLineStyles.GetSize()) + 8;
				// The records after this one use the new widths, as they do when written.
				eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount = this.newFillBits;
				eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount = this.newLineBits;
			}
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Write(BinaryDataWriter writer)
		{
			base.Write(writer);
			writer.WriteUBits((uint)this.flags, 5u);
			if ((this.flags & MoveToFlag) != 0)
			{
				int bits = this.GetMoveBitCount();
				writer.WriteUBits((uint)bits, 5u);
				writer.WriteBits(this.moveX, bits);
				writer.WriteBits(this.moveY, bits);
			}
			if ((this.flags & FillStyle0Flag) != 0)
			{
				writer.WriteUBits((uint)this.fillStyle0, (uint)eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount);
			}
			if ((this.flags & FillStyle1Flag) != 0)
			{
				writer.WriteUBits((uint)this.fillStyle1, (uint)eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount);
			}
			if ((this.flags & LineStyleFlag) != 0)
			{
				writer.WriteUBits((uint)this.lineStyle, (uint)eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount);
			}
			if ((this.flags & NewStylesFlag) != 0)
			{
				this.newFillStyles.WriteFillStyles(writer);
				this.newLineStyles.WriteData(writer);
				writer.WriteUBits((uint)this.newFillBits, 4u);
				writer.WriteUBits((uint)this.newLineBits, 4u);
				eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount = this.newFillBits;
				eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount = this.newLineBits;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("StyleChangeRecord");
			writer.WriteAttributeString("Flags", this.flags.ToString());
			if ((this.flags & MoveToFlag) != 0)
			{
				writer.WriteAttributeString("MoveX", this.moveX.ToString());
				writer.WriteAttributeString("MoveY", this.moveY.ToString());
			}
			if ((this.flags & FillStyle0Flag) != 0)
			{
				writer.WriteAttributeString("FillStyle0", this.fillStyle0.ToString());
			}
			if ((this.flags & FillStyle1Flag) != 0)
			{
				writer.WriteAttributeString("FillStyle1", this.fillStyle1.ToString());
			}
			if ((this.flags & LineStyleFlag) != 0)
			{
				writer.WriteAttributeString("LineStyle", this.lineStyle.ToString());
			}
			if ((this.flags & NewStylesFlag) != 0)
			{
				this.newFillStyles.Serialize(writer);
				this.newLineStyles.Serialize(writer);
			}
			writer.WriteEndElement();
		}
	}
}
