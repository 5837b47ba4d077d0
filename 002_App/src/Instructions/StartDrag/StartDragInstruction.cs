using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StartDrag
{
	/// <summary>
	/// StartDrag (0x27): starts dragging a clip (target, lock centre, constrain; a constraint
	/// rectangle adds four more values).
	/// </summary>
	internal class StartDragInstruction : Instruction
	{
		internal StartDragInstruction() : base(EffectKind.StartDrag)
		{
		}

		internal override int PopCount => 3;

		public override string ToString()
		{
			return "startDrag";
		}
	}
}
