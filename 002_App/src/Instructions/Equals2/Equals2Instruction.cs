using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Equals2
{
	/// <summary>
	/// Equals2 (0x49): compares two values for equality (ECMA rules).
	/// </summary>
	internal class Equals2Instruction : Instruction
	{
		internal Equals2Instruction() : base(EffectKind.Equals2)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "equals2";
		}
	}
}
