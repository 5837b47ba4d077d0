using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Multiply
{
	/// <summary>
	/// Multiply (0x0C): multiplies two numbers.
	/// </summary>
	internal class MultiplyInstruction : Instruction
	{
		internal MultiplyInstruction() : base(EffectKind.Multiply)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "multiply";
		}
	}
}
