using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.MBStringLength
{
	/// <summary>
	/// MBStringLength (0x31): character length of a multibyte string.
	/// </summary>
	internal class MBStringLengthInstruction : Instruction
	{
		internal MBStringLengthInstruction() : base(EffectKind.MBStringLength)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "mbStringLength";
		}
	}
}
