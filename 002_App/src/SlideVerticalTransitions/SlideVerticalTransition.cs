/*
 * Moves both slides vertically by the same amount as the progress fraction grows. The current
 * slide's frame is offset by progress times the slide height. The next slide's frame uses that
 * offset minus one height, so it starts one height away and ends at zero.
 */
using System;
using System.Runtime.CompilerServices;
using SlideVerticalTransitions;
using xWWnIcXKqGM271hEwkL;
using LqnXFR2oGF9O3AiCosh;
using JSgOr1t5ergTLo1b61R;
using System.Drawing;

namespace SlideVerticalTransitions
{
	class SlideVerticalTransition : TransitionEffects.TransformTransitionBase
	{
		public SlideVerticalTransition(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder effectDirectionMode, int level)
			: base(transition, effectDirectionMode, level)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int animationStep, float maxStepNumberPercent, ShapeFrame graphics, ShapeFrame onGraphics, ref bool drawThisSlide, ref bool drawNextSlide)
		{
			Size softwareSize = GetSlideSize();
			Single distance = softwareSize.Height * maxStepNumberPercent;

			float[,] thisMatrix = new float[,]
			{
				{1, 0, 0},
				{0, 1, 0},
				{0, 0, 1}
			};

			thisMatrix[1, 2] = NumericHelper.ToTwips(distance);

			float[,] nextMatrix = new float[,]
			{
				{1, 0, 0},
				{0, 1, 0},
				{0, 0, 1}
			};

			// At progress 0 the next slide sits at minus the full height, and at progress 1 it
			// reaches 0 while the current slide reaches plus one height. The two offsets always
			// differ by exactly one slide height.
			nextMatrix[1, 2] = NumericHelper.ToTwips(distance - GetSlideSize().Height);

			graphics.E5Kryth5gw(new TransformMatrix(thisMatrix));
			onGraphics.E5Kryth5gw(new TransformMatrix(nextMatrix));
		}
	}
}
