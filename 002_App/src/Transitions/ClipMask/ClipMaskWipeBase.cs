/*
 * Shared base for clip-mask wipes. The constructor records how many TileHeight rows cover the
 * slide height. On each frame, RenderFrame picks one horizontal offset from progress and
 * SemiSquareType and moves every strip from StrippingClipMask by it. Each moved strip goes to
 * geometry.TP2asknW9. Subclasses supply the strip list and the shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using ar;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;

namespace Transitions.ClipMask
{
    abstract partial class ClipMaskWipeBase : TransitionBase
    {
        #region Const

        protected const int TileHeight = 48;

        #endregion

        #region Fields

        protected readonly int tileCount;

        #endregion

        #region Constructors

        protected ClipMaskWipeBase( Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, TransitionContext context ): base( transition, builder, index, context, ( SectorMode ) 2 )
        {
            // Rounds up so a partial last row still counts: height 540 gives 540 / 48 = 11.25, so
            // 12 tiles.
            tileCount = Convert.ToInt32(Math.Ceiling(GetSlideSize().Height / (double)TileHeight));
        }

        #endregion

        #region Protected Methods

        protected override void RenderFrame( int frame, float progress,  GeometryBuilder geometry)
        {
            float xOffset = 0;
            // Any SemiSquareType outside these four cases leaves xOffset at 0, so the strips are
            // drawn unshifted.
            switch (SemiSquareType)
            {
                case ClipShape.LeftTop: // полосы идут влево, смещение вправо
                case ClipShape.LeftBottom:
                    // Runs from Width at progress 0 down to -Height at progress 1. For an 800x600
                    // slide at progress 0.5: 800 - 1400 * 0.5 = 100.
                    xOffset = GetSlideSize().Width - (GetSlideSize().Width + GetSlideSize().Height) * progress;
                    break;

                case ClipShape.RightTop: // полосы идут вправо, смещение влево
                case ClipShape.RightBottom:
                    // Runs from -(Width + Height) at progress 0 up to 0 at progress 1. For 800x600
                    // at progress 0.25: -1400 * 0.75 = -1050.
                    xOffset = -(GetSlideSize().Width + GetSlideSize().Height) * (1 - progress);
                    break;
            }

            // Only X changes, rounded after the offset is added. Y, width and height are copied
            // from each strip unchanged.
            StrippingClipMask.Select(strip => new Rectangle(Convert.ToInt32(xOffset + strip.Left), strip.Y, strip.Width, strip.Height)).ToList().ForEach(geometry.TP2asknW9);
        }

        #endregion

        #region Properties

        protected abstract IList<Rectangle> StrippingClipMask { get; }

        protected abstract ClipShape SemiSquareType { get; }

        #endregion
    }
}
