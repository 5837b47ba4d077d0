using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Delete2
{
	/// <summary>
	/// Delete2 (0x3B): deletes a variable named by the top value.
	/// </summary>
	internal class Delete2Instruction : Instruction
	{
		internal Delete2Instruction() : base(EffectKind.Delete2)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "delete2";
		}
	}
}
