using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.BitRShift
{
	/// <summary>
	/// BitRShift (0x64): signed right shift.
	/// </summary>
	internal class BitRShiftInstruction : Instruction
	{
		internal BitRShiftInstruction() : base(EffectKind.BitRShift)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "bitRShift";
		}
	}
}
