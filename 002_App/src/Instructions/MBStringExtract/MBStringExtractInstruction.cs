using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.MBStringExtract
{
	/// <summary>
	/// MBStringExtract (0x35): takes a substring counted in characters of a multibyte string.
	/// </summary>
	internal class MBStringExtractInstruction : Instruction
	{
		internal MBStringExtractInstruction() : base(EffectKind.MBStringExtract)
		{
		}

		internal override int PopCount => 3;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "mbStringExtract";
		}
	}
}
