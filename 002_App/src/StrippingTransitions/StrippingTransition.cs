/*
 * Supplies a clip-mask wipe base class with its clip rectangles and clip shape. The rectangles are
 * a full-slide background followed by a triangular staircase of 48-pixel tiles, all computed once
 * in the constructor and then returned by the overridden property.
 */
using Microsoft.Office.Interop.PowerPoint;
using Transitions.ClipMask;

namespace StrippingTransitions
{
    class StrippingTransition : ClipMaskWipeBase
    {
        private readonly System.Collections.Generic.IList<System.Drawing.Rectangle> clipRects = new System.Collections.Generic.List<System.Drawing.Rectangle>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StrippingTransition(SlideShowTransition transitionSettings, SlideTransitions3.TransitionBuilder outputSwf, int slideTransitionAnimationSpeed, j6ijDNjxnyarhpxCYDG.TransitionContext transitionSoundFile)
            : base(transitionSettings, outputSwf, slideTransitionAnimationSpeed, transitionSoundFile)
        {
            int offsetX, column, row;
            System.Drawing.Rectangle tile;

            System.Drawing.Size size = this.GetSlideSize();
            // offsetX is the width minus one tile, so the tile in column c starts at width + (c −
            // 1) × 48, and every tile with c ≥ 1 begins at or past the right edge.
            offsetX = size.Width - 1 * 48; // Set it off screen  

            // Add the background
            clipRects.Add(new System.Drawing.Rectangle(0, 0, this.GetSlideSize().Width, this.GetSlideSize().Height));

            // Column runs from tileCount down to 1 and row from 0 to tileCount − column − 1, so
            // column tileCount gets no tiles and column 1 gets tileCount − 1 of them; tileCount 3
            // adds tiles at (width+48, 0), (width, 0) and (width, 48), and a tileCount of 0 or
            // less leaves only the background.
            for (column = tileCount; column > 0; column--)
            {
                for (row = 0; row < (tileCount - column); row++)
                {
                    tile = new System.Drawing.Rectangle(offsetX + column * 48, row * 48, 48, 48);
                    clipRects.Add(tile);
                }
            }
        }

        // Custom Clipping masks.
        protected override System.Collections.Generic.IList<System.Drawing.Rectangle> StrippingClipMask
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.clipRects; }
        }

        protected override ClipMaskWipeBase.ClipShape SemiSquareType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ClipMaskWipeBase.ClipShape.RightBottom; }
        }
    }
}
