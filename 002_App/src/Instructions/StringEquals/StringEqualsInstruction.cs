using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StringEquals
{
	/// <summary>
	/// StringEquals (0x13): compares two strings for equality.
	/// </summary>
	internal class StringEqualsInstruction : Instruction
	{
		internal StringEqualsInstruction() : base(EffectKind.StringEquals)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "stringEquals";
		}
	}
}
