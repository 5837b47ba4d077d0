using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using LqnXFR2oGF9O3AiCosh;

/// <summary>
/// Bitmap fill style (0x40 repeating, 0x41 clipped, 0x42/0x43 the same without smoothing):
/// the bitmap's character id and the MATRIX that maps bitmap pixels onto the shape.
/// </summary>
internal class BitmapFill : ShapeFillStyle
{
	private ushort bitmapId;
	private TransformMatrix matrix;

	/// <summary>
	/// Empty fill of the given type, filled by ReadData.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BitmapFill(byte fillStyleType) : base(fillStyleType)
	{
	}

	/// <summary>
	/// Clipped bitmap fill at one pixel per 20 twips from the shape origin.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BitmapFill(ushort bitmapId) : this(GradientKind.ClippedBitmap, bitmapId, new TransformMatrix(0, 0, 20.0, 20.0))
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BitmapFill(GradientKind kind, ushort bitmapId, TransformMatrix matrix) : base((byte)kind)
	{
		this.bitmapId = bitmapId;
		this.matrix = matrix;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(BinaryDataReader reader)
	{
		this.bitmapId = reader.ReadUInt16();
		this.matrix = new TransformMatrix();
		this.matrix.ReadData(reader);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.fillStyleType);
		writer.Write(this.bitmapId);
		(this.matrix ?? new TransformMatrix()).WriteData(writer);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override int GetSize()
	{
		return 3 + (this.matrix ?? new TransformMatrix()).GetSize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("BitmapFill");
		writer.WriteAttributeString("Type", this.fillStyleType.ToString());
		writer.WriteAttributeString("BitmapId", this.bitmapId.ToString());
		if (this.matrix != null)
		{
			this.matrix.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
