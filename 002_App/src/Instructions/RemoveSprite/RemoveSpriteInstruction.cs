using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.RemoveSprite
{
	/// <summary>
	/// RemoveSprite (0x25): removes a movie clip.
	/// </summary>
	internal class RemoveSpriteInstruction : Instruction
	{
		internal RemoveSpriteInstruction() : base(EffectKind.RemoveSprite)
		{
		}

		internal override int PopCount => 1;

		public override string ToString()
		{
			return "removeSprite";
		}
	}
}
