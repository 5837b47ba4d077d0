using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Subtract
{
	/// <summary>
	/// Subtract (0x0B): subtracts the top value from the one below it.
	/// </summary>
	internal class SubtractInstruction : Instruction
	{
		internal SubtractInstruction() : base(EffectKind.Subtract)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "subtract";
		}
	}
}
