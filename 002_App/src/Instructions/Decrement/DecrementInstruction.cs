using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Decrement
{
	/// <summary>
	/// Decrement (0x51): subtracts one from the top value.
	/// </summary>
	internal class DecrementInstruction : Instruction
	{
		internal DecrementInstruction() : base(EffectKind.Decrement)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "decrement";
		}
	}
}
