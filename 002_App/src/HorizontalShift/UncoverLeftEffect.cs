/*
 * Moves the outgoing slide horizontally: ComputeFrames sets only the x translation of a 3x3
 * identity matrix and applies it to the preceding frame, leaving y at zero.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using TransitionEffects;
using xWWnIcXKqGM271hEwkL;

namespace HorizontalShift
{
	internal class UncoverLeftEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UncoverLeftEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples) : base(entity, processor, samples)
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
			// The offset is minus the width times delta before ToTwips, so it starts at zero and
			// reaches minus one full slide width at delta 1.
			elements[0, 2] = -NumericHelper.ToTwips(this.GetSlideSize().Width * delta);
			preceding.E5Kryth5gw(new TransformMatrix(elements));
		}
	}
}
