using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.BitLShift
{
	/// <summary>
	/// BitLShift (0x63): left shift.
	/// </summary>
	internal class BitLShiftInstruction : Instruction
	{
		internal BitLShiftInstruction() : base(EffectKind.BitLShift)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "bitLShift";
		}
	}
}
