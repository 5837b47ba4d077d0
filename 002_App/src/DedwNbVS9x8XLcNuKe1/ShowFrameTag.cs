using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

namespace DedwNbVS9x8XLcNuKe1
{
	/// <summary>
	/// ShowFrame (tag 1): shows the frame built so far; it has no body.
	/// </summary>
	internal class ShowFrameTag : DefineFontTag
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShowFrameTag()
		{
			this.lf = 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			new TagWriter().rM8Nd2UCf(reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			new TagWriter(this.lg(), 0).eUyfPxISj(writer);
			writer.Flush();
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("ShowFrameTag");
			writer.WriteEndElement();
		}
	}
}
