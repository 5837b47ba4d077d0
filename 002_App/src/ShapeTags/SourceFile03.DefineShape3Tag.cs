/*
 * A shape character tag that differs from its base only in fixed settings and XML wrapping. Both
 * constructors set colorTransform to SerializationContext.Shape3, opacity to 3 and lf to 32, and
 * Serialize encloses the base output in a DefineShape3Tag element.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using eScVokHv9yTwtH19ukB;
using lp4SNVxX9bHNZ6vBwLH;
using NorvoLix.Converters.Characters;
using vcuaMGUgnJaZHa49hVZ;


namespace ShapeTags
{
	internal class DefineShape3Tag : ShapeCharacter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefineShape3Tag()
		{
			this.colorTransform = SerializationContext.Shape3;
			this.opacity = 3;
			this.lf = 32;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefineShape3Tag(ushort characterId, NodeComparer comparer, ColorTransform colorTransform) : base(characterId, comparer, colorTransform)
		{
			// These assignments run after the base constructor, so the field ends as Shape3
			// whatever colorTransform argument was passed.
			this.colorTransform = SerializationContext.Shape3;
			this.opacity = 3;
			this.lf = 32;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineShape3Tag");
			base.Serialize(writer);
			writer.WriteEndElement();
		}
	}
}
