using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

/// <summary>
/// SWF LINESTYLEARRAY: a count (UI8, or 0xFF and a UI16 from 255 styles on) and the
/// LINESTYLE records.
/// </summary>
internal class LineStyleArray : CollectionBase, XmlPersistence.IXmlPersistable
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal LineStyleArray()
	{
	}

	/// <summary>Adds a line style; its index in the shape is the new count.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal LineStyle re(LineStyle style)
	{
		this.List.Add(style);
		return style;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ReadData(BinaryDataReader reader)
	{
		int count = reader.ReadByte();
		if (count == 255)
		{
			count = reader.ReadUInt16();
		}
		for (int i = 0; i < count; i++)
		{
			LineStyle style = new LineStyle();
			style.ReadData(reader);
			this.re(style);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer)
	{
		if (this.Count < 255)
		{
			writer.Write((byte)this.Count);
		}
		else
		{
			writer.Write((byte)255);
			writer.Write((ushort)this.Count);
		}
		foreach (LineStyle style in this)
		{
			style.WriteData(writer);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetSize()
	{
		int size = this.Count < 255 ? 1 : 3;
		foreach (LineStyle style in this)
		{
			size += style.GetSize();
		}
		return size;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("LineStyles");
		foreach (LineStyle style in this)
		{
			style.Serialize(writer);
		}
		writer.WriteEndElement();
	}
}
