using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Divide
{
	/// <summary>
	/// Divide (0x0D): divides the value below the top by the top value.
	/// </summary>
	internal class DivideInstruction : Instruction
	{
		internal DivideInstruction() : base(EffectKind.Divide)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "divide";
		}
	}
}
