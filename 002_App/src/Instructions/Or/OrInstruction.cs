using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Or
{
	/// <summary>
	/// Or (0x11): logical or of two values.
	/// </summary>
	internal class OrInstruction : Instruction
	{
		internal OrInstruction() : base(EffectKind.Or)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "or";
		}
	}
}
