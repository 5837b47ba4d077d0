using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.BitOr
{
	/// <summary>
	/// BitOr (0x61): bitwise or.
	/// </summary>
	internal class BitOrInstruction : Instruction
	{
		internal BitOrInstruction() : base(EffectKind.BitOr)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "bitOr";
		}
	}
}
