using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Equal
{
	/// <summary>
	/// Equal (0x0E): compares two numbers for equality (SWF 4 rules).
	/// </summary>
	internal class EqualInstruction : Instruction
	{
		internal EqualInstruction() : base(EffectKind.Equal)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "equals";
		}
	}
}
