using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BitIO;

/// <summary>
/// SWF RGB record (despite its name): red, green and blue bytes. The RGBA record
/// (rjJaJMAc3JMGa8Efmvi.ArgbColor) extends it with alpha, so a style can hold either.
/// </summary>
internal class SwfColorConverter : XmlPersistence.IXmlPersistable
{
	protected byte red;
	protected byte green;
	protected byte blue;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal SwfColorConverter()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal SwfColorConverter(byte red, byte green, byte blue)
	{
		this.red = red;
		this.green = green;
		this.blue = blue;
	}


	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void ReadData(BinaryDataReader reader)
	{
		this.red = reader.ReadByte();
		this.green = reader.ReadByte();
		this.blue = reader.ReadByte();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual void WriteData(BinaryWriter writer)
	{
		writer.Write(this.red);
		writer.Write(this.green);
		writer.Write(this.blue);
	}

	/// <summary>
	/// Size of the record in bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal virtual int GetSize()
	{
		return 3;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("RGB");
		this.SerializeChannels(writer);
		writer.WriteEndElement();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void SerializeChannels(XmlWriter writer)
	{
		writer.WriteAttributeString("Red", this.red.ToString());
		writer.WriteAttributeString("Green", this.green.ToString());
		writer.WriteAttributeString("Blue", this.blue.ToString());
	}
}
