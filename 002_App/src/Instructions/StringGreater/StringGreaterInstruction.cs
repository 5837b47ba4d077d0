using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringGreater
{
	/// <summary>
	/// StringGreater (0x68): compares two strings by order.
	/// </summary>
	internal class StringGreaterInstruction : Instruction
	{
		internal StringGreaterInstruction() : base(EffectKind.StringGreater)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringGreater";
		}
	}
}
