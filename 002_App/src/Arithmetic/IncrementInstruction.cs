/*
 * An instruction of effect kind Increment that takes one stack value and leaves one, and shows as
 * "increment" in listings.
 */
namespace Arithmetic
{
	internal class IncrementInstruction : Bytecode.Instruction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal IncrementInstruction() : base(arisMvrAjO6BaP4wTdI.EffectKind.Increment)
		{
		}

		/// <summary>
		/// ResolverVisitor's default case pops PopCount values and pushes PushCount nulls, so both
		/// counts must match what the instruction does to the stack.
		/// </summary>
		internal override int PopCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 1;
			}
		}

		internal override int PushCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 1;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return "increment";
		}
	}
}
