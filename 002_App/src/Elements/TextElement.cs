/*
 * Holds one text string as a drawable element; compiling passes the element to the tag writer's
 * Visit, and cloning rebuilds it through the constructor.
 */
using g;
using TagWriters;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Elements
{
	internal class TextElement : DrawableBase
	{
		private string text;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TextElement()
		{
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Init()
		{
			base.Init();
		}

		[Browsable(true)]
		internal string Text
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				text = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Compile(TagWriterBase writer)
		{
			writer.Visit(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The copy is built through the constructor so Init runs on it, then the text
			// reference is copied; strings are immutable, so both elements can share it.
			TextElement copy = new TextElement();
			iixrSPmA4(copy);
			copy.text = text;
			return copy;
		}
	}
}
