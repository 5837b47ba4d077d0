using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using ZDlyGFHDLIyIC3Mnub4;

namespace yp8lXuj37RGeuskGcN8
{
	/// <summary>
	/// Split Vertical Out: a band about the middle of the slide grows to the left and the
	/// right edge and shows the new slide.
	/// </summary>
	internal class SplitVerticalOutEffect : ar.TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SplitVerticalOutEffect(SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context)
			: base(transition, builder, index, context, SectorMode.Mask)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
		{
			// Half the band's width; it reaches the centre's x (half the slide) at progress 1.
			int halfWidth = Convert.ToInt32(GetSlideCenter().X * progress);
			geometry.TP2asknW9(new Rectangle(GetSlideCenter().X - halfWidth, 0, halfWidth * 2, GetSlideSize().Height));
		}
	}
}
