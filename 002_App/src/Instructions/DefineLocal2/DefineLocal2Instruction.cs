using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.DefineLocal2
{
	/// <summary>
	/// DefineLocal2 (0x41): declares a local variable without a value.
	/// </summary>
	internal class DefineLocal2Instruction : Instruction
	{
		internal DefineLocal2Instruction() : base(EffectKind.DefineLocal2)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "defineLocal2";
		}
	}
}
