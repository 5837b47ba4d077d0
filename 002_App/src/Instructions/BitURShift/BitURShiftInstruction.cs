using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.BitURShift
{
	/// <summary>
	/// BitURShift (0x65): unsigned right shift.
	/// </summary>
	internal class BitURShiftInstruction : Instruction
	{
		internal BitURShiftInstruction() : base(EffectKind.BitURShift)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "bitURShift";
		}
	}
}
