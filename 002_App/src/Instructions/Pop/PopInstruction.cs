using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Pop
{
	/// <summary>
	/// Pop (0x17): discards the top stack value.
	/// </summary>
	internal class PopInstruction : Instruction
	{
		internal PopInstruction() : base(EffectKind.Pop)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "pop";
		}
	}
}
