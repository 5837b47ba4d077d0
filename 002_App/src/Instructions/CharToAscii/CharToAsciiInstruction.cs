using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.CharToAscii
{
	/// <summary>
	/// CharToAscii (0x32): code of the first character.
	/// </summary>
	internal class CharToAsciiInstruction : Instruction
	{
		internal CharToAsciiInstruction() : base(EffectKind.CharToAscii)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "charToAscii";
		}
	}
}
