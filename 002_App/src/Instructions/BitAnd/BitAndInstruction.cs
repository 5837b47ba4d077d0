using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.BitAnd
{
	/// <summary>
	/// BitAnd (0x60): bitwise and.
	/// </summary>
	internal class BitAndInstruction : Instruction
	{
		internal BitAndInstruction() : base(EffectKind.BitAnd)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "bitAnd";
		}
	}
}
