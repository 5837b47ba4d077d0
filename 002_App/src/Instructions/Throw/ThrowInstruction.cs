using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Throw
{
	/// <summary>
	/// Throw (0x2A): throws the top value.
	/// </summary>
	internal class ThrowInstruction : Instruction
	{
		internal ThrowInstruction() : base(EffectKind.Throw)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "throw";
		}
	}
}
