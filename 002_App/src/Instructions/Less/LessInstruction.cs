using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Less
{
	/// <summary>
	/// Less (0x0F): tests whether the value below the top is less than the top value (SWF 4 rules).
	/// </summary>
	internal class LessInstruction : Instruction
	{
		internal LessInstruction() : base(EffectKind.Less)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "less";
		}
	}
}
