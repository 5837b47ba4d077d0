using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.GetTime
{
	/// <summary>
	/// GetTime (0x34): pushes the milliseconds since the movie started.
	/// </summary>
	internal class GetTimeInstruction : Instruction
	{
		internal GetTimeInstruction() : base(EffectKind.GetTime)
		{
		}

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "getTime";
		}
	}
}
