using System.Runtime.CompilerServices;
using System.Xml;
using App.ShapeData;
using BinaryIO;
using BitIO;
using lp4SNVxX9bHNZ6vBwLH;
using Shapes.FillStyles;

namespace eScVokHv9yTwtH19ukB
{
	/// <summary>
	/// SWF SHAPEWITHSTYLE (despite its name): the fill style array, the line style array and
	/// the shape records. NumFillBits/NumLineBits are computed from the array counts and kept
	/// in the static FillBitCount/LineBitCount that the records read while they are written;
	/// Context tells the style records of the shape being read whether colours are RGB or RGBA.
	/// </summary>
	internal class ColorTransform : XmlPersistence.IXmlPersistable
	{
		/// <summary>Width of the fill style indexes of the shape being written or read.</summary>
		internal static int FillBitCount;

		/// <summary>Width of the line style indexes of the shape being written or read.</summary>
		internal static int LineBitCount;

		/// <summary>Shape tag kind of the shape being read.</summary>
		internal static SerializationContext Context = SerializationContext.Shape3;

		private FillStyleList fillStyles;
		private LineStyleArray lineStyles;
		private PathGeometry records;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ColorTransform() : this(new FillStyleList(), new LineStyleArray(), new PathGeometry())
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ColorTransform(FillStyleList fillStyles, LineStyleArray lineStyles, PathGeometry records)
		{
			this.fillStyles = fillStyles;
			this.lineStyles = lineStyles;
			this.records = records;
		}

		/// <summary>Gets the fill style array.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FillStyleList N3RUSNq7O()
		{
			return this.fillStyles;
		}

		/// <summary>Gets the shape records.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PathGeometry QqbnsrHsi()
		{
			return this.records;
		}

		/// <summary>
		/// Sets FillBitCount and LineBitCount for this shape's style counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetBitCounts()
		{
			FillBitCount = BinaryDataWriter.GetUnsignedBitCount((uint)this.fillStyles.Count);
			LineBitCount = BinaryDataWriter.GetUnsignedBitCount((uint)this.lineStyles.Count);
		}

		/// <summary>
		/// Reads the record for a shape tag of the given kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void azl(BinaryDataReader reader, SerializationContext context)
		{
			Context = context;
			this.fillStyles = new FillStyleList();
			this.fillStyles.ReadFillStyles(reader);
			this.lineStyles = new LineStyleArray();
			this.lineStyles.ReadData(reader);
			this.records = new PathGeometry();
			this.records.Read(reader, context);
		}

		/// <summary>
		/// Size of the record in bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int tQp2FZlGQ()
		{
			this.SetBitCounts();
			return this.fillStyles.GetSerializedSize() + this.lineStyles.GetSize() + this.records.GetDataSize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CYceF4wgT(BinaryDataWriter writer)
		{
			this.SetBitCounts();
			this.fillStyles.WriteFillStyles(writer);
			this.lineStyles.WriteData(writer);
			this.records.Write(writer);
			writer.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(XmlWriter writer)
		{
			this.SetBitCounts();
			writer.WriteStartElement("ShapeWithStyle");
			this.fillStyles.Serialize(writer);
			this.lineStyles.Serialize(writer);
			this.records.Serialize(writer);
			writer.WriteEndElement();
		}
	}
}
