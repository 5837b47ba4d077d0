using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.AsciiToChar
{
	/// <summary>
	/// AsciiToChar (0x33): character of a code.
	/// </summary>
	internal class AsciiToCharInstruction : Instruction
	{
		internal AsciiToCharInstruction() : base(EffectKind.AsciiToChar)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "asciiToChar";
		}
	}
}
