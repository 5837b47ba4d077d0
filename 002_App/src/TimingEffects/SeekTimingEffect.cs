/*
 * Sets a sprite's depth proportionally between two endpoint depths, returning early without
 * touching the sprite when they match.
 */
using System.Runtime.CompilerServices;
using Adjustments2;
using Sprites;

namespace TimingEffects
{
	internal class SeekTimingEffect : MotionEffectBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SeekTimingEffect(Adjustment adjustment, uint id) : base(adjustment, id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void AdjustTiming(Sprite sprite)
		{
			int start = base.vHaMSQLKu().Depth;
			int end = base.n7DhQLbTW().Depth;
			if (start == end)
			{
				return;
			}
			int derivedTimeSpan = end - start;
			this.lb -= this.la.za();
			// Long arithmetic keeps the product from overflowing: span 20, lb 5 and divisor 20
			// give start+5.
			int timeMod = (int)((long)derivedTimeSpan * (long)this.lb / (long)this.la.I9WxYD69o());
			sprite.ly25RjhgL(this.bbSr2ibjs().RZT4ouRca().yElAYWRNk());
			sprite.Depth = timeMod + start;
		}
	}
}
