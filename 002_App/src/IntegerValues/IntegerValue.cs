/*
 * LabelNode marks a position in an Instruction sequence by its integer Id. It prints as "> Id",
 * takes zero bytes, and its Compile writes nothing.
 */
using	Bytecode;
using	arisMvrAjO6BaP4wTdI;
using System.IO;

namespace IntegerValues
{
	internal class LabelNode : Instruction
	{
		internal int Id;

		internal LabelNode( int l )
			: base( EffectKind.Label )
		{
			Id = l;
		}

		public override string ToString()
		{
			return string.Format( "> {0}", Id );
		}

		internal override int ByteCount
		{
			get{ return 0; }
		}

		internal override void Compile( System.IO.BinaryWriter memory)
		{
		}
	}

}
