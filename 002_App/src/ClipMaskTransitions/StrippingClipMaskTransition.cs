/*
 * Builds, once per instance, the clip rectangles that a clip-mask wipe reads through
 * StrippingClipMask, and reports LeftBottom as the SemiSquareType. The set is one wide band
 * starting at x equal to the slide height, plus a staircase of 48-unit square tiles stacked
 * against the band's left edge.
 */
using Microsoft.Office.Interop.PowerPoint;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;

namespace ClipMaskTransitions
{
    class StrippingClipMaskTransition : Transitions.ClipMask.ClipMaskWipeBase
    {
        private readonly IList<Rectangle> clipRectangles = new List<Rectangle>();

        public StrippingClipMaskTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, j6ijDNjxnyarhpxCYDG.TransitionContext context) : base(transition, builder, index, context)
        {
            int height = GetSlideSize().Height;

            // Starting at x = height and spanning height plus width, the band reaches past the
            // slide's right edge however wide the slide is.
            clipRectangles.Add(new Rectangle(height, 0, GetSlideSize().Height + GetSlideSize().Width, GetSlideSize().Height));

            // Column c holds tileCount - c tiles, so with tileCount 3, columns 2 and 1 add one and
            // two tiles at x = height - 96 and height - 48.
            for (int column = tileCount; column > 0; --column)
                for (int row = 0; row < tileCount - column; ++row)
                {
                    Rectangle tile = new Rectangle(height - column * 48, row * 48, 48, 48);
                    clipRectangles.Add(tile);
                }
        }

        protected override IList<Rectangle> StrippingClipMask
        {
            get { return clipRectangles; }
        }

        protected override Transitions.ClipMask.ClipMaskWipeBase.ClipShape SemiSquareType
        {
            get
            {
                return Transitions.ClipMask.ClipMaskWipeBase.ClipShape.LeftBottom;
            }
        }
    }
}
