/*
 * Switches between the two slides at the halfway point with no motion: ComputeFrames hides the
 * preceding slide while delta is below 0.5 and clears skip_transition from 0.5 on.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using SlideTransitions3;
using TransitionEffects;

namespace HalfFlip
{
	internal class FadeEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FadeEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples) : base(entity, processor, samples, false)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsFirstHalf(float delta)
		{
			return delta < 0.5f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float delta, ShapeFrame preceding, ShapeFrame following, ref bool preceding_visible, ref bool skip_transition)
		{
			// At delta exactly 0.5 IsFirstHalf is false, so the second-half branch runs; the
			// first-half branch leaves skip_transition unchanged.
			if (FadeEffect.IsFirstHalf(delta))
			{
				preceding_visible = false;
				return;
			}
			skip_transition = false;
		}
	}
}
