/*
 * Shifts only the current slide's frame by a translation that grows linearly with the progress
 * fraction, reaching the full slide width in x and minus the full height in y at progress 1.
 * onGraphics and the two draw flags are not touched.
 */
using System.Runtime.CompilerServices;
using SlideHorizontalTransitions;
using xWWnIcXKqGM271hEwkL;
using LqnXFR2oGF9O3AiCosh;
using JSgOr1t5ergTLo1b61R;

namespace SlideHorizontalTransitions
{
	class SlideHorizontalTransition : TransitionEffects.TransformTransitionBase
	{
		public SlideHorizontalTransition(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder effectDirectionMode, int level)
			: base(transition, effectDirectionMode, level)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int animationStep, float maxStepNumberPercent, ShapeFrame graphics, ShapeFrame onGraphics, ref bool drawThisSlide, ref bool drawNextSlide)
		{
			// For example, progress 0.5 on a slide 960 wide gives a distance of 480, which is
			// converted to twips before it goes into the matrix.
			var distance = GetSlideSize().Width * maxStepNumberPercent;

			// The matrix starts as identity, so only entries [0,2] and [1,2], set below, carry the
			// offsets.
			float[,] matrix = new float[,]
			{
				{1, 0, 0},
				{0, 1, 0},
				{0, 0, 1}
			};

			matrix[0, 2] = NumericHelper.ToTwips(distance);
			matrix[1, 2] = -NumericHelper.ToTwips(GetSlideSize().Height * maxStepNumberPercent);
			graphics.E5Kryth5gw(new TransformMatrix(matrix));
		}
	}
}
