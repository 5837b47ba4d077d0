using System.Runtime.CompilerServices;
using System.Xml;
using lp4SNVxX9bHNZ6vBwLH;
using NorvoLix.Converters.Characters;

namespace n9yeSfpztngyICNdWND
{
	/// <summary>
	/// DefineShape (tag 2, SWF 1): a shape with RGB colours.
	/// </summary>
	internal class FirstShapeRecord : ShapeCharacter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FirstShapeRecord()
		{
			this.colorTransform = SerializationContext.Shape1;
			this.opacity = 1;
			this.lf = 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineShapeTag");
			base.Serialize(writer);
			writer.WriteEndElement();
		}
	}
}
