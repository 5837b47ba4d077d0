using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.CloneSprite
{
	/// <summary>
	/// CloneSprite (0x24): duplicates a movie clip (source, target, depth).
	/// </summary>
	internal class CloneSpriteInstruction : Instruction
	{
		internal CloneSpriteInstruction() : base(EffectKind.CloneSprite)
		{
		}

		internal override int PopCount => 3;

		public override string ToString()
		{
			return "cloneSprite";
		}
	}
}
