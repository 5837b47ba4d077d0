/*
 * Slides the outgoing slide downward as the transition progresses. On each frame, ComputeFrames
 * builds a 3x3 identity matrix, puts a vertical offset that grows with progress into it, and
 * applies it to the source frame. The target frame and both hide flags are left unchanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using TransitionEffects;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using xWWnIcXKqGM271hEwkL;

namespace Effects.Scroll
{
	internal class UncoverDownEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UncoverDownEffect(SlideShowTransition transition, TransitionBuilder builder, int index) : base(transition, builder, index)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float progress, ShapeFrame source, ShapeFrame target, ref bool hideSource, ref bool hideTarget)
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
			// The offset is slide height times progress, passed through NumericHelper.ToTwips. For
			// example, height 540 at progress 0.5 gives 270 before conversion.
			elements[1, 2] = NumericHelper.ToTwips(this.GetSlideSize().Height * progress);
			float[,] matrixElements = elements;
			source.E5Kryth5gw(new TransformMatrix(matrixElements));
		}
	}
}
