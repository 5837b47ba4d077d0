/*
 * Models an end with instruction that takes up no bytes and writes nothing when compiled.
 */
using System.IO;
using arisMvrAjO6BaP4wTdI;
using Bytecode;

namespace Instructions.EndWith
{
	internal class EndWithInstruction : Instruction {

		internal EndWithInstruction() : base(EffectKind.EndWith)
		{
		}

		public override string ToString()
		{
			return "end with";
		}

		/// <summary>
		/// Zero matches Compile, which writes nothing to the writer.
		/// </summary>
		internal override int ByteCount => 0;

		internal override void Compile(BinaryWriter e)
		{
		}
	}
}
