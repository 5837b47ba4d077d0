using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Enumerate
{
	/// <summary>
	/// Enumerate (0x46): pushes the names of an object's members, named by the top value, after an
	/// undefined end marker; the count is known only at run time.
	/// </summary>
	internal class EnumerateInstruction : Instruction
	{
		internal EnumerateInstruction() : base(EffectKind.Enumerate)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "enumerate";
		}
	}
}
