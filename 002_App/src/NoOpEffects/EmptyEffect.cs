/*
 * A do-nothing effect: construction and InitEffect do nothing, and Clone returns null instead of a
 * copy.
 */
using System.Runtime.CompilerServices;

namespace NoOpEffects
{
	internal class EmptyEffect : EffectBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EmptyEffect()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitEffect()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return null;
		}
	}
}
