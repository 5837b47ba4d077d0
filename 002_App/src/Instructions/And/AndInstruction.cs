using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.And
{
	/// <summary>
	/// And (0x10): logical and of two values.
	/// </summary>
	internal class AndInstruction : Instruction
	{
		internal AndInstruction() : base(EffectKind.And)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "and";
		}
	}
}
