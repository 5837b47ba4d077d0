using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Trace
{
	/// <summary>
	/// Trace (0x26): writes the top value to the debug output.
	/// </summary>
	internal class TraceInstruction : Instruction
	{
		internal TraceInstruction() : base(EffectKind.Trace)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "trace";
		}
	}
}
