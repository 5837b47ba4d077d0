/*
 * Draws four equal rectangles anchored at the corners. They shrink as progress rises, which opens
 * a cross-shaped gap through the centre that grows. RenderFrame computes one shared offset and
 * size from GetSlideCenter(). The left pair sits at x 0 and the top pair at y 0. The right and
 * bottom pairs start past the centre by the offset.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using ar;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;
using System.Xml.Linq;

namespace Transitions.Quadrant
{
    class QuadrantWipe :  TransitionBase
    {
        
        /// <summary>
        /// Passes SectorMode 1 to the base, where the grid and clip-mask wipes pass 2.
        /// </summary>
        public  QuadrantWipe( Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index,  TransitionContext context ): base(transition, builder, index, context, ( SectorMode ) 1 )
        {
  
        }

        protected override void RenderFrame( int frame, float progress,  GeometryBuilder geometry)
        {
            int offsetX;
            int offsetY;
            int width;
            int height;
            int right;
            int bottom;

            // The value returned by GetSlideCenter() is treated as the half-size point. At progress 0 each
            // quadrant is that size, and at progress 1 it reaches zero. With GetSlideCenter() at (400,300) and
            // progress 0.25: offset (100,75), size 300x225, right quadrants start at x=500.
            System.Drawing.Point centerForX = GetSlideCenter();
            // Convert.ToInt32 rounds halves to even, so a centre X of 401 at progress 0.5 (200.5)
            // gives an offset of 200.
            offsetX = System.Convert.ToInt32(centerForX.X * progress);

            Point centerForY = GetSlideCenter();
            offsetY = System.Convert.ToInt32(centerForY.Y * progress);
            Point centerForWidth = GetSlideCenter();
            // Width comes from the rounded offset, so right + width is exactly 2 * centre X. The
            // right quadrants therefore always end there, whatever the rounding.
            width = centerForWidth.X - offsetX;
            Point centerForHeight = GetSlideCenter();
            height = centerForHeight.Y - offsetY;
            Point centerForRight = GetSlideCenter();
            right = centerForRight.X + offsetX;
            bottom = GetSlideCenter().Y + offsetY;

            System.Drawing.Rectangle topLeft = new Rectangle(0, 0, width, height);
            System.Drawing.Rectangle topRight = new Rectangle(right, 0, width, height);
            Rectangle bottomRight = new Rectangle(right, bottom, width, height);
            Rectangle bottomLeft = new Rectangle(0, bottom, width, height);

            // At progress 1 all four sizes are 0, and the rectangles are still passed on.
            geometry.TP2asknW9(topLeft);
            geometry.TP2asknW9(topRight);
            geometry.TP2asknW9(bottomRight);
            geometry.TP2asknW9(bottomLeft);
        }
    }
}
