/*
 * Builds the fixed list of clip rectangles for a strip wipe once, in the constructor, and hands it
 * to the base through StrippingClipMask, with LeftTop as the clip shape. The list holds one wide
 * rectangle starting at an x equal to the slide height, plus a staircase of 48-unit square tiles
 * to its left.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using SlideTransitions3;
using Transitions.ClipMask;
using j6ijDNjxnyarhpxCYDG;

namespace SquareMask
{
	internal class StripsLeftUpEffect : ClipMaskWipeBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StripsLeftUpEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples, TransitionContext input) : base(entity, processor, samples, input)
		{
			Size size = this.GetSlideSize();
			int height = size.Height;
			this.clipRectangles.Add(new Rectangle(height, 0, this.GetSlideSize().Height + this.GetSlideSize().Width, this.GetSlideSize().Height));
			// Column i sits i tiles left of that edge and holds tiles from row i to tileCount - 1;
			// with tileCount 3 this gives tiles at (h-48, 48), (h-48, 96) and (h-96, 96), which is
			// tileCount*(tileCount-1)/2 tiles in all.
			for (int i = this.tileCount; i > 0; i--)
			{
				for (int j = i; j < this.tileCount; j++)
				{
					Rectangle item = new Rectangle(height - i * 48, j * 48, 48, 48);
					this.clipRectangles.Add(item);
				}
			}
		}

		protected override IList<Rectangle> StrippingClipMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.clipRectangles;
			}
		}

		protected override ClipMaskWipeBase.ClipShape SemiSquareType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ClipMaskWipeBase.ClipShape.LeftTop;
			}
		}

		private readonly IList<Rectangle> clipRectangles = new List<Rectangle>();
	}
}
