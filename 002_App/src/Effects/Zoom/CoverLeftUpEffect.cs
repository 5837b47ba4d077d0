/*
 * Moves the incoming slide in from the bottom-right toward its resting place. ComputeFrames puts
 * horizontal and vertical offsets into a 3x3 identity matrix and applies it to the target frame.
 * The source frame is left alone, and the base constructor receives an extra true flag.
 */
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using TransitionEffects;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using xWWnIcXKqGM271hEwkL;

namespace Effects.Zoom
{
	internal class CoverLeftUpEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoverLeftUpEffect(SlideShowTransition transition, TransitionBuilder builder, int index) : base(transition, builder, index, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float progress, ShapeFrame source, ShapeFrame target, ref bool hideSource, ref bool hideTarget)
		{
			float scaledHeight = (float)this.GetSlideSize().Height * progress;
			float scaledWidth = (float)this.GetSlideSize().Width * progress;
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
			// Each offset is the remaining part of the slide size, size minus size times progress,
			// passed through NumericHelper.ToTwips. For example, width 960 at progress 0.25 gives
			// 720, and at progress 1 both offsets reach 0.
			elements[0, 2] = NumericHelper.ToTwips((float)this.GetSlideSize().Width - scaledWidth);
			elements[1, 2] = NumericHelper.ToTwips((float)this.GetSlideSize().Height - scaledHeight);
			float[,] matrixElements = elements;
			target.E5Kryth5gw(new TransformMatrix(matrixElements));
		}
	}
}
