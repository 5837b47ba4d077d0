using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.StopSounds
{
	/// <summary>
	/// StopSounds (0x09): stops every sound that is playing.
	/// </summary>
	internal class StopSoundsInstruction : Instruction
	{
		internal StopSoundsInstruction() : base(EffectKind.StopSounds)
		{
		}

		public override string ToString()
		{
			return "stopSounds";
		}
	}
}
