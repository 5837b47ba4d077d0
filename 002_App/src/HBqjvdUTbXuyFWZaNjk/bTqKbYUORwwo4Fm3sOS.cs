using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

namespace HBqjvdUTbXuyFWZaNjk
{
	/// <summary>
	/// FrameLabel (tag 43, SWF 3): names the current frame.
	/// </summary>
	internal class bTqKbYUORwwo4Fm3sOS : DefineFontTag
	{
		private string label;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bTqKbYUORwwo4Fm3sOS(string label)
		{
			this.label = label;
			this.lf = 43;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			new TagWriter().rM8Nd2UCf(reader);
			this.label = reader.ReadString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 3)
			{
				return;
			}
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			TagWriter header = new TagWriter(this.lg(), 0);
			header.eUyfPxISj(writer);
			writer.Write(this.label);
			DefineFontTag.WriteTagEnd(stream, writer, header);
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("FrameLabelTag");
			writer.WriteElementString("Name", this.label);
			writer.WriteEndElement();
		}
	}
}
