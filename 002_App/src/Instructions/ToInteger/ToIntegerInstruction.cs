using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.ToInteger
{
	/// <summary>
	/// ToInteger (0x18): truncates a number to an integer.
	/// </summary>
	internal class ToIntegerInstruction : Instruction
	{
		internal ToIntegerInstruction() : base(EffectKind.ToInteger)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "toInteger";
		}
	}
}
