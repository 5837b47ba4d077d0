using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.SetTarget2
{
	/// <summary>
	/// SetTarget2 (0x20): sets the target of later actions to a clip named on the stack.
	/// </summary>
	internal class SetTarget2Instruction : Instruction
	{
		internal SetTarget2Instruction() : base(EffectKind.SetTarget2)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "setTarget2";
		}
	}
}
