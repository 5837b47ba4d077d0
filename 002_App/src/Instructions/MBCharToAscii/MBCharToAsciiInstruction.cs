using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.MBCharToAscii
{
	/// <summary>
	/// MBCharToAscii (0x36): code of the first multibyte character.
	/// </summary>
	internal class MBCharToAsciiInstruction : Instruction
	{
		internal MBCharToAsciiInstruction() : base(EffectKind.MBCharToAscii)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "mbCharToAscii";
		}
	}
}
