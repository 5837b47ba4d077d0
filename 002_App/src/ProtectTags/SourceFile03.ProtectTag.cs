/*
 * Handles a tag with no body. Reading consumes only its header, and UpdateData, for versions 5 and
 * up, writes a header declaring zero bytes into le. Older versions leave le unchanged, and the XML
 * form is an empty ProtectTag element.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BitIO;
using BinaryIO;
using qhCZq8dRV7AYovMq0a;
using r;


namespace ProtectTags
{
	internal class ProtectTag : DefineFontTag
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProtectTag()
		{
			// lf is 24 for this tag.
			this.lf = 24;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 5)
			{
				return;
			}
			MemoryStream memoryStream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(memoryStream);
			TagWriter header = new TagWriter(this.lg(), 0);
			header.eUyfPxISj(writer);
			writer.Flush();
			this.le = memoryStream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("ProtectTag");
			writer.WriteEndElement();
		}
	}
}
