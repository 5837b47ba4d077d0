/*
 * A comparison instruction of kind Greater that consumes two stack values and yields one result,
 * shown as "greaterThan".
 */
namespace Branching
{
	internal class GreaterThanInstruction : Bytecode.Instruction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GreaterThanInstruction() : base(arisMvrAjO6BaP4wTdI.EffectKind.Greater)
		{
		}

		/// <summary>
		/// With two values popped and one pushed, the net depth falls by one in ResolverVisitor's
		/// default case: a simulated depth of 5 becomes 4.
		/// </summary>
		internal override int PopCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 2;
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
			return "greaterThan";
		}
	}
}
