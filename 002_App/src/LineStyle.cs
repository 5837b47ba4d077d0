using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

/// <summary>
/// SWF LINESTYLE record: width in twips and an RGB or RGBA colour.
/// </summary>
internal class LineStyle : XmlPersistence.IXmlPersistable
{
	private ushort width;
	private SwfColorConverter color;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal LineStyle()
	{
	}

	/// <summary>Sets the width in twips.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void VF4UDq9xE(ushort value)
	{
		this.width = value;
	}

	/// <summary>Sets the colour (RGB record, or RGBA for DefineShape3).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void emcsPvMMD(SwfColorConverter value)
	{
		this.color = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReadData(BinaryDataReader reader)
	{
		this.width = reader.ReadUInt16();
		this.color = ShapeFillStyle.ReadColor(reader);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.width);
		this.color.WriteData(writer);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetSize()
	{
		return 2 + this.color.GetSize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("LineStyle");
		writer.WriteAttributeString("Width", this.width.ToString());
		if (this.color != null)
		{
			this.color.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
