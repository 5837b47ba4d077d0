using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using GradientModel;
using LqnXFR2oGF9O3AiCosh;

/// <summary>
/// Linear (0x10) or radial (0x12) gradient fill style: the gradient MATRIX (which maps the
/// 32768-twip gradient square onto the shape) and the GRADIENT records.
/// </summary>
internal class GradientFill : ShapeFillStyle
{
	private TransformMatrix matrix;
	private GradientStopCollection gradient;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal GradientFill(byte fillStyleType) : base(fillStyleType)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(BinaryDataReader reader)
	{
		this.matrix = new TransformMatrix();
		this.matrix.ReadData(reader);
		this.gradient = new GradientStopCollection();
		this.gradient.Read(reader, eScVokHv9yTwtH19ukB.ColorTransform.Context);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.fillStyleType);
		(this.matrix ?? new TransformMatrix()).WriteData(writer);
		(this.gradient ?? new GradientStopCollection()).WriteBinary(writer);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override int GetSize()
	{
		return 1 + (this.matrix ?? new TransformMatrix()).GetSize() + (this.gradient ?? new GradientStopCollection()).GetSerializedSize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("GradientFill");
		writer.WriteAttributeString("Type", this.fillStyleType.ToString());
		if (this.matrix != null)
		{
			this.matrix.Serialize(writer);
		}
		if (this.gradient != null)
		{
			this.gradient.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
