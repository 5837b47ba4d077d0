using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

namespace VniQLyZR6vEIeq1GqJd
{
	/// <summary>
	/// RemoveObject2 (tag 28, SWF 3): removes whatever is placed at a depth.
	/// </summary>
	internal class CharacterRef : DefineFontTag
	{
		private ushort depth;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CharacterRef(ushort depth)
		{
			this.depth = depth;
			this.lf = 28;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			new TagWriter().rM8Nd2UCf(reader);
			this.depth = reader.ReadUInt16();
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
			new TagWriter(this.lg(), 2).eUyfPxISj(writer);
			writer.Write(this.depth);
			writer.Flush();
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("RemoveObject2Tag");
			writer.WriteElementString("Depth", this.depth.ToString());
			writer.WriteEndElement();
		}
	}
}
