/*
 * Models an end instruction of effect kind End, shown as "end".
 */
using arisMvrAjO6BaP4wTdI;
using Bytecode;

namespace Instructions.End
{
	internal class EndInstruction : Instruction {

		internal EndInstruction() : base(EffectKind.End)
		{
		}

		public override string ToString()
		{
			return "end";
		}
	}
}
