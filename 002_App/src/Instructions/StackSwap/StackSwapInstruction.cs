using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StackSwap
{
	/// <summary>
	/// StackSwap (0x4D): swaps the two top values.
	/// </summary>
	internal class StackSwapInstruction : Instruction
	{
		internal StackSwapInstruction() : base(EffectKind.StackSwap)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 2;

		public override string ToString()
		{
			return "swap";
		}
	}
}
