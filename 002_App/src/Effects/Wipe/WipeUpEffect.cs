/*
 * Wipes the slide upward by clipping the geometry to a full-width rectangle anchored at the top,
 * whose height shrinks as progress rises.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using ar;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;

namespace Effects.Wipe
{
	internal sealed class WipeUpEffect : TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WipeUpEffect(SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context) : base(transition, builder, index, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
		{
			// The height is slide height times (1 - progress), rounded by Convert.ToInt32, so
			// height 540 at progress 0.25 gives 405.
			Rectangle rect = new Rectangle(0, 0, GetSlideSize().Width, Convert.ToInt32(GetSlideSize().Height * (1f - progress)));
			geometry.TP2asknW9(rect);
		}
	}
}
