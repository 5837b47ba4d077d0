/*
 * Pushes the outgoing slide to the right while the incoming slide follows it in from the left,
 * together covering one slide width. For each frame, ComputeFrames builds two identity 3x3
 * matrices with only the horizontal translation set, in twips, and passes them to the shape frames
 * through E5Kryth5gw. The hide flags are left unchanged.
 */
using System.Drawing;
using System.Windows.Forms;
using LqnXFR2oGF9O3AiCosh;
using xWWnIcXKqGM271hEwkL;

namespace PushTransitions
{
	internal class PushSlideTransition : TransitionEffects.TransformTransitionBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PushSlideTransition(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int slideIndex) : base(transition, builder, slideIndex)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ComputeFrames(int step, float progress, JSgOr1t5ergTLo1b61R.ShapeFrame outgoing, JSgOr1t5ergTLo1b61R.ShapeFrame incoming, ref bool hideOutgoing, ref bool hideIncoming)
		{
			Size slideSize = GetSlideSize();
			float offsetX = (float) slideSize.Width * progress;
			float[,] outgoingValues = new float[,]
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
			outgoingValues[0, 2] = NumericHelper.ToTwips(offsetX);
			float[,] outgoingMatrix = outgoingValues;
			float[,] incomingValues = new float[,]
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
			// The incoming slide stays one width to the left of the outgoing one. At width 960 and
			// progress 0.25 the offsets are 240 and -720 before conversion, and at progress 1 the
			// incoming slide reaches 0.
			incomingValues[0, 2] = NumericHelper.ToTwips(offsetX - (float)GetSlideSize().Width);
			float[,] incomingMatrix = incomingValues;
			outgoing.E5Kryth5gw(new TransformMatrix(outgoingMatrix));
			incoming.E5Kryth5gw(new TransformMatrix(incomingMatrix));
		}
	}
}
