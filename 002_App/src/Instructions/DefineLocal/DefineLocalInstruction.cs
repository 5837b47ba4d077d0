using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.DefineLocal
{
	/// <summary>
	/// DefineLocal (0x3C): declares a local variable with a value (name, value).
	/// </summary>
	internal class DefineLocalInstruction : Instruction
	{
		internal DefineLocalInstruction() : base(EffectKind.DefineLocal)
		{
		}

		internal override int PopCount => 2;

		public override string ToString()
		{
			return "defineLocal";
		}
	}
}
