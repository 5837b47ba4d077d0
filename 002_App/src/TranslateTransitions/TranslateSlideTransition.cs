/*
 * Slides the outgoing slide off toward the top left, and the incoming slide's frame is not
 * touched. ComputeFrames fills an identity 3x3 matrix with negative horizontal and vertical
 * translations equal to the slide size times progress, converted to twips.
 */
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using xWWnIcXKqGM271hEwkL;

namespace TranslateTransitions
{
	internal class TranslateSlideTransition : TransitionEffects.TransformTransitionBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TranslateSlideTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int slideIndex) : base(transition, builder, slideIndex)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int step, float progress, JSgOr1t5ergTLo1b61R.ShapeFrame outgoing, JSgOr1t5ergTLo1b61R.ShapeFrame incoming, ref bool hideOutgoing, ref bool hideIncoming)
		{
			float[,] matrix;
			matrix = new float[,]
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
			// At 960 by 540 and progress 0.5 the shift is -480 by -270 before conversion, and at
			// progress 1 the slide has moved one full slide size.
			matrix[0, 2] = (-NumericHelper.ToTwips(GetSlideSize().Width * progress));
			matrix[1, 2] = (-NumericHelper.ToTwips(GetSlideSize().Height * progress));
			outgoing.E5Kryth5gw(new TransformMatrix(matrix));
		}
	}
}
