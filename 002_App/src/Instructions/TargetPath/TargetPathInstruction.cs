using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.TargetPath
{
	/// <summary>
	/// TargetPath (0x45): path of a movie clip.
	/// </summary>
	internal class TargetPathInstruction : Instruction
	{
		internal TargetPathInstruction() : base(EffectKind.TargetPath)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "targetPath";
		}
	}
}
