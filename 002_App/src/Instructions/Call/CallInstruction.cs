using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Call
{
	/// <summary>
	/// Call (0x9E): runs the actions of a frame; written as a record with an empty payload.
	/// </summary>
	internal class CallInstruction : Instruction
	{
		internal CallInstruction() : base(EffectKind.Call)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "call";
		}
	}
}
