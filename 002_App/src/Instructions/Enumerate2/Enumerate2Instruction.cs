using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Enumerate2
{
	/// <summary>
	/// Enumerate2 (0x55): pushes the names of the members of the object on the stack after an
	/// undefined end marker; the count is known only at run time.
	/// </summary>
	internal class Enumerate2Instruction : Instruction
	{
		internal Enumerate2Instruction() : base(EffectKind.Enumerate2)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "enumerate2";
		}
	}
}
