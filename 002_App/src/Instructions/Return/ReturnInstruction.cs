using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Return
{
	/// <summary>
	/// Return (0x3E): returns from a function with the top value.
	/// </summary>
	internal class ReturnInstruction : Instruction
	{
		internal ReturnInstruction() : base(EffectKind.Return)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "return";
		}
	}
}
