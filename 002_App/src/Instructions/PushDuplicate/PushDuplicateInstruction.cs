using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.PushDuplicate
{
	/// <summary>
	/// PushDuplicate (0x4C): pushes a copy of the top value.
	/// </summary>
	internal class PushDuplicateInstruction : Instruction
	{
		internal PushDuplicateInstruction() : base(EffectKind.PushDuplicate)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 2;

		public override string ToString()
		{
			return "pushDuplicate";
		}
	}
}
