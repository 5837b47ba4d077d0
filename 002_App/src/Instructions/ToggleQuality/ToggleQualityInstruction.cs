using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.ToggleQuality
{
	/// <summary>
	/// ToggleQuality (0x08): switches between high and low display quality.
	/// </summary>
	internal class ToggleQualityInstruction : Instruction
	{
		internal ToggleQualityInstruction() : base(EffectKind.ToggleQuality)
		{
		}

		public override string ToString()
		{
			return "toggleQuality";
		}
	}
}
