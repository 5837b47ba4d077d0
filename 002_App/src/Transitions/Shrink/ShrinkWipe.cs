/*
 * Wipe that draws one rectangle centred on GetSlideCenter(). Its size falls from twice the centre
 * coordinates at progress 0 to zero at progress 1. The single rectangle goes to
 * geometry.TP2asknW9.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using ar;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;

namespace Transitions.Shrink
{
    class ShrinkWipe :  TransitionBase
    {
        #region Constructors

        /// <summary>
        /// Uses the base constructor without a SectorMode argument.
        /// </summary>
        public  ShrinkWipe( Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index,  TransitionContext context ): base( transition, builder, index, context)
        {
        }

        #endregion

        #region Protected Methods

        protected override void RenderFrame( int frame, float progress,  GeometryBuilder geometry)
        {
            int halfWidth;
            int halfHeight;
            Rectangle area;
            System.Drawing.Point centerForWidth = GetSlideCenter();

            // With the centre at (400,300) and progress 0.25, the half-width is 300 and the
            // half-height 225. The rectangle is then (100,75,600,450).
            halfWidth = Convert.ToInt32(centerForWidth.X * (1 - progress));

            Point centerForHeight = GetSlideCenter();
            halfHeight = Convert.ToInt32(centerForHeight.Y * (1 - progress));

            Point center = GetSlideCenter();
            // Doubling the rounded half-sizes keeps the rectangle centred on GetSlideCenter(), at the cost of
            // up to 1 pixel of rounding.
            area = new Rectangle(center.X - halfWidth, GetSlideCenter().Y - halfHeight, halfWidth * 2, halfHeight * 2);

            geometry.TP2asknW9(area);
        }

        #endregion
    }
}
