using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using j6ijDNjxnyarhpxCYDG;
using SlideTransitions3;
using Transitions.ClipMask;

namespace chte01jB1uDqxsJOoLp
{
	/// <summary>
	/// Strips Right-Up: the slide-wide mask with a staircase of 48-pixel cells to its right,
	/// anchored at the bottom, travels right, so the lower rows lead.
	/// </summary>
	internal class StripsRightUpEffect : ClipMaskWipeBase
	{
		private readonly IList<Rectangle> clipRectangles = new List<Rectangle>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StripsRightUpEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context)
			: base(transition, builder, index, context)
		{
			// Column 1 starts at the slide's right edge.
			int offsetX = this.GetSlideSize().Width - 48;
			this.clipRectangles.Add(new Rectangle(0, 0, this.GetSlideSize().Width, this.GetSlideSize().Height));
			// Column i holds cells for rows i through tileCount-1, so the nearest column is the
			// tallest and every column ends at the bottom row.
			for (int i = this.tileCount; i > 0; i--)
			{
				for (int j = i; j < this.tileCount; j++)
				{
					this.clipRectangles.Add(new Rectangle(offsetX + i * 48, j * 48, 48, 48));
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
				return ClipMaskWipeBase.ClipShape.RightTop;
			}
		}
	}
}
