using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringLength
{
	/// <summary>
	/// StringLength (0x14): length of a string.
	/// </summary>
	internal class StringLengthInstruction : Instruction
	{
		internal StringLengthInstruction() : base(EffectKind.StringLength)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringLength";
		}
	}
}
