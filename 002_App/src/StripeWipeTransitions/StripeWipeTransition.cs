/*
 * Draws six vertical stripes per frame into the geometry builder, each anchored on its right edge
 * and narrowing as progress grows.
 */
using System;

using Microsoft.Office.Interop.PowerPoint;
using System.Drawing;

namespace StripeWipeTransitions
{
    class StripeWipeTransition : ar.TransitionBase
    {
        private const int StripeCount = 6;
        private readonly int stripeWidth;

        public StripeWipeTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, j6ijDNjxnyarhpxCYDG.TransitionContext context) : base(transition, builder, index, context)
        {
            // Integer division drops the remainder: a width of 1000 gives stripes 166 wide,
            // covering 996.
            stripeWidth = GetSlideSize().Width / StripeCount;
        }

        protected override void RenderFrame(int frameIndex, float progress, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry)
        {
            for (int stripe = 1; stripe <= StripeCount; ++stripe)
            {
                int right = stripeWidth * stripe;
                // At progress 0.25 a 166-wide stripe keeps 124.5, which Convert.ToInt32 rounds to
                // the even 124.
                int width = Convert.ToInt32(stripeWidth * (1 - progress));
                Rectangle rect = new Rectangle(right - width, 0, width, GetSlideSize().Height);
                geometry.TP2asknW9(rect);
            }
        }
    }
}
