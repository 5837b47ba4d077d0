using System.Runtime.CompilerServices;
using System.Xml;
using lp4SNVxX9bHNZ6vBwLH;
using NorvoLix.Converters.Characters;

namespace arSQgbpQI99qJ5x8RCl
{
	/// <summary>
	/// DefineShape2 (tag 22, SWF 2): a shape with RGB colours and style counts above 254.
	/// </summary>
	internal class SecondShapeRecord : ShapeCharacter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SecondShapeRecord()
		{
			this.colorTransform = SerializationContext.Shape2;
			this.opacity = 2;
			this.lf = 22;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineShape2Tag");
			base.Serialize(writer);
			writer.WriteEndElement();
		}
	}
}
