using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using TransitionEffects;
using xWWnIcXKqGM271hEwkL;

namespace bc
{
	/// <summary>
	/// Cover Right: the incoming slide slides in from the left over the outgoing one, which
	/// stays where it is.
	/// </summary>
	internal class CoverRightEffect : TransformTransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoverRightEffect(SlideShowTransition transition, TransitionBuilder builder, int index)
			: base(transition, builder, index, true)
		{
		}

		/// <summary>
		/// At progress 0 the incoming slide sits one slide width to the left; at progress 1 it
		/// is at the origin. On a 720-wide slide at progress 0.25 the offset is -540 before
		/// scaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int frame, float progress, ShapeFrame outgoing, ShapeFrame incoming, ref bool showFirst, ref bool showSecond)
		{
			float[,] values = new float[3, 3]
			{
				{ 1f, 0f, 0f },
				{ 0f, 1f, 0f },
				{ 0f, 0f, 1f }
			};
			values[0, 2] = NumericHelper.ToTwips((float)GetSlideSize().Width * progress - (float)GetSlideSize().Width);
			incoming.E5Kryth5gw(new TransformMatrix(values));
		}
	}
}
