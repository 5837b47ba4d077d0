using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringLess
{
	/// <summary>
	/// StringLess (0x29): compares two strings by order.
	/// </summary>
	internal class StringLessInstruction : Instruction
	{
		internal StringLessInstruction() : base(EffectKind.StringLess)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringLess";
		}
	}
}
