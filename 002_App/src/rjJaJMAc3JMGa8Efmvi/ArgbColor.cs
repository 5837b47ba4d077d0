using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BitIO;

namespace rjJaJMAc3JMGa8Efmvi
{
	/// <summary>
	/// SWF RGBA record: the RGB bytes followed by alpha (255 = opaque).
	/// </summary>
	internal class ArgbColor : SwfColorConverter
	{
		private byte alpha = 255;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ArgbColor()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ArgbColor(byte red, byte green, byte blue, byte alpha) : base(red, green, blue)
		{
			this.alpha = alpha;
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(BinaryDataReader reader)
		{
			base.ReadData(reader);
			this.alpha = reader.ReadByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void WriteData(BinaryWriter writer)
		{
			base.WriteData(writer);
			writer.Write(this.alpha);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int GetSize()
		{
			return 4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("RGBA");
			this.SerializeChannels(writer);
			writer.WriteAttributeString("Alpha", this.alpha.ToString());
			writer.WriteEndElement();
		}
	}
}
