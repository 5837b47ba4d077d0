/*
 * A play instruction with no overrides of stack counts, size or encoding, adding only its kind and
 * "play" listing text.
 */
namespace Playback
{
	internal class PlayInstruction : Bytecode.Instruction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal PlayInstruction() : base(arisMvrAjO6BaP4wTdI.EffectKind.Play)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return "play";
		}
	}
}
