using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BitIO;
using lp4SNVxX9bHNZ6vBwLH;

namespace GradientModel
{
	/// <summary>
	/// SWF GRADRECORD: position of the stop in the gradient (ratio 0-255) and its colour, RGB in
	/// DefineShape/DefineShape2 and RGBA in DefineShape3.
	/// </summary>
	internal class GradientRecord : XmlPersistence.IXmlPersistable
	{
		private byte ratio;
		private SwfColorConverter color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal GradientRecord()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Read(BinaryDataReader reader, SerializationContext context)
		{
			this.ratio = reader.ReadByte();
			this.color = context == SerializationContext.Shape3 ? new rjJaJMAc3JMGa8Efmvi.ArgbColor() : new SwfColorConverter();
			this.color.ReadData(reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSerializedSize()
		{
			return 1 + this.color.GetSize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteBinary(BinaryWriter writer)
		{
			writer.Write(this.ratio);
			this.color.WriteData(writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("GradientRecord");
			writer.WriteAttributeString("Ratio", this.ratio.ToString());
			if (this.color != null)
			{
				this.color.Serialize(writer);
			}
			writer.WriteEndElement();
		}
	}
}
