using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Not
{
	/// <summary>
	/// Not (0x12): logical not of the top value.
	/// </summary>
	internal class NotInstruction : Instruction
	{
		internal NotInstruction() : base(EffectKind.Not)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "not";
		}
	}
}
