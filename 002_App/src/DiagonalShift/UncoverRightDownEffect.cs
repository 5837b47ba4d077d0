/*
 * Slides the outgoing slide by an offset that grows each frame: ComputeFrames builds a 3x3
 * identity matrix, sets its translation from the slide size scaled by delta, and applies it to the
 * preceding frame.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using TransitionEffects;
using xWWnIcXKqGM271hEwkL;

namespace DiagonalShift
{
	internal class UncoverRightDownEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UncoverRightDownEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples) : base(entity, processor, samples)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float delta, ShapeFrame preceding, ShapeFrame following, ref bool preceding_visible, ref bool skip_transition)
		{
			float[,] elements = new float[,]
			{
				{
					1f,
					0f,
					0f
				},
				{
					0f,
					1f,
					0f
				},
				{
					0f,
					0f,
					1f
				}
			};
			// The X offset is minus the width times delta and the Y offset is plus the height
			// times delta, both passed through ToTwips; at delta 0.5 each is half the slide size.
			elements[0, 2] = -NumericHelper.ToTwips(this.GetSlideSize().Width * delta);
			elements[1, 2] = NumericHelper.ToTwips(this.GetSlideSize().Height * delta);
			preceding.E5Kryth5gw(new TransformMatrix(elements));
		}
	}
}
