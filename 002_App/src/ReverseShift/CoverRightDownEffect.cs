/*
 * Moves the incoming slide from an offset of minus one full slide width and height to its resting
 * place: ComputeFrames fills the translation of a 3x3 identity matrix and applies it to the
 * following frame.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using TransitionEffects;
using xWWnIcXKqGM271hEwkL;

namespace ReverseShift
{
	internal class CoverRightDownEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoverRightDownEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples) : base(entity, processor, samples, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float delta, ShapeFrame preceding, ShapeFrame following, ref bool preceding_visible, ref bool skip_transition)
		{
			Size size = this.GetSlideSize();
			float num = (float)size.Height * delta;
			size = this.GetSlideSize();
			float num2 = (float)size.Width * delta;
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
			// The offset is the size times (delta - 1); for a 960 by 540 slide at delta 0.25 it is
			// -720 and -405 before ToTwips, and it reaches zero at delta 1.
			elements[0, 2] = NumericHelper.ToTwips(num2 - this.GetSlideSize().Width);
			elements[1, 2] = NumericHelper.ToTwips(num - this.GetSlideSize().Height);
			following.E5Kryth5gw(new TransformMatrix(elements));
		}
	}
}
