using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// SetBackgroundColor (tag 9): the stage colour as an RGB record.
/// </summary>
internal class BackgroundColorTag : DefineFontTag
{
	private SwfColorConverter color;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal BackgroundColorTag(byte red, byte green, byte blue)
	{
		this.color = new SwfColorConverter(red, green, blue);
		this.lf = 9;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		new TagWriter().rM8Nd2UCf(reader);
		this.color = new SwfColorConverter();
		this.color.ReadData(reader);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		new TagWriter(this.lg(), this.color.GetSize()).eUyfPxISj(writer);
		this.color.WriteData(writer);
		writer.Flush();
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("SetBackgroundColorTag");
		this.color.Serialize(writer);
		writer.WriteEndElement();
	}
}
