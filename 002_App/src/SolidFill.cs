using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

/// <summary>
/// Solid fill style (type 0): one RGB or RGBA colour.
/// </summary>
internal class SolidFill : ShapeFillStyle
{
	private SwfColorConverter color;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal SolidFill() : base(0)
	{
	}

	/// <summary>
	/// Sets the colour (an RGB record, or an RGBA one for DefineShape3).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void eUyfPxISj(SwfColorConverter value)
	{
		this.color = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(BinaryDataReader reader)
	{
		this.color = ReadColor(reader);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.fillStyleType);
		this.color.WriteData(writer);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override int GetSize()
	{
		return 1 + this.color.GetSize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("SolidFill");
		if (this.color != null)
		{
			this.color.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
