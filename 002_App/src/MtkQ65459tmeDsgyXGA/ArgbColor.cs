using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

namespace MtkQ65459tmeDsgyXGA
{
	/// <summary>
	/// SWF CXFORMWITHALPHA record (a colour transform, despite its name): each channel is
	/// multiplied by its multiplier / 256 and then its addition is added. 256 is the neutral
	/// multiplier, so a new transform changes nothing. Multipliers are written only when one
	/// differs from 256, additions only when one differs from 0.
	/// </summary>
	internal class ArgbColor : XmlPersistence.IXmlPersistable
	{
		private int redMultiplier = 256;
		private int greenMultiplier = 256;
		private int blueMultiplier = 256;
		private int alphaMultiplier = 256;
		private int redAddition;
		private int greenAddition;
		private int blueAddition;
		private int alphaAddition;

		/// <summary>
		/// Neutral transform.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ArgbColor()
		{
		}

		/// <summary>
		/// Transform with the four multipliers (256 = 1.0) and no additions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ArgbColor(int redMultiplier, int greenMultiplier, int blueMultiplier, int alphaMultiplier)
		{
			this.redMultiplier = redMultiplier;
			this.greenMultiplier = greenMultiplier;
			this.blueMultiplier = blueMultiplier;
			this.alphaMultiplier = alphaMultiplier;
		}

		/// <summary>Sets the red addition.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void tVhGmrkWZ(int value)
		{
			this.redAddition = value;
		}

		/// <summary>Sets the green addition.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CdApI8ZD2(int value)
		{
			this.greenAddition = value;
		}

		/// <summary>Sets the blue addition.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Xt5LgjnoT(int value)
		{
			this.blueAddition = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasMultiplier()
		{
			return this.redMultiplier != 256 || this.greenMultiplier != 256 || this.blueMultiplier != 256 || this.alphaMultiplier != 256;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasAddition()
		{
			return this.redAddition != 0 || this.greenAddition != 0 || this.blueAddition != 0 || this.alphaAddition != 0;
		}

		/// <summary>
		/// Field width of the values written: the widest of the written terms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetValueBitCount()
		{
			int bits = 0;
			if (this.HasMultiplier())
			{
				bits = BinaryDataWriter.GetSignedBitCount(this.redMultiplier, this.greenMultiplier, this.blueMultiplier, this.alphaMultiplier);
			}
			if (this.HasAddition())
			{
				int additionBits = BinaryDataWriter.GetSignedBitCount(this.redAddition, this.greenAddition, this.blueAddition, this.alphaAddition);
				if (additionBits > bits)
				{
					bits = additionBits;
				}
			}
			return bits;
		}

		/// <summary>
		/// Size of the record in bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSize()
		{
			int terms = (this.HasMultiplier() ? 4 : 0) + (this.HasAddition() ? 4 : 0);
			return (2 + 4 + terms * this.GetValueBitCount() + 7) / 8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadData(BinaryDataReader reader)
		{
			reader.AlignToByte();
			bool hasAddition = reader.ReadBoolean();
			bool hasMultiplier = reader.ReadBoolean();
			int bits = (int)reader.ReadBits(4);
			this.redMultiplier = this.greenMultiplier = this.blueMultiplier = this.alphaMultiplier = 256;
			this.redAddition = this.greenAddition = this.blueAddition = this.alphaAddition = 0;
			if (hasMultiplier)
			{
				this.redMultiplier = reader.ReadSBits(bits);
				this.greenMultiplier = reader.ReadSBits(bits);
				this.blueMultiplier = reader.ReadSBits(bits);
				this.alphaMultiplier = reader.ReadSBits(bits);
			}
			if (hasAddition)
			{
				this.redAddition = reader.ReadSBits(bits);
				this.greenAddition = reader.ReadSBits(bits);
				this.blueAddition = reader.ReadSBits(bits);
				this.alphaAddition = reader.ReadSBits(bits);
			}
			reader.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteData(BinaryDataWriter writer)
		{
			bool hasAddition = this.HasAddition();
			bool hasMultiplier = this.HasMultiplier();
			int bits = this.GetValueBitCount();
			writer.AlignToByte();
			writer.WriteBit(hasAddition);
			writer.WriteBit(hasMultiplier);
			writer.WriteUBits((uint)bits, 4u);
			if (hasMultiplier)
			{
				writer.WriteBits(this.redMultiplier, bits);
				writer.WriteBits(this.greenMultiplier, bits);
				writer.WriteBits(this.blueMultiplier, bits);
				writer.WriteBits(this.alphaMultiplier, bits);
			}
			if (hasAddition)
			{
				writer.WriteBits(this.redAddition, bits);
				writer.WriteBits(this.greenAddition, bits);
				writer.WriteBits(this.blueAddition, bits);
				writer.WriteBits(this.alphaAddition, bits);
			}
			writer.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("ColorTransformWithAlpha");
			writer.WriteAttributeString("RedMultiplier", this.redMultiplier.ToString());
			writer.WriteAttributeString("GreenMultiplier", this.greenMultiplier.ToString());
			writer.WriteAttributeString("BlueMultiplier", this.blueMultiplier.ToString());
			writer.WriteAttributeString("AlphaMultiplier", this.alphaMultiplier.ToString());
			writer.WriteAttributeString("RedAddition", this.redAddition.ToString());
			writer.WriteAttributeString("GreenAddition", this.greenAddition.ToString());
			writer.WriteAttributeString("BlueAddition", this.blueAddition.ToString());
			writer.WriteAttributeString("AlphaAddition", this.alphaAddition.ToString());
			writer.WriteEndElement();
		}
	}
}
