using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.MBAsciiToChar
{
	/// <summary>
	/// MBAsciiToChar (0x37): multibyte character of a code.
	/// </summary>
	internal class MBAsciiToCharInstruction : Instruction
	{
		internal MBAsciiToCharInstruction() : base(EffectKind.MBAsciiToChar)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "mbAsciiToChar";
		}
	}
}
