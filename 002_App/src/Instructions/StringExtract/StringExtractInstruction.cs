using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringExtract
{
	/// <summary>
	/// StringExtract (0x15): takes a substring (string, index, count).
	/// </summary>
	internal class StringExtractInstruction : Instruction
	{
		internal StringExtractInstruction() : base(EffectKind.StringExtract)
		{
		}

		internal override int PopCount => 3;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringExtract";
		}
	}
}
