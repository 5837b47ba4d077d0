using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.ToNumber
{
	/// <summary>
	/// ToNumber (0x4A): converts the top value to a number.
	/// </summary>
	internal class ToNumberInstruction : Instruction
	{
		internal ToNumberInstruction() : base(EffectKind.ToNumber)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "toNumber";
		}
	}
}
