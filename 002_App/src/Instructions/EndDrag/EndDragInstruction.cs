using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.EndDrag
{
	/// <summary>
	/// EndDrag (0x28): ends dragging.
	/// </summary>
	internal class EndDragInstruction : Instruction
	{
		internal EndDragInstruction() : base(EffectKind.EndDrag)
		{
		}

		public override string ToString()
		{
			return "endDrag";
		}
	}
}
