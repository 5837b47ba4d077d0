/*
 * An effect with no behaviour: the constructor and InitEffect are empty, and Clone returns null
 * rather than a new instance.
 */
using System.Runtime.CompilerServices;

namespace StubEffects
{
	internal class PlaceholderEffect : EffectBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlaceholderEffect()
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
