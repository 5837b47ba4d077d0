using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringAdd
{
	/// <summary>
	/// StringAdd (0x21): concatenates two strings.
	/// </summary>
	internal class StringAddInstruction : Instruction
	{
		internal StringAddInstruction() : base(EffectKind.StringAdd)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringAdd";
		}
	}
}
