/*
 * A stop instruction that overrides no stack counts, size or encoding, so it uses the base class's
 * values and adds only its kind and "stop" listing text.
 */
namespace Basics
{
	internal class StopInstruction : Bytecode.Instruction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal StopInstruction() : base(arisMvrAjO6BaP4wTdI.EffectKind.Stop)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return "stop";
		}
	}
}
