using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.NextFrame
{
	/// <summary>
	/// NextFrame (0x04): goes to the next frame.
	/// </summary>
	internal class NextFrameInstruction : Instruction
	{
		internal NextFrameInstruction() : base(EffectKind.NextFrame)
		{
		}

		public override string ToString()
		{
			return "nextFrame";
		}
	}
}
